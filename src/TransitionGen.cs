/*
 * A player entering this trigger makes the parent ArenaControl spawn its next transition.
 */
using UnityEngine;

public class TransitionGen : MonoBehaviour {

	private ArenaControl arenaControl;
	
	void Start () {
		arenaControl = GetComponentInParent<ArenaControl>();
	}

	void OnTriggerEnter2D (Collider2D col) {
		if(col.gameObject.tag == "Player"){
			arenaControl.NewTransition();	
		}
	}
}
