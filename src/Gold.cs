/*
 * Only stores an effect object reference; this component defines no behaviour.
 */
using UnityEngine;

public class Gold : MonoBehaviour {

	public GameObject effect;
	
}
