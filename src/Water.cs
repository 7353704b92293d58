/*
 * Spawns a single splash on the player's first entry, 1.3 right of the player and 1.4 above this
 * object; later entries are ignored.
 */
using UnityEngine;

public class Water : MonoBehaviour {

	public GameObject splash;
	private bool pause = false;

	void OnTriggerEnter2D (Collider2D col) {
		
		if(!pause){
			if(col.gameObject.tag == "Player"){
				Instantiate(splash, new Vector3(col.transform.position.x + 1.3f, transform.position.y + 1.4f, 0), splash.transform.rotation);		
				pause = true;
			}	
		}	
	}
}
