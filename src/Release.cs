/*
 * Sets included once the player enters this trigger; Stone polls this flag.
 */
using UnityEngine;

public class Release : MonoBehaviour {
	
	[HideInInspector]
	public bool included = false;

	void OnTriggerEnter2D (Collider2D col) {
	
		if(col.gameObject.tag == "Player"){
			included = true;
		}
		
	}
}
