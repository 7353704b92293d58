using UnityEngine;

/// <summary>
/// In-game touch controls: jump and down presses are latched until read, and pause moves panels off
/// and on screen.
/// </summary>
public class GUIControl : MonoBehaviour {

	public GUITexture btnJump;
	public GUITexture btnDown;
	public GUITexture btnPause;
	public GUITexture btnResume;
	public GUITexture btnResumeKey;
	
	bool jump = false;
	bool down = false;
	bool _stop = false;

	[HideInInspector]
	public bool pause = false;
	
	public GUIText distance;
	public GUIText gold;
	
	public GameObject GUIArena;
	public GameObject GUIPause;
	
	public CameraFollow cameraFollow;

    private GameControl gameControl;
	
	/// <summary>
	/// Setting stop to true also drops pending jump/down presses and the pause flag, so nothing
	/// queued fires after stop. Reading or clearing it changes nothing else.
	/// </summary>
	public bool stop
	{
		set
		{
			if (value == true)
			{
				_stop = true;
				jump = false;
				down = false;
				pause = false;
			}
			else
			{
				_stop = false;
			}
		}
		get
		{
			return _stop;
		}
	}
	

	void Start(){	
        GameObject go = GameObject.FindWithTag("GameControl");
        if (go != null)
        {
            gameControl = go.GetComponent<GameControl>();
        }

		// Panels are hidden by moving them to x 1000, outside the viewport, not by disabling them.
		GUIPause.transform.position = new Vector3(1000, 0, 0); // wyrzucenie poza kadr
		btnResumeKey.enabled = false; // wyłączanie bloku przycisku powrotu na arenę
	}
	

	void Update () 
	{
		if (stop)
			return;
		
		// The array is copied once per frame, which keeps indexes aligned with touchCount.
		Touch[] touches = Input.touches; //We take the touch array from input
		for (int i=0; i < Input.touchCount; ++i) 
		{ // sprawdzamy czy i który palec dotyka ekranu
			
			if (btnJump.HitTest(touches[i].position) && touches[i].phase == TouchPhase.Began){
				jump = true;
			}
			
			if (btnDown.HitTest(touches[i].position) && touches[i].phase == TouchPhase.Began){
				down = true;
			}
			
			if (btnPause.HitTest(touches[i].position) && touches[i].phase == TouchPhase.Began){
				PauseON();
			}
			
			if (btnResume.HitTest(touches[i].position) && touches[i].phase == TouchPhase.Began){
				PauseOFF();
			}

		}
	}
	
	
	public void PauseON()
	{
		if (pause == false)
        {
			pause = true;
			cameraFollow.stopFollow = true;
			// A timeScale of 0 freezes physics and time-based movement; Update still runs, so the
			// resume button keeps working.
			Time.timeScale = 0; // zatrzymanie czasu
			GUIPause.transform.position = new Vector3(0, 0, 0); // pojawienie się GUI pause	
			GUIArena.transform.position = new Vector3(1000, 0, 0); // wyrzucenie GUI areny
			AudioListener.pause = true; // zatrzymanie wszystkich dźiękow
            if (gameControl != null)
                gameControl.pause = true;
        }
	}

	
	public void PauseOFF()
	{
		if (pause == true)
        {
			pause = false;
			cameraFollow.stopFollow = false;
			// Sound is unpaused when settingsSound is 0 (on) or there is no GameControl; with sound
			// off it stays muted after resume.
			Time.timeScale = 1; // próba odtworzenia czasu
			GUIPause.transform.position = new Vector3(1000, 0, 0); // wyrzucenie poza kadr
			GUIArena.transform.position = new Vector3(0, 0, 0); // pojawienie się GUI areny
            if (gameControl != null)
            {
                gameControl.pause = false;
                if (gameControl.settingsSound == 0)
                    AudioListener.pause = false;
            }
            else
                AudioListener.pause = false;
        }
	}
	
	
	/// <summary>
	/// Returns a press at most once: the flag is cleared as it is read, so each tap yields one
	/// jump.
	/// </summary>
	public bool Jump(){ // metoda wpuszcza true jeżeli jump jest true i przy wpuszczeniu jest = false;
		bool OldJump = jump;
		jump = false;
		return OldJump;
	}
	
	public bool Down(){
		bool OldDown = down;
		down = false;
		return OldDown;
	}	
	
}
