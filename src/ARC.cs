/*
 * Scales this object's y position once at startup by the main camera's aspect divided by a fixed
 * constant.
 */
using UnityEngine;

public class ARC : MonoBehaviour 
{	
	void Start()
	{
		Camera cam = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<Camera>();
		float ratio = cam.aspect/1.7777778f;
		transform.position = new Vector3(transform.position.x, transform.position.y * ratio, transform.position.z);
	}
}
