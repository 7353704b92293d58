/*
 * A player entering this trigger calls the parent ArenaControl's NextLevel: a new piece, or a win
 * in level mode.
 */
using UnityEngine;

public class NextLevel : MonoBehaviour {
	
	private ArenaControl arenaControl;
	
	void Start () {
		arenaControl = GetComponentInParent<ArenaControl>();
	}
	
	void OnTriggerEnter2D (Collider2D col) {
		if(col.tag == "Player"){
			arenaControl.NextLevel();
		}
	}
}
