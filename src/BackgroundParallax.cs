using UnityEngine;

/// <summary>
/// Background layer that moves by the camera's movement times factor: 0 keeps it in the world,
/// 1 moves it with the camera, so the backgrounds scroll slower than the runner.
/// </summary>
public class BackgroundParallax : MonoBehaviour {

	public float factor = 0.5f;

	private Transform cam;
	private Vector3 camLast;

	/// <summary>
	/// Takes the camera's current position as the starting point; ArenaControl may call this
	/// before this layer's own Start.
	/// </summary>
	public void InitCam () {
		cam = GameObject.FindWithTag("MainCamera").transform;
		camLast = cam.position;
	}

	void Update () {
		Vector3 move = cam.position - camLast;
		transform.position = new Vector3(transform.position.x + move.x * factor, transform.position.y + move.y * factor, transform.position.z);
		camLast = cam.position;
	}
}
