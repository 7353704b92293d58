/*
 * Touch button that destroys a chosen object and can clear GameControl's pause flag so other
 * buttons respond again. It picks its localized textures at Start the same way BtnCreate does.
 */
using UnityEngine;

public class BtnDestroy : MonoBehaviour {

	public GameObject destroyObj;
	public Texture btnActive;
    public bool pauseBtnOff = false; // wyłączenie pauzy na pauzie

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
        // Unlike the other buttons, it does not check the pause flag, so it still works while a
        // popup holds the pause.
        Destroy(destroyObj);
        // The flag is cleared after the destroy. With pauseBtnOff false, the flag is left as it
        // was.
        if (pauseBtnOff && gameControl != null)
            gameControl.btnPause = false;
    }
}
