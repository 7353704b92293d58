/*
 * Drops once the player enters the linked Release trigger: Update enables gravity, destroys the
 * trigger and starts the sound, then FixedUpdate adds forceX, forceY on every physics step. The
 * sound starts muted and is unmuted by contact with anything other than the player.
 */
using UnityEngine;

public class Stone : MonoBehaviour {

	public float forceX;
	public float forceY;
	public Release release;
	public float gravity = 5;
	
	private bool play;
	private bool audioStop = false;

	void Start () {
		
		if(audio != null){
			audio.mute = true;
			audio.maxDistance = 20;
		}
	}
	
	void Update () {

		if(!play && release.included){
			play = true;
			rigidbody2D.gravityScale = gravity;
			Destroy(release.gameObject);
			if(audio != null){
				audio.Play();
			}
		}
	}
	
	void FixedUpdate () {
	
		if(play){
			rigidbody2D.AddForce(new Vector2(forceX, forceY));
		}
	}
	
	void OnCollisionEnter2D (Collision2D col) {
		if(col.gameObject.tag != "Player"){
			if(audio != null){
				audio.mute = false;
				audioStop = false;
			}
		}
		
	}
	/// <summary>
	/// Leaving a non-player contact mutes the sound after 2.5 s; a new contact before then clears
	/// audioStop, so AudioStop leaves it audible.
	/// </summary>
	void OnCollisionExit2D (Collision2D col) {
		if(col.gameObject.tag != "Player"){
			if(audio != null){
				CancelInvoke("AudioStop");
				Invoke("AudioStop", 2.5f);
				audioStop = true;
			}
		}
		
	}
	
	void AudioStop () {
		if(audioStop){
			audio.mute = true;
		}	
		audioStop = false;
	}
}
