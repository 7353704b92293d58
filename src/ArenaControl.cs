/*
 * Runs either one chosen level or an endless sequence of level pieces. Start reads the mode from a
 * GameControl found by tag, then PlayGame spawns the player at start, builds the first piece and
 * resets the camera and parallax backgrounds. Trigger components inside pieces call NextLevel and
 * NewTransition, and the player reports progress through AddDistance and AddGold. Death or
 * finishing a chosen level calls EndGame, which records results once. ResetArena then clears the
 * run after two seconds and shows the result object, and PlayGame can start a new run. IDLevel 0
 * selects endless mode, and a positive IDLevel picks one fixed level.
 */
using UnityEngine;
using System.Collections;

public class ArenaControl : MonoBehaviour {
	
	[System.Serializable]
	public struct levelTab {
		/// <summary>
		/// Every lookup indexes this array with gameControl.ageRange minus one, so ageRange counts
		/// from 1.
		/// </summary>
		public GameObject[] level;
	}	
	public GameObject[] playerTab;
	public Transform start;
	public levelTab[] levels;
	/// <summary>
	/// 1-based start indices, in ascending order, of the groups that LevelsMix shuffles within.
	/// </summary>
	public int[] levelsMix;
	public levelTab[] transitions;
	/// <summary>
	/// Lowest 1-based level number the endless picker may draw once every level has been played in
	/// order.
	/// </summary>
	public int levelsRange = 1;
	/// <summary>
	/// Number of random candidates the endless picker draws; more candidates favour the
	/// least-played level more strongly.
	/// </summary>
	public int levelsRandom = 5;
	public float disReturn;
	public Transform camera;
	public Transform[] bgTab;
	public GameObject meta;
	public AudioClip successClip;
	public AudioClip defeatClip;
	public GameObject objResult;
	public bool pause = false;

	private int IDLevel;
	private int IDMissions;
	private GameObject activeLevel;
	private int level;
	private int levelNumber;
	/// <summary>
	/// Per-level play counts in endless mode, indexed by level number minus one, which NewLevel
	/// uses to prefer rarely played levels.
	/// </summary>
	private int[] levelsNumberRe;
	private GameObject transitionCurrent;
	private int transitionIndex;
	private int distance; 
	private GUIText distanceText;
	private GUIText goldText;
	private int gold;
	private GameObject player;
	private GameControl gameControl;
	private GUIControl control;
	private bool endGame;
	public int goldScoreFactor = 4;
	private BackgroundParallax[] parallaxTab;
	
	void Start () {
		levelsNumberRe = new int[levels.Length];
		parallaxTab = new BackgroundParallax[bgTab.Length];
		control = GameObject.FindGameObjectWithTag("GUIControl").GetComponent<GUIControl>();
		distanceText = control.distance;
		goldText = control.gold;
		
		GameObject go = GameObject.FindWithTag("GameControl");
		if(go != null){
			gameControl = go.GetComponent<GameControl>();
			IDLevel = gameControl.IDLevel;
			IDMissions = gameControl.IDMissions;
		}
		
		for(int j = 0; j < bgTab.Length; j++){
			parallaxTab[j] = bgTab[j].GetComponent<BackgroundParallax>();
		}
		
		if(IDLevel == 0){
			Destroy(meta);
		}
		
		PlayGame();
	}
	
	public void PlayGame(){
		
		endGame = false;
		control.gameObject.SetActive(true);
		control.stop = false;
		
		// Shuffling repeats on every restart in endless mode, so level and transition order differ
		// between runs.
		if(IDLevel == 0){
			LevelsMix();
			transitionsMix();	
		}

		player = Instantiate(playerTab[0], start.position, start.rotation) as GameObject;
		NewLevel();

		camera.position = new Vector3(start.position.x, start.position.y, -10);
		
		for(int i = 0; i < bgTab.Length; i++){
			bgTab[i].position = new Vector3(0,0,0);
			parallaxTab[i].InitCam();
		}
		
		CameraFollow cameraFollow = camera.GetComponent<CameraFollow>();
		cameraFollow.player = player.transform;
		cameraFollow.stopFollow = false;	
	}
	public void EndGame(bool success = false){
		
		// This guard lets EndGame act once per run even when several collisions call it; PlayGame
		// clears it.
		if(!endGame){
			endGame = true;
			control.stop = true;
			if(gameControl != null){
				
				if(IDLevel > 0){
					if(success){
						gameControl.IDLevelStatus = 2;
						// On success, the stored mission level is raised only when the finished
						// level lies beyond it.
						if(gameControl.MissionsLevel(IDMissions, false) < IDLevel){
							gameControl.MissionsLevelUp(IDMissions, false);	
						}
						SuccessClip ();
					}
					else{
						gameControl.IDLevelStatus = 1;
						Invoke("DefeatClip", 1.0f);
					}
				}
				else{
					// Score is distance plus gold divided by goldScoreFactor with integer
					// division: 120 m and 10 gold with factor 4 give 120 + 2 = 122. The topScore
					// comparison only chooses the sound.
					if(gameControl.topScore < (distance + (gold/goldScoreFactor))){
						Invoke("SuccessClip", 1.0f);
					}
					else{
						Invoke("DefeatClip", 1.0f);
					}
				}
				
				gameControl.lastDistance = distance;
				gameControl.lastGold = gold;
				gameControl.lastScore = distance + (gold/goldScoreFactor);
				gameControl.AddGold(gold);
			}
			StartCoroutine("ResetArena");
		}
	}
	
