/*
 * Toggle button for either sound or music, chosen by the music flag. At Start it reads the current
 * setting from GameControl, where 0 means on and 1 means off. Each accepted tap flips the value
 * and passes it to GameControl.Settings under the key music or sound.
 */
using UnityEngine;

public class BtnSound : MonoBehaviour {
	
	public bool music; // czy dźwięk czy muzyka
	public Texture btnOnActive;
	public Texture btnOff;
	public Texture btnOffActive;
	
	private int value;
	private Texture btnOn;
    private GameControl gameControl;	
	
	void Start(){
		// The inspector texture is taken as the on image before any swap.
		btnOn = guiTexture.texture;
        GameObject go = GameObject.FindWithTag("GameControl");
        if (go != null)
        {
            gameControl = go.GetComponent<GameControl>(); // gameControl
            
            if (music == true)
                value = gameControl.settingsMusic;
            else
                value = gameControl.settingsSound;

            // Without a GameControl, value stays 0 and the button shows as on.
            if (value == 1) // wyłączenie dźwięku/muzyki
                guiTexture.texture = btnOff;
        }
	}

	
	void Update(){
		for (int i=0; i < Input.touchCount; ++i) { // zbadanie czy i który palec koliduje
			if (guiTexture.HitTest(Input.GetTouch(i).position)){ // pole dealu btn
					if (Input.GetTouch(i).phase == TouchPhase.Began){
						Enter();
					}
				}
			}
	}
	
	
	void Enter(){
        if (gameControl != null && gameControl.btnPause)
            return;
		
		// Any value other than 0 is treated as off and flips to 0.
		if (value == 0)
		{
			value = 1; // wyłączenie dźwięku/muzyki
			guiTexture.texture = btnOff;
		}
		else
		{
			value = 0; // włączenie dźwięku/muzyki
			guiTexture.texture = btnOn;
		}

        // Without a GameControl, the texture still toggles but nothing is saved.
        if (gameControl != null)
        {
            // zapis oraz wykonanie
            if (music == true)
                gameControl.Settings("music", value); // zapisanie informacji o dźwięku/muzyce
            else
                gameControl.Settings("sound", value);
        }
	}
}
