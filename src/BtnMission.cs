/*
 * Level tile on a mission map. At Start it reads two progress values from
 * GameControl.MissionsLevel, one with the second argument false and one with it true, and picks a
 * stage from how IDLevel compares with them. Unlocked tiles store the level, mission and target
 * scene in GameControl and open the Loading scene. The next tile in line can be bought with gold
 * through MissionsLevelUp. The not-enough-gold texture is localized from versionTab.
 */
using UnityEngine;

public class BtnMission : MonoBehaviour {
	
	// !!! koniecznie w inspektorze ustaw ID levelu i jego ID misji !!!

	public int IDLevel;
	public int IDMissions;
	public int price;
	public string load;
	
	// teksturki kafli
	public Texture InLevelBuy;
	public Texture InLevelBuyAct;
	public Texture InLevelMoreCoins;
	public Texture InLevelUnlocked;
	public Texture InLevelUnlockedAct;
	public GameObject InLevelSuccesIco;
	
	// dana wartość w tekst
	public GUIText IDText;
	public GUIText priceText;	
	
	// dźwięki
	public AudioClip clipBlocked;
	public AudioClip clipBuy;
	public AudioClip clipAct;
	
    // wersje językowe
    [System.Serializable]
    public struct version
    {
        public string language;
        public Texture InLevelMoreCoins;
    }

    public version[] versionTab;
    /// <summary>
    /// Stage values: 4 unlocked with the success icon, 3 unlocked, 2 buyable, 1 not enough gold, 0
    /// locked.
    /// </summary>
    private int stage = 0;

	// connect
	private GameControl gameControl;
	private GUIText allGoldText;
		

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
                    InLevelMoreCoins = versionTab[t].InLevelMoreCoins;
                    break;
                }
            }
        }

        // From here on, GameControl must exist, because the stage checks use it directly.
        allGoldText = GameObject.FindWithTag("InAllGold").GetComponent<GUIText>();

        // Only tiles at or below the false-argument level keep the success icon; every other tile
        // hides it.
        if (gameControl.MissionsLevel(IDMissions, false) >= IDLevel)
        {
            guiTexture.texture = InLevelUnlocked;
            IDText.text = IDLevel.ToString();
            stage = 4;
        }
        else
        {
            InLevelSuccesIco.SetActive(false);
            if (gameControl.MissionsLevel(IDMissions, true) == IDLevel)
            {
                guiTexture.texture = InLevelUnlocked;
                IDText.text = IDLevel.ToString();
                stage = 3;
            }
            else
            {
                // Example: if both values are 2, tile 3 checks its price, while tile 4 matches no
                // branch and stays at stage 0.
                if (gameControl.MissionsLevel(IDMissions, false) == IDLevel - 1)
                {
                    priceText.text = price.ToString();
                    if (gameControl.allGold >= price)
                    {
                        guiTexture.texture = InLevelBuy;
                        stage = 2; // kupno levelu
                    }
                    else
                    {
                        guiTexture.texture = InLevelMoreCoins;
                        stage = 1; // zbieranie
                    }
                }
            }
        }
    }


	void Update () 
	{
		for (int i=0; i < Input.touchCount; ++i) 
		{ // zbadanie czy i który palec koliduje
			if (guiTexture.HitTest(Input.GetTouch(i).position))
			{ // pole dealu btn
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

        // Stages 3 and 4 both start the level: the target scene goes into GameControl.loadScene,
        // and the Loading scene opens first.
        if (stage >= 3)
        {
            gameControl.IDLevel = IDLevel;
            gameControl.IDMissions = IDMissions;
            gameControl.loadScene = load;
            Application.LoadLevel("Loading");
            return;
        }
				
		// Stage 2 is set only when gold covered the price at Start, so TakeGold is called without
		// another check.
		if (stage == 2)
		{
			gameControl.TakeGold(price); // zabranie zlota
			gameControl.MissionsLevelUp(IDMissions, true); // dodanie poziomu do misji, zablokowania nie trzeba dodawać, poprzedni lvl jest przebity, oczywiste
			
			// After buying, the tile shows as unlocked without the success icon, matching stage 3
			// from Start.
			guiTexture.texture = InLevelUnlocked;
			IDText.text = IDLevel.ToString(); // wpisywanie ID levelu
			
			priceText.text = string.Empty; // czyszczenie ceny
			allGoldText.text = gameControl.allGold.ToString(); // wpisywanie złota
			
			stage = 3;
			
			AudioSource.PlayClipAtPoint(clipBuy, transform.position); // dźwięk kupienia
		}
		else // lvl blocked, or collecting
		{
			// Taps in stages 0 and 1 only play the blocked sound.
			AudioSource.PlayClipAtPoint(clipBlocked, transform.position); // dźwięk bloku
		}
	}
	
}
