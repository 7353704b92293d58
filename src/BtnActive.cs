/*
 * Turns a touch on this GUI texture into the public btnAct flag. Start picks the textures that
 * match GameControl's language, and a touch that begins on the button sets the flag unless
 * GameControl reports a pause; nothing here clears it.
 */
using UnityEngine;

public class BtnActive : MonoBehaviour {
	
	public Texture btnActive;
	public version[] versionTab;
	
	[HideInInspector]
	public bool btnAct;
	
	private Texture btnInactive;
	
	private GameControl gameControl;
	
	[System.Serializable]
	public struct version
	{
		public string language;
		public Texture btnInactive;
		public Texture btnActive;
	}
	
	// Use this for initialization
	void Start () {
		
		GameObject go = GameObject.FindWithTag("GameControl");
		if(go != null)
		{
			gameControl = go.GetComponent<GameControl>();
			
			for(int i =0;i < versionTab.Length ;i++)
			{
				if(versionTab[i].language == gameControl.language)
				{
					guiTexture.texture  = versionTab[i].btnInactive;
					btnActive  = versionTab[i].btnActive;
					break;
				}
			}
		}
		
		// This runs after the language swap, so it holds the swapped texture when a version
		// matched and the scene's texture otherwise.
		btnInactive = guiTexture.texture;
		
	}
	
	void Update () {
		
		foreach (Touch touch in Input.touches)
		{
			if(guiTexture.HitTest(touch.position) ){
				if(touch.phase == TouchPhase.Began ){
					Enter();
				}
			}
		}
		
	}	
	
	void Enter()
	{
		if(gameControl != null && gameControl.btnPause) return;
		
		btnAct = true;
	}
}
