using UnityEngine;

/// <summary>
/// Keeps the camera on the runner's x; y and z stay where the arena put them. ArenaControl hands
/// in the player and, with GUIControl, switches following on and off.
/// </summary>
public class CameraFollow : MonoBehaviour {

	public Transform player;
	public bool stopFollow = false;

	void Update () {
		if(!stopFollow && player != null){
			transform.position = new Vector3(player.position.x, transform.position.y, transform.position.z);
		}
	}
}
