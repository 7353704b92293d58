/*
 * On start, clones CopyObj number times along x, space apart from this position at z 0, and
 * parents each clone here.
 */
using UnityEngine;

public class ArrayGen : MonoBehaviour {

	public GameObject CopyObj;
	public int number = 2;
	public float space = 1;
	
	void Start () {
		for (int i=0; i<number; i++){
			GameObject clone = Instantiate(CopyObj, new Vector3(transform.position.x+space*i, transform.position.y, 0), CopyObj.transform.rotation) as GameObject;
			clone.transform.parent = gameObject.transform;
		}
	}
}
