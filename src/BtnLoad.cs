/*
 * Touch button that changes scene. It either loads the named scene directly or, when loading is
 * set, writes the scene name to GameControl.loadScene instead. Each accepted tap clears
 * GameControl's pause flag.
 */
using UnityEngine;

public class BtnLoad : MonoBehaviour {

	public string load;
	public Texture btnActive;
	public bool loading = false; // czy przyzpieszać czas
	public bool pauseOff = false; // wyłączenie pauzy na pauzie

    // wersje językowe
    [System.Serializable]
    public struct version
    {
        public string language;
        public Texture btnInactive;
        public Texture btnActive;
    }

    public version[] versionTab;
    private Texture btnInactive;
    private GameControl gameControl;

    void Start()
	{
        GameObject go = GameObject.FindWithTag("GameControl");
        if (go != null)
        {
            gameControl = go.GetComponent<GameControl>();
            for (var t = 0; t < versionTab.Length; t++)
            {
                if (versionTab[t].language == gameControl.language)
                {
                    guiTexture.texture = versionTab[t].btnInactive;
                    btnActive = versionTab[t].btnActive;
                    break;
                }
            }
        }
        btnInactive = guiTexture.texture;
	}
	
	
	void Update () 
	{
		for (int i=0; i < Input.touchCount; ++i) 
		{ 
			if (guiTexture.HitTest(Input.GetTouch(i).position))
			{
				if (Input.GetTouch(i).phase == TouchPhase.Began) 
				{
					Loading();
				}
			}
		}
	}
	
	
	void Loading()
	{		
        // With pauseOff set, the button still works while the pause flag is up; otherwise such
        // taps are ignored.
        if (!pauseOff && gameControl != null && gameControl.btnPause)
            return;
				
        // The flag is cleared on every accepted tap, whichever path follows.
        if (gameControl != null)
            gameControl.btnPause = false;
        // Without a GameControl, the scene is loaded directly even when loading is set.
        if (loading && gameControl != null) // jeżeli trzeba przyspieszyć czas na ekranie ładowania (np. z okna pauzy)
            gameControl.loadScene = load;
        else
            Application.LoadLevel(load);
	}
}
