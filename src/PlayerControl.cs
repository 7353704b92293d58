/*
 * Drives an auto-running player. FixedUpdate checks for ground with an overlap circle, loops the
 * attached audio while grounded, plays a landing clip chosen by air time and sets horizontal speed
 * to maxSpeed. Update handles jump and drop input from GUIControl and detects when the player has
 * stalled. Triggers add distance and gold to ArenaControl, contacts let the player fall through
 * some platforms, and obstacle contacts call End. The end flag and GUI pause stop every handler.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour {

	public float maxSpeed;
	public float jumpForce;
	public float downForce;
	public float colTopForceX;
	public float colTopForceY;
	public float colTopTorque;
	public float colBottomForceX;
	public float colBottomForceY;
	public float colBottomTorque;
	public Transform groundCheck;
	public float groundRadius;
	public LayerMask whatIsGround;
	public AudioClip[] jumpClip;
	public AudioClip[] downClip;
	/// <summary>
	/// Two air-time thresholds in seconds that choose which landing clip plays, if any.
	/// </summary>
	public float[] downTime;
	public AudioClip[] collisionClip;
	public AudioClip addGoldClip;
	
	private bool down = false;
	private bool grounded = false;
	private bool end = false;
	/// <summary>
	/// Flips on each Point trigger, so only every second Point adds distance.
	/// </summary>
	private bool point = false;
	private float downTimeCounter = 0;
	private float position_x = 0;
	private bool release = false;
	private int releaseCounter = 0;
	private Animator anim;
	private ArenaControl arenaControl;	
	private GUIControl control;
	
	
	void Start () {		
		arenaControl = GameObject.FindGameObjectWithTag("ArenaControl").GetComponent<ArenaControl>();	
		control = GameObject.FindGameObjectWithTag("GUIControl").GetComponent<GUIControl>();	
		anim = GetComponent<Animator> ();

	}
	
	void FixedUpdate () {
		
		if(end || control.pause){
			return;	
		}	
		
		bool wasGrounded = grounded;	
		
		grounded = Physics2D.OverlapCircle(groundCheck.position, groundRadius, whatIsGround);	
		
		
		if(grounded){
			if(!audio.isPlaying){	
				audio.Play();
			}
		}else{
			if(audio.isPlaying){
				audio.Stop();
			}
		}
		

		// Leaving the ground restarts the air timer, which Update advances, and landing reads then
		// clears it. With downTime {0.3, 1}, 0.5 s in the air plays downClip[0], 1.2 s plays
		// downClip[1] and 0.2 s plays nothing.
		if(wasGrounded && !grounded){
			downTimeCounter = 0;	
		}else if(!wasGrounded && grounded){
			if(downTimeCounter > downTime[0] && downTimeCounter <= downTime[1]){
				AudioSource.PlayClipAtPoint(downClip[0], transform.position);	
			}else if(downTimeCounter > downTime[1]){
				AudioSource.PlayClipAtPoint(downClip[1], transform.position);	
			}
			downTimeCounter = 0;			
		}
	

		anim.SetBool("Ground", grounded);
		anim.SetFloat("VSpeed", rigidbody2D.velocity.y);
		// Horizontal velocity is overwritten on every physics step, so only vertical forces such
		// as the jump change the path.
		rigidbody2D.velocity = new Vector2(maxSpeed, rigidbody2D.velocity.y);
	}
		
	void Update () {
	
		if(end || control.pause){
			return;	
		}
		
		// grounded comes from the last FixedUpdate, and Ground is cleared at once so the animation
		// leaves the ground state before the next check.
		if(control.Jump() && grounded){
			
			anim.SetBool("Ground", false);
			rigidbody2D.AddForce(new Vector2(0, jumpForce));
			
			int id = Random.Range(0, jumpClip.Length);	
			AudioSource.PlayClipAtPoint(jumpClip[id], transform.position);
		}
		
		if(control.Down()){
			down = true;
		}else{
			down = false;
		}
		
		//descarga automatica
		if(position_x == transform.position.x){
			releaseCounter++;
			if(releaseCounter == 3){
				release = true;
				releaseCounter = 0;	
			}
		}else{
			release = false;	
			releaseCounter = 0;	
			position_x = transform.position.x;
		}
			
		downTimeCounter += Time.deltaTime;
	}
	
	void OnTriggerEnter2D (Collider2D col) {
	
		if(end || control.pause){
			return;	
		}
		
		// Four Point triggers add 2: the first and third add distance, while the second and fourth
		// only reset the toggle.
		if(col.gameObject.tag == "Point"){
			if(point){
				point = false;
			}else{
				arenaControl.AddDistance(1);
				point = true;
			}
		}
		
		if(col.gameObject.tag == "Gold_1"){
			Destroy(col.gameObject);
			arenaControl.AddGold(1);
			AudioSource.PlayClipAtPoint(addGoldClip, transform.position);
		}
		
		if(col.gameObject.tag == "Gold_2"){
			Destroy(col.gameObject);
			arenaControl.AddGold(2);
			AudioSource.PlayClipAtPoint(addGoldClip, transform.position);
		}
		
		if(col.gameObject.tag == "Gold_3"){
			Destroy(col.gameObject);
			arenaControl.AddGold(3);
			AudioSource.PlayClipAtPoint(addGoldClip, transform.position);
		}
		
		if(col.gameObject.tag == "Gold_4"){
			Destroy(col.gameObject);
			arenaControl.AddGold(4);
			AudioSource.PlayClipAtPoint(addGoldClip, transform.position);
		}
	}
	
	void OnCollisionStay2D (Collision2D col) {
		
		if(end || control.pause){
			return;	
		}
		
		// Holding down on a GroundV platform makes it a trigger on layer 13 and pushes the player
		// through it; GroundSwitch later makes such platforms solid again.
		if(down && col.gameObject.tag == "GroundV"){
			col.collider.isTrigger = true;
			col.gameObject.layer = 13;
			rigidbody2D.AddForce(new Vector2(0, -downForce));
		}
	
		// After a stall, a touching ground platform is retagged GroundV and made passable. release
		// is cleared after the first contact handled, whatever that contact's tag.
		if(release){
			if(col.gameObject.tag == "Ground" || col.gameObject.tag == "GroundVU" || col.gameObject.tag == "GroundV"){
				col.collider.isTrigger = true;
				col.gameObject.tag = "GroundV";
				col.gameObject.layer = 13;
			}
			release = false;
			releaseCounter = 0;
		}
	}
	
	void OnCollisionEnter2D (Collision2D col) {
		
		if(end || control.pause){
			return;	
		}
		
		if(col.gameObject.tag == "Stone"){
			// Each obstacle passes the first contact point's y to End; collisionClip needs at
			// least three clips.
			End(col.contacts[0].point.y);
			AudioSource.PlayClipAtPoint(collisionClip[0], transform.position);
		}
		
		if(col.gameObject.tag == "Thorns"){
			End(col.contacts[0].point.y);
			AudioSource.PlayClipAtPoint(collisionClip[1], transform.position);
		}
		
		if(col.gameObject.tag == "Trunk"){
			End(col.contacts[0].point.y);
			AudioSource.PlayClipAtPoint(collisionClip[0], transform.position);
		}
		
		if(col.gameObject.tag == "WoodLogs"){
			End(col.contacts[0].point.y);
			AudioSource.PlayClipAtPoint(collisionClip[0], transform.position);
		}
		
		if(col.gameObject.tag == "Bear"){
			End(col.contacts[0].point.y);
			AudioSource.PlayClipAtPoint(collisionClip[2], transform.position);
		}
		
		if(col.gameObject.tag == "Boar"){
			End(col.contacts[0].point.y);
			AudioSource.PlayClipAtPoint(collisionClip[2], transform.position);
		}
		
		if(col.gameObject.tag == "Deer"){
			End(col.contacts[0].point.y);
			AudioSource.PlayClipAtPoint(collisionClip[2], transform.position);
		}
		
		if(col.gameObject.tag == "Hedgehog"){
			End(col.contacts[0].point.y);
			AudioSource.PlayClipAtPoint(collisionClip[2], transform.position);
		}
		
		if(col.gameObject.tag == "Beaver"){
			End(col.contacts[0].point.y);
			AudioSource.PlayClipAtPoint(collisionClip[2], transform.position);
		}
		
		// Abyss passes 0, so End picks its branch by whether the player is above y = 0.
		if(col.gameObject.tag == "Abyss"){
			End(0);
		}
	}
	
	/// <summary>
	/// Setting end first makes every handler ignore later events. Turning the colliders into
	/// triggers lets the body pass through the scene, and fixedAngle false allows it to spin.
	/// </summary>
	void End (float colY) {
	
		end = true;
		
		if(audio.isPlaying){
			audio.Stop();
		}
		
		Collider2D[] colliders = GetComponents<Collider2D>();
		foreach (Collider2D item in colliders){
			item.isTrigger = true;
		}
		
		SpriteRenderer[] sprites = GetComponentsInChildren<SpriteRenderer>();
		foreach (SpriteRenderer item in sprites){
			item.sortingLayerName = "Zero_2";
		}
		
		rigidbody2D.fixedAngle = false;
		
		// Velocity is zeroed so that only the knock-back force and torque shape the fall; a player
		// above the contact point uses the bottom force set.
		if(transform.position.y > colY){
			anim.SetBool("CollisionBottom", true);
			rigidbody2D.velocity = new Vector2(0, 0);
			rigidbody2D.AddForce(new Vector2(colBottomForceX, colBottomForceY));
			rigidbody2D.AddTorque(colBottomTorque);		
		}else{
			anim.SetBool("CollisionTop", true);
			rigidbody2D.velocity = new Vector2(0, 0);
			rigidbody2D.AddForce(new Vector2(colTopForceX, colTopForceY));
			rigidbody2D.AddTorque(colTopTorque);	
		}
		
		// EndGame's own guard ignores any repeated calls.
		arenaControl.EndGame(false);
		
	}
	
	
}
