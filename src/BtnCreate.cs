/*
 * Touch button that spawns a copy of a prefab when a finger first lands on its GUI texture. It can
 * also raise GameControl's shared pause flag so other buttons stop reacting. At Start it takes the
 * textures for the current GameControl language from versionTab; with no match or no GameControl
 * it keeps the inspector texture.
 */
using UnityEngine;

public class BtnCreate : MonoBehaviour {

	public GameObject createObj;
	public Texture btnActive;
	public bool pauseBtnOn = false; // wyłączenie pauzy na pauzie

    // wersje językowe
    [System.Serializable]
    public struct version
    {
        public string language;
        public Texture btnInactive;
        public Texture btnActive;
    }

    /// <summary>
    /// Entries are matched by exact language string, and the first match wins.
    /// </summary>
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
        // While some other button holds the pause flag, taps here are ignored.
        if (gameControl != null && gameControl.btnPause)
            return;

        // The flag is set before spawning, so other buttons are blocked until something clears it,
        // such as BtnDestroy with pauseBtnOff set.
        if (pauseBtnOn && gameControl != null)
            gameControl.btnPause = true;

		// The copy appears at the prefab's own stored position and rotation, not at this button.
		Instantiate(createObj, createObj.transform.position, createObj.transform.rotation);
    }
}
