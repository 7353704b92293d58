using UnityEngine;

/// <summary>
/// Scenery animal that starts its animation and sound once release.included turns true, then keeps
/// a constant velocity.
/// </summary>
public class Animal : MonoBehaviour
{
	public float forceX; // przyśpieszenie X
	public float forceY; // przyśpieszenie Y

	public Animator anim; // odwołanie do animatora
	public Release release; // odwołanie do release

	bool play; // czy animacja

	void Update ()
	{
		// play latches, so the trigger and sound fire only once.
		if(!play && release.included) // jezeli nie było animacji i release było włączone
		{
			play = true; // animacja puszczona
			anim.SetTrigger("PlayAnim"); // puszczenie animacji

			if(audio != null && !audio.isPlaying) // jezeli istnieje dźwięk i nie leci to puszczenie
			{
				audio.Play(); // PLAY
			}
		}
	}
	
	void FixedUpdate()
	{
		if(play)
		{
			// Velocity is set every physics step, overriding gravity and collisions on this body.
			rigidbody2D.velocity = new Vector2(forceX, forceY); // nadanie przyśpieszenia
		}
	}
}
