/*
 * Makes touch buttons act as a radio group that chooses GameControl's ageRange: the button whose
 * range matches starts selected, and touching an unselected one stores its range and resets each
 * button in btnTab.
 */
using UnityEngine;

public class BtnAge : MonoBehaviour {
	
	public int ageRange;
	
	public BtnAge[] btnTab;
	
	public Texture btnActive;
	public Texture btnSelected;
	
	private bool selected;
	
	private Texture btnInactive;
	
	private GameControl gameControl;
	
	// Use this for initialization
	void Start () {
		
		GameObject go = GameObject.FindWithTag("GameControl");
		if(go != null)
		{
			gameControl = go.GetComponent<GameControl>();
		}
		
		btnInactive = guiTexture.texture;
		
		if(gameControl != null && gameControl.ageRange == ageRange)
		{
			selected = true;
			guiTexture.texture = btnSelected;
		}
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
		if(selected) return;
		
		selected = true;
		guiTexture.texture = btnSelected;
		
		if(gameControl != null)
			gameControl.ageRange = ageRange;
		
		// The resets run after this button was marked selected, so a btnTab entry that points at
		// this button would return it to inactive.
		for(int i =0;i < btnTab.Length ;i++)
		{
			btnTab[i].Reset();
		}
	}
	
	public void Reset()
	{
		selected = false;
		guiTexture.texture = btnInactive;
	}
}
