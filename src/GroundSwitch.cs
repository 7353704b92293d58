/*
 * Makes GroundV or GroundVU colliders that enter this trigger solid again, on layer 12.
 */
using UnityEngine;

public class GroundSwitch : MonoBehaviour {

	void OnTriggerEnter2D (Collider2D col){
		if(col.gameObject.tag == "GroundV" || col.gameObject.tag == "GroundVU"){
			col.isTrigger = false;	
			col.gameObject.layer = 12;
		}
	}
	

	
}
