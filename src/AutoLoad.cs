/*
 * Loads the scene named in load delayLoad seconds after Start.
 */
using UnityEngine;

public class AutoLoad : MonoBehaviour {

	public string load;
	public float delayLoad;
	
	void Start()
	{
		Invoke("Loading",delayLoad);
	}
	
	public void Loading()
	{
		Application.LoadLevel(load);
		
	}
}
