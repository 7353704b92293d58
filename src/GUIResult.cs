/*
 * Result screen shown after a level. It reads GameControl.IDLevelStatus and newRecord to choose
 * the info texture, whether the hero looks sad, and which of the play-again and next buttons to
 * remove. While it exists, it watches the play-again button's BtnActive.btnAct flag. When that
 * flag is set, it restarts play through ArenaControl.PlayGame and destroys itself.
 */
using UnityEngine;

public class GUIResult : MonoBehaviour {

	public GameObject btnPlayAgain;
	public GameObject btnNext;
	
	public GUITexture infoField;
	public Texture infoBestScore;
	public Texture infoSucces;
	public Texture infoFailed;
    public GUITexture hero; //postać
    public Texture heroSad; //postać
    
    // wersje językowe
    [System.Serializable]
    public struct version
    {
        public string language;
        public Texture infoBestScore;
        public Texture infoSucces;
        public Texture infoFailed;
    }
 
	private ArenaControl arenaControl;
    public version[] versionTab;
    private GameControl gameControl;

	
	void Start(){
		GameObject go = GameObject.FindWithTag("GameControl");
		GameObject arenaObj = GameObject.FindWithTag("ArenaControl");
		// An object tagged ArenaControl must exist, because both this line and Update use it.
		arenaControl = arenaObj.GetComponent<ArenaControl>();
		// Cached so that Update can poll the button every frame.
		PlayAgainBtnActive = btnPlayAgain.GetComponent<BtnActive>();


        if (go != null)
        {
            gameControl = go.GetComponent<GameControl>();
            for (var t = 0; t < versionTab.Length; t++)
            {
                if (versionTab[t].language == gameControl.language)
                {
                    infoBestScore = versionTab[t].infoBestScore;
                    infoSucces = versionTab[t].infoSucces;
                    infoFailed = versionTab[t].infoFailed;
                    break;
                }
            }

            // Status 0 is a best-score run and 2 is a success; any other value is treated as a
            // failure.
            int status = gameControl.IDLevelStatus;
            if (status == 0) // Best Score
            {
                // A best-score run without a new record shows the failed texture and sad hero, but
                // it still keeps play again and removes next.
                if (gameControl.newRecord)
                    infoField.texture = infoBestScore;
                else
                {
                    infoField.texture = infoFailed;
                    hero.texture = heroSad;
                }
                Destroy(btnNext); // przycisk next level do likwidacji
            }
            else if (status == 2) // succes
            {
                infoField.texture = infoSucces;
                // On success, only the next button stays.
                Destroy(btnPlayAgain); // przycisk do likwidacji
            }
            else // failed
            {
                infoField.texture = infoFailed;
                hero.texture = heroSad;
                Destroy(btnNext); // przycisk do likwidacji	
            }
        }
	}
	
	
	private BtnActive PlayAgainBtnActive;
	
	void Update(){
		
		// The button's flag is read each frame rather than the button calling into this screen.
		if (PlayAgainBtnActive.btnAct == true){
			arenaControl.PlayGame();
			Destroy(gameObject);
		}
		
	}
	
}
