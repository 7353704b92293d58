/*
 * Gallery tile that is bought with gold in a fixed order and, once unlocked, opens a popup showing
 * the card's photo, name and text. GameControl.galleryCard counts the unlocked cards. Reset
 * compares that count with IDCard to pick a stage. Buying raises the count and calls Reset on
 * nextCard, so the following tile can become buyable. Textures and popup strings are localized at
 * Start from versionTab.
 */
using UnityEngine;

public class BtnGalleryCard : MonoBehaviour {

	// ID, numeracja za każdym razem +1
	public int IDCard;
	public int price;

	// teksturki kafli
	public Texture InCardBuy;
	public Texture InCardBuyAct;
	public Texture InCardMoreCoins;
	public Texture InCardUnlocked;

	// dana wartość w tekst
	public GUIText priceText;	
	public Color MoreCoinsColor;
	
    // skrzynka wysuwana na kaflu
    public GameObject cardBox;

    public Texture cardBoxPhoto;
    public string cardBoxName;
    public string cardBoxText;

    /// <summary>
    /// Next tile in the chain. It is re-evaluated after a purchase so it can move from locked to
    /// buyable or collecting.
    /// </summary>
    public BtnGalleryCard nextCard;

	// dźwięki
	public AudioClip clipBlocked;
	public AudioClip clipBuy;
	public AudioClip clipAct;
	
    // wersje językowe
    [System.Serializable]
    public struct version
    {
        public string language;
        public Texture InCardBuy;
        public Texture InCardBuyAct;
        public Texture InCardMoreCoins;
        public string cardBoxName;
        public string cardBoxText;
    }

    public version[] versionTab;
    /// <summary>
    /// Stage values: 1 locked, 2 not enough gold, 3 buyable, 4 unlocked. The value is 0 only until
    /// Reset runs.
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
                    InCardBuy = versionTab[t].InCardBuy;
                    InCardBuyAct = versionTab[t].InCardBuyAct;
                    InCardMoreCoins = versionTab[t].InCardMoreCoins;
                    cardBoxName = versionTab[t].cardBoxName;
                    cardBoxText = versionTab[t].cardBoxText;
                    break;
                }
            }
        }

        // Inspector line breaks are stripped first, and then each <br> marker becomes a real
        // newline, so only explicit markers break lines in the popup.
        cardBoxName = cardBoxName.Replace("\n", string.Empty);
        cardBoxText = cardBoxText.Replace("\n", string.Empty);
        cardBoxName = cardBoxName.Replace("<br>", "\n"); //new line
        cardBoxText = cardBoxText.Replace("<br>", "\n"); //new line

        // Start needs an object tagged InAllGold that has a GUIText.
        allGoldText = GameObject.FindWithTag("InAllGold").GetComponent<GUIText>();

        Reset();
    }


	public void Reset()
	{
		// Example: with galleryCard at 2, cards 1 and 2 are unlocked, card 3 is next in line and
		// checks its price, and card 4 and above stay locked.
		if (gameControl.galleryCard >= IDCard)
		{
			guiTexture.texture = InCardUnlocked;
			stage = 4; // skrzynka
		}
		else
		if (gameControl.galleryCard == IDCard - 1)
		{
			priceText.text = price.ToString();
			// Gold is checked only here. A tile in stage 2 does not become buyable while the scene
			// stays open unless Reset is called again.
			if (gameControl.allGold >= price)
			{
				guiTexture.texture = InCardBuy;
				stage = 3; // kupno
			}
			else
			{
				guiTexture.texture = InCardMoreCoins;
				priceText.color = MoreCoinsColor;
				stage = 2; // zbiórka
			}
		}
		else
		{
			// Locked tiles keep their inspector texture and price text.
			stage = 1; // brak dostępu
		}
	}

	
	void Update()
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
				
		if (stage == 4)
		{
			// The popup holds the pause flag, so other buttons ignore taps while it is open.
			gameControl.btnPause = true;
            GameObject inBox = Instantiate(cardBox, cardBox.transform.position, cardBox.transform.rotation) as GameObject;
            GalleryCardBox gBox = inBox.GetComponent<GalleryCardBox>();
            gBox.boxPhoto.texture = cardBoxPhoto;
            gBox.boxName.text = cardBoxName;
            gBox.boxText.text = cardBoxText;
		}
		else
		if (stage == 3)
		{
			// There is no gold check here, because stage 3 was set only when allGold covered the
			// price at the last Reset.
			gameControl.TakeGold(price); // zabranie zlota
			gameControl.galleryCard++;
			guiTexture.texture = InCardUnlocked;
			
			priceText.text = string.Empty; // czyszczenie ceny
			allGoldText.text = gameControl.allGold.ToString(); // wpisywanie złota
			
			stage = 4; // skrzynka
			
			AudioSource.PlayClipAtPoint(clipBuy, transform.position); // dźwięk kupienia
			
            // Example: buying card 3 sets galleryCard to 3, so card 4's Reset now sees galleryCard
            // equal to IDCard - 1 and offers the card.
            if (nextCard != null)
                nextCard.Reset();
		}
		else
		{
			AudioSource.PlayClipAtPoint(clipBlocked, transform.position); // dźwięk bloku
		}
	}
}
