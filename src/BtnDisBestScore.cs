/*
 * Touch button that asks StatisticsControl to show the best score and ignores taps while
 * GameControl's pause flag is set. At Start it finds both controllers by tag and swaps in the
 * texture for the current language.
 */
using UnityEngine;

public class BtnDisBestScore : MonoBehaviour {

    private StatisticsControl statisticsControl;

    // wersje językowe
    [System.Serializable]
    public struct version
    {
        public string language;
        public Texture btnTexture;
    }

    public version[] versionTab;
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
                    guiTexture.texture = versionTab[t].btnTexture;
                    break;
                }
            }
        }

        // StatisticsControl is looked up separately; if no object carries its tag, the field stays
        // null.
        GameObject statObj = GameObject.FindWithTag("StatisticsControl");
        if (statObj != null)
            statisticsControl = statObj.GetComponent<StatisticsControl>();
    }

    void Update()
    {
        for (int i = 0; i < Input.touchCount; ++i)
        {
            if (guiTexture.HitTest(Input.GetTouch(i).position))
            {
                if (Input.GetTouch(i).phase == TouchPhase.Began)
                {
                    // Returning here also skips any touches still left to check in this frame.
                    if (gameControl.btnPause)
                        return;

                    statisticsControl.DisBestScore();
                }
            }
        }
    }
}