	void SuccessClip () {
		AudioSource.PlayClipAtPoint(successClip, transform.position);
	}
	
	void DefeatClip () {
		AudioSource.PlayClipAtPoint(defeatClip, transform.position);
	}
	
	IEnumerator ResetArena () {
		yield return new WaitForSeconds(2.0f);	
		level = 0;
		levelNumber = 0;
		transitionIndex = 0;
		distance = 0;
		distanceText.text = distance + " m";
		gold = 0;
		goldText.text = "0";
		// Play counts are cleared so that the next run's picker starts with no history.
		for(int i = 0; i < levelsNumberRe.Length; i++){
			levelsNumberRe[i] = 0;
		}
		
		CameraFollow cameraFollow = camera.GetComponent<CameraFollow>();
		cameraFollow.stopFollow = true;
		
		// The player, the current piece and the transition are destroyed and the HUD is hidden
		// before the result object appears.
		Destroy(player);
		Destroy(activeLevel);
		Destroy(transitionCurrent);
		
		control.gameObject.SetActive(false);
		Instantiate(objResult, objResult.transform.position, objResult.transform.rotation);
	}
	
	public void NewTransition () {
		if(IDLevel == 0){
			// Transitions are used in their shuffled order and wrap back to the first after the
			// last.
			if(transitionIndex >= transitions.Length){
				transitionIndex = 0;	
			}
			
			// Only one transition exists at a time; the previous one is destroyed before the next
			// one spawns at this object's position.
			Destroy(transitionCurrent);
			transitionCurrent = Instantiate(transitions[transitionIndex].level[gameControl.ageRange-1], transform.position, transform.rotation) as GameObject;
			transitionIndex ++;
		}

	}
	
	void NewLevel () {
		if(!pause){
			// Level mode spawns the chosen piece and returns without destroying an earlier piece
			// or touching the counters.
			if(IDLevel > 0){
				activeLevel = Instantiate(levels[IDLevel-1].level[gameControl.ageRange-1], transform.position, transform.rotation) as GameObject;
				return;
			}else{
				// Every piece spawns at this object's position, so from the second piece on the
				// player and camera are moved back by disReturn and the backgrounds are reset.
				if(level > 0){
					player.transform.position = new Vector3(player.transform.position.x - disReturn, player.transform.position.y, player.transform.position.z);
					camera.position = new Vector3(camera.position.x - disReturn, camera.position.y, camera.position.z);
					for(int i = 0; i < bgTab.Length; i++){
						bgTab[i].position = new Vector3(0,0,0);	
						parallaxTab[i].InitCam();
					}
				}
				
				level++;
				// The first levels.Length pieces play in array order, which LevelsMix may have
				// shuffled.
				if(level <= levels.Length){
					levelNumber = level;
				}
				else{
					// Candidates are drawn from levelsRange to levels.Length inclusive, since
					// Random.Range's int maximum is exclusive. The least-played candidate wins,
					// and the earliest one wins ties. Example: counts {2,1,3} with draws 1, 3, 2
					// pick level 2.
					for(int i = 0; i < levelsRandom; i++){
						int j = Random.Range(levelsRange, levels.Length + 1);
						if(i == 0){
							levelNumber = j;
						}
						else{
							if(levelsNumberRe[levelNumber - 1] > levelsNumberRe[j - 1]){
								levelNumber = j;
							}
						}
					}
				}
				levelsNumberRe[levelNumber - 1]++;
				
				Destroy(activeLevel);
				activeLevel = Instantiate(levels[levelNumber-1].level[gameControl.ageRange-1], transform.position, transform.rotation) as GameObject;
								
			}
		}
	}
	
	public void NextLevel () {
		if(IDLevel == 0){
			NewLevel();	
		}else{
			EndGame(true);	
		}
	}
	void LevelsMix () {
		for (int i = 0; i < levelsMix.Length; i++){			
			// m is the exclusive end index of group i: the next group's start minus one, or
			// levels.Length for the last group.
			int m = levels.Length;
			if (i < levelsMix.Length - 1) {
				m = levelsMix[i + 1] - 1;	
			}			
			// Each group gets as many random swaps as it has elements, and no swap crosses a group
			// boundary. Example: 6 levels with levelsMix {1,4} shuffle indices 0–2 and 3–5
			// separately.
			for (int j = 0; j < m - (levelsMix[i] - 1); j++) {
				int k = Random.Range(levelsMix[i] - 1, m);
				int l = Random.Range(levelsMix[i] - 1, m);
				if (k != l) {
					levelTab tab = levels[k];
					levels[k] = levels[l];
					levels[l] = tab;
				}
			}
		}
	}
	void transitionsMix () {
		for (int i = 0; i < transitions.Length; i++) {
			// Each pass swaps two random positions anywhere in the array; when k equals l the pass
			// changes nothing.
			int k = Random.Range(0, transitions.Length);
			int l = Random.Range(0, transitions.Length);
			if (k != l) {
				levelTab tab = transitions[k];
				transitions[k] = transitions[l];
				transitions[l] = tab;
			}
		}
	}
	/// <summary>
	/// Both counters refresh their HUD text on every call and return to zero only in ResetArena.
	/// </summary>
	public void AddDistance (int number) {
		distance = distance + number;
		distanceText.text = distance + " m";
	}
	public void AddGold (int number) {
		gold = gold + number;
		goldText.text = gold.ToString();
	}
}
