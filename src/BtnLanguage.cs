/*
 * Language selector button. It shows its active texture when its language is the current one. On a
 * tap it stores its language in GameControl and reloads the current scene, so every localized
 * button picks its textures again at Start.
 */
using UnityEngine;

public class BtnLanguage : MonoBehaviour {

    public string language;
    public Texture btnActive;
    private GameControl gameControl;

    void Start()
    {
        GameObject go = GameObject.FindWithTag("GameControl");
        if (go != null)
        {
            gameControl = go.GetComponent<GameControl>();
            if (gameControl.language == language)
                guiTexture.texture = btnActive;
        }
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
        if (gameControl.btnPause)
            return;
        // Tapping the language that is already selected does nothing, so the scene is not
        // reloaded.
        if (gameControl.language != language)
        {
            gameControl.language = language;
            Application.LoadLevel(Application.loadedLevelName);
        }
    }
}
