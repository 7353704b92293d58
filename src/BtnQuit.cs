/*
 * Touch button that quits the application unless GameControl's pause flag is set. Localized idle
 * and active textures come from versionTab at Start. Without a GameControl the button still works
 * and keeps its inspector texture.
 */
using UnityEngine;

public class BtnQuit : MonoBehaviour {

	public Texture btnActive;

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
            // Entries are matched by exact language string, and the first match wins.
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
        // Recorded after the language swap, so it holds the localized idle texture.
        btnInactive = guiTexture.texture;
    }

    void Update()
    {
        for (int i = 0; i < Input.touchCount; ++i)
        {
            if (guiTexture.HitTest(Input.GetTouch(i).position))
            {
                if (Input.GetTouch(i).phase == TouchPhase.Began)
                {
                    Enter();
                }
            }
        }
    }

    void Enter()
    {
        if (gameControl != null && gameControl.btnPause)
            return;
        // The pressed texture is set just before Application.Quit is called.
        guiTexture.texture = btnActive;
		Application.Quit();
	}
}
