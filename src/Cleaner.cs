/*
 * Destroys any object whose collision with this one begins.
 */
using UnityEngine;

public class Cleaner : MonoBehaviour {

	void OnCollisionEnter2D (Collision2D col){
		
		Destroy(col.gameObject);	
	}
}
