using UnityEngine;

/// <summary>
/// Persistent singleton holding player progress, records, coins and settings, mirrored into
/// PlayerPrefs on every write through the public setters.
/// </summary>
public class GameControl : MonoBehaviour
{
	/// <summary>
	/// Static so it survives scene loads; a second copy created when a scene with this object is
	/// reloaded destroys itself in Awake.
	/// </summary>
	static bool created = false; // obiekt utworzony

	[HideInInspector] public bool pause; // aktualnie pauza
	[HideInInspector] public bool btnPause; // zapauzuj/odpauzuj

	string _loadScene; // scena do zaladowania
	bool _newRecord; // nowy rekord

	int _IDLevel; // ID poziomu aplikacji
	int _IDLevelStatus; // status przejścia poziomu (0-zatwierdzony, 1-niezatwierdzony)
	int _IDMissions; // ID misji

	int _missionsLevel_1; // poziom misji w grupie 5-7 lat
	int _missionsLevel_1u; // unikalny poziom misji w grupie 5-7 lat
	int _missionsLevel_2; // poziom misji w grupie 9-10 lat
	int _missionsLevel_2u; // unikalny poziom misji w grupie 9-10 lat
	int _missionsLevel_3; // poziom misji w grupie 11-13 lat
	int _missionsLevel_3u; // unikalny poziom misji w grupie 11-13 lat

	int _topScore_1; // najlepszy wynik w grupie 5-7 lat
	int _topScore_2; // najlepszy wynik w grupie 9-10 lat
	int _topScore_3; // najlepszy wynik w grupie 11-13 lat

	int _topDistance_1; // najdłuższy dystans w grupie 5-7 lat
	int _topDistance_2; // najdłuższy dystans w grupie 9-10 lat
	int _topDistance_3; // najdłuższy dystans w grupie 11-13 lat

	int _topGold_1; // najwiecej punktów w grupie 5-7 lat
	int _topGold_2; // najwiecej punktów w grupie 9-10 lat
	int _topGold_3; // najwiecej punktów w grupie 11-13 lat

	int _lastScore; // punkty ostatniej gry
	int _lastDistance; // długość przebytego dystansu
	int _lastGold; // ilość zdobytych monet

	int _allGold; // wszystkie monety w posiadaniu gracza
	int _maxGold = 5000; // ilosc maksymalna posiadanych monet

	int _ageRange; // grupa wiekowa
	string _language; // wybrany język
	int _galleryCard; // kupione karty do galerii
	int _settingsSound; // wyłącz dźwięk
	int _settingsMusic; // wyłącz muzykę

	StatisticsControl statisticsControl;

	string loading = "Loading";

	/// <summary>
	/// Setting stores the target and switches to the loading scene, which later reads the target
	/// back; reading clears it, so the value can be read only once per set.
	/// </summary>
	public string loadScene // scena do zaladowania
	{
		set
		{
			_loadScene = value;
			Application.LoadLevel(loading);
		}
		
		get
		{
			string readLoadScene;
			readLoadScene = _loadScene;
			_loadScene = string.Empty;
			return readLoadScene;
		}
	}
	/// <summary>
	/// Read-once flag: the getter returns the stored value and resets it to false, so only the
	/// first reader after a record sees true.
	/// </summary>
	public bool newRecord // nowy rekord
	{
		set
		{
			_newRecord = value;
		}
		
		get
		{
			bool readNewRecord;
			readNewRecord = _newRecord;
			_newRecord = false;
			return readNewRecord;
		}
	}

	/// <summary>
	/// Read-once like newRecord: reading returns the value and resets it to 0.
	/// </summary>
	public int IDLevel // ID poziomu aplikacji
	{
		set
		{
			_IDLevel = value;
		}
		
		get
		{
			int readIDLevel;
			readIDLevel = _IDLevel;
			_IDLevel = 0;
			return readIDLevel;
		}
	}
	/// <summary>
	/// Read-once: reading resets it to 0. Record setters below check the field directly, so they
	/// are not affected by this reset.
	/// </summary>
	public int IDLevelStatus // status przejścia poziomu (0-zatwierdzony, 1-niezatwierdzony)
	{
		set
		{
			_IDLevelStatus = value;
		}
		
		get
		{
			int readIDLevelStatus;
			readIDLevelStatus = _IDLevelStatus;
			_IDLevelStatus = 0;
			return readIDLevelStatus;
		}
	}
	/// <summary>
	/// Read-once: reading resets it to 0.
	/// </summary>
	public int IDMissions // ID misji
	{
		set
		{
			_IDMissions = value;
		}
		
		get
		{
			int readIDMissions;
			readIDMissions = _IDMissions;
			_IDMissions = 0;
			return readIDMissions;
		}
	}

	/// <summary>
	/// Value for the current ageRange. Setting with ageRange outside 1-3 does nothing and saves
	/// nothing; getting returns 0 in that case.
	/// </summary>
	public int missionsLevel // poziom misji
	{
		set
		{
			switch(ageRange)
			{
				case 1:
				{
					_missionsLevel_1 = value;
					PlayerPrefs.SetInt("missionsLevel_1", _missionsLevel_1);
					// Reads the getter after the field was assigned, so the newly set level for
					// this age group is reported.
					statisticsControl.SetMissionsLevel(missionsLevel, ageRange);
				}
				break;
				case 2:
				{
					_missionsLevel_2 = value;
					PlayerPrefs.SetInt("missionsLevel_2", _missionsLevel_2);
					statisticsControl.SetMissionsLevel(missionsLevel, ageRange);
				}
				break;
				case 3:
				{
					_missionsLevel_3 = value;
					PlayerPrefs.SetInt("missionsLevel_3", _missionsLevel_3);
					statisticsControl.SetMissionsLevel(missionsLevel, ageRange);
				}
				break;
			}
		}
		
		get
		{
			int readMissionsLevel;

			switch(ageRange)
			{
				case 1:
					readMissionsLevel = _missionsLevel_1;
				break;
				case 2:
					readMissionsLevel = _missionsLevel_2;
				break;
				case 3:
					readMissionsLevel = _missionsLevel_3;
				break;
				default:
					readMissionsLevel = 0;
				break;
			}

			return readMissionsLevel;
		}
	}
	/// <summary>
	/// Unique mission level for the current ageRange; not reported to statistics, only saved.
	/// </summary>
	public int missionsLevel_u // poziom unikalny misji
	{
		set
		{
			switch(ageRange)
			{
				case 1:
				{
					_missionsLevel_1u = value;
					PlayerPrefs.SetInt("missionsLevel_1u", _missionsLevel_1u);
				}
				break;
				case 2:
				{
					_missionsLevel_2u = value;
					PlayerPrefs.SetInt("missionsLevel_2u", _missionsLevel_2u);
				}
				break;
				case 3:
				{
					_missionsLevel_3u = value;
					PlayerPrefs.SetInt("missionsLevel_3u", _missionsLevel_3u);
				}
				break;
			}
		}
		
		get
		{
			int readMissionsLevel;

			switch(ageRange)
			{
				case 1:
					readMissionsLevel = _missionsLevel_1u;
				break;
				case 2:
					readMissionsLevel = _missionsLevel_2u;
				break;
				case 3:
					readMissionsLevel = _missionsLevel_3u;
				break;
				default:
					readMissionsLevel = 0;
				break;
			}
			
			return readMissionsLevel;
		}
	}

	/// <summary>
	/// Best score for the current ageRange; setting saves it and reports it to the leaderboard for
	/// that group.
	/// </summary>
	public int topScore // najlepszy wynik
	{
		set
		{
			switch(ageRange)
			{
				case 1:
				{
					_topScore_1 = value;
					PlayerPrefs.SetInt("topScore_1", _topScore_1);
					// statisticsControl stays null if no object tagged StatisticsControl existed
					// when Awake ran, and this call then throws.
					statisticsControl.SetBestScore(_topScore_1, ageRange);
				}
				break;
				case 2:
				{
					_topScore_2 = value;
					PlayerPrefs.SetInt("topScore_2", _topScore_2);
					statisticsControl.SetBestScore(_topScore_2, ageRange);
				}
				break;
				case 3:
				{
					_topScore_3 = value;
					PlayerPrefs.SetInt("topScore_3", _topScore_3);
					statisticsControl.SetBestScore(_topScore_3, ageRange);
				}
				break;
			}
		}
		
		get
		{
			int readTopScore;
			
			switch(ageRange)
			{
				case 1:
					readTopScore = _topScore_1;
				break;
				case 2:
					readTopScore = _topScore_2;
				break;
				case 3:
					readTopScore = _topScore_3;
				break;
				default:
					readTopScore = 0;
				break;
			}
			
			return readTopScore;
		}
	}

	public int topDistance // najdłuzszy dystans
	{
		set
		{
			switch(ageRange)
			{
				case 1:
				{
					_topDistance_1 = value;
					PlayerPrefs.SetInt("topDistance_1", _topDistance_1);
					statisticsControl.SetBestDistance(_topDistance_1, ageRange);
				}
				break;
				case 2:
				{
					_topDistance_2 = value;
					PlayerPrefs.SetInt("topDistance_2", _topDistance_2);
					statisticsControl.SetBestDistance(_topDistance_2, ageRange);
				}
				break;
				case 3:
				{
					_topDistance_3 = value;
					PlayerPrefs.SetInt("topDistance_3", _topDistance_3);
					statisticsControl.SetBestDistance(_topDistance_3, ageRange);
				}
				break;
			}
		}
		
		get
		{
			int readTopDistance;
			
			switch(ageRange)
			{
				case 1:
					readTopDistance = _topDistance_1;
				break;
				case 2:
					readTopDistance = _topDistance_2;
				break;
				case 3:
					readTopDistance = _topDistance_3;
				break;
				default:
					readTopDistance = 0;
				break;
			}
			
			return readTopDistance;
		}
	}

	public int topGold // najwiecej zdobytych punktow
	{
		set
		{
			switch(ageRange)
			{
				case 1:
				{
					_topGold_1 = value;
					PlayerPrefs.SetInt("topGold_1", _topGold_1);
					statisticsControl.SetBestGold(_topGold_1, ageRange);
				}
				break;
				case 2:
				{
					_topGold_2 = value;
					PlayerPrefs.SetInt("topGold_2", _topGold_2);
					statisticsControl.SetBestGold(_topGold_2, ageRange);
				}
				break;
				case 3:
				{
					_topGold_3 = value;
					PlayerPrefs.SetInt("topGold_3", _topGold_3);
					statisticsControl.SetBestGold(_topGold_3, ageRange);
				}
				break;
			}
		}
		
		get
		{
			int readTopGold;
			
			switch(ageRange)
			{
				case 1:
					readTopGold = _topGold_1;
				break;
				case 2:
					readTopGold = _topGold_2;
				break;
				case 3:
					readTopGold = _topGold_3;
				break;
				default:
					readTopGold = 0;
				break;
			}
			
			return readTopGold;
		}
	}

	/// <summary>
	/// Setting updates the record only when it beats the current age group's best and the level
	/// status is 0, and then raises newRecord.
	/// </summary>
	public int lastScore // punkty ostatniej gry
	{
		set
		{
			_lastScore = value;
			
			// Uses the field, not the read-once IDLevelStatus getter, so the check does not clear
			// the status.
			if(_lastScore > topScore && _IDLevelStatus == 0)
			{
				topScore = _lastScore;
				newRecord = true;
			}
		}
		
		get
		{
			return _lastScore;
		}
	}

	/// <summary>
	/// Same rule as lastScore, but no newRecord flag is raised for distance.
	/// </summary>
	public int lastDistance // długość przebytego dystansu
	{
		set
		{
			_lastDistance = value;
			
			if(_lastDistance > topDistance && _IDLevelStatus == 0)
			{
				topDistance = _lastDistance;
			}
		}
		
		get
		{
			return _lastDistance;
		}
	}

	/// <summary>
	/// Same rule as lastScore, but no newRecord flag is raised for gold.
	/// </summary>
	public int lastGold // ilość zdobytych monet
	{
		set
		{
			_lastGold = value;
			
			if(_lastGold > topGold && _IDLevelStatus == 0)
			{
				topGold = _lastGold;
			}
		}
		
		get
		{
			return _lastGold;
		}
	}

	/// <summary>
	/// Read-only; change it through AddGold and TakeGold so the cap and saving apply.
	/// </summary>
	public int allGold // wszystkie monety w posiadaniu gracza
	{
		get
		{
			return _allGold;
		}
	}

	public int ageRange // grupa wiekowa
	{
		set
		{
			_ageRange = value;
			PlayerPrefs.SetInt("ageRange", _ageRange);
		}
		
		get
		{
			return _ageRange;
		}
	}
	public string language // wybrany język
	{
		set
		{
			_language = value;
			PlayerPrefs.SetString("language", _language);
		}
		
		get
		{
			return _language;
		}
	}
	public int galleryCard // kupione karty do galerii
	{
		set
		{
			_galleryCard = value;
			PlayerPrefs.SetInt("galleryCard", _galleryCard);
		}
		
		get
		{
			return _galleryCard;
		}
	}

	public int settingsSound // wyłącz dźwięk
	{
		set
		{
			_settingsSound = value;
			PlayerPrefs.SetInt("settingsSound", _settingsSound);
		}
		
		get
		{
			return _settingsSound;
		}
	}
	public int settingsMusic // wyłącz muzykę
	{
		set
		{
			_settingsMusic = value;
			PlayerPrefs.SetInt("settingsMusic", _settingsMusic);
		}
		
		get
		{
			return _settingsMusic;
		}
	}

	/// <summary>
	/// Runs once per process for the first instance; later copies are destroyed before loading
	/// anything.
	/// </summary>
	void Awake() // wczytanie skryptu
	{
		if(created) // jezeli utworzony
		{
			Destroy(gameObject); // usuniecie obiektu po starcie skryptu
			return;
		}
		
		created = true; // oznaczeni utworzonego obiektu
		DontDestroyOnLoad(gameObject); // nie ginie obiekt po zmianie sceny
		
		// The statistics object must already be in the scene with this one, or all record setters
		// fail later.
		GameObject statObj = GameObject.FindWithTag("StatisticsControl"); // sprawdzenie czy istnieje skrypt statystyków
		
		if(statObj != null) // jezeli istnieje
		{
			statisticsControl = statObj.GetComponent<StatisticsControl>(); // pobranie
		}

		// Written into the field directly so the default below goes through the setter and is
		// saved.
		_ageRange = PlayerPrefs.GetInt("ageRange"); // odczytanie grupy wiekowej
		
		// PlayerPrefs returns 0 for a missing key, so 0 means first run; the default age group is
		// 2.
		if(ageRange == 0) // jezeli pusta to dodanie grupy wiekowej
		{
			ageRange = 2;
		}
		
		// A missing key reads as an empty string, so first run falls back to "en" and saves it.
		_language = PlayerPrefs.GetString("language"); // odczytanie języka
		
		if(language == string.Empty) // jezeli nie ma podstawiony język to dodanie go
		{
			language = "en";
		}
		
		_missionsLevel_1 = PlayerPrefs.GetInt("missionsLevel_1"); // ile misji ukończonych
		_missionsLevel_1u = PlayerPrefs.GetInt("missionsLevel_1u"); // ile unikalnych misji ukończonych
		_missionsLevel_2 = PlayerPrefs.GetInt("missionsLevel_2"); // ile misji ukończonych
		_missionsLevel_2u = PlayerPrefs.GetInt("missionsLevel_2u"); // ile unikalnych misji ukończonych
		_missionsLevel_3 = PlayerPrefs.GetInt("missionsLevel_3"); // ile misji ukończonych
		_missionsLevel_3u = PlayerPrefs.GetInt("missionsLevel_3u"); // ile unikalnych misji ukończonych
		
		// Unique mission levels start at 1, not 0; e.g. a fresh install reads 0 and keeps 1 in
		// memory, while PlayerPrefs still holds 0 until the setter writes.
		if(_missionsLevel_1u == 0) // jezeli 0 to ustawienie na 1 misje
		{
			_missionsLevel_1u++;
		}
		if(_missionsLevel_2u == 0) // jezeli 0 to ustawienie na 1 misje
		{
			_missionsLevel_2u++;
		}
		if(_missionsLevel_3u == 0) // jezeli 0 to ustawienie na 1 misje
		{
			_missionsLevel_3u++;
		}

		_topScore_1 = PlayerPrefs.GetInt("topScore_1"); // odczytanie najlepszego wyniku
		_topScore_2 = PlayerPrefs.GetInt("topScore_2"); // odczytanie najlepszego wyniku
		_topScore_3 = PlayerPrefs.GetInt("topScore_3"); // odczytanie najlepszego wyniku
		
		_topDistance_1 = PlayerPrefs.GetInt("topDistance_1"); // odczytanie najdłuższego dystansu
		_topDistance_2 = PlayerPrefs.GetInt("topDistance_2"); // odczytanie najdłuższego dystansu
		_topDistance_3 = PlayerPrefs.GetInt("topDistance_3"); // odczytanie najdłuższego dystansu
		
		_topGold_1 = PlayerPrefs.GetInt("topGold_1"); // odczytanie największej ilości punktów
		_topGold_2 = PlayerPrefs.GetInt("topGold_2"); // odczytanie największej ilości punktów
		_topGold_3 = PlayerPrefs.GetInt("topGold_3"); // odczytanie największej ilości punktów
		
		_allGold = PlayerPrefs.GetInt("allGold"); // odczytanie wszystkich monet
		
		_galleryCard = PlayerPrefs.GetInt("galleryCard"); // odczytanie kupionych kart do galerii
		
		_settingsSound = PlayerPrefs.GetInt("settingsSound"); // odczytanie ustawienia dźwięku
		_settingsMusic = PlayerPrefs.GetInt("settingsMusic"); // odczytanie ustawienia muzyki
		
		// Applies the loaded sound and music settings to the first scene.
		SettingsEnter(); // wywołanie funkcji ustawień
	}

	/// <summary>
	/// Each new scene may carry its own tagged Music object, so settings are reapplied, and
	/// timeScale is restored in case the previous scene was left paused.
	/// </summary>
	void OnLevelWasLoaded() // załadowanie poziomu
	{
		SettingsEnter(); // wywołanie funkcji ustawień
		Time.timeScale = 1; // włączenie czasu - pauza wyłączona
		
		pause = false; // pauza wyłączona
	}
	
	/// <summary>
	/// Only pauses audio; it never unpauses, so resuming relies on SettingsEnter or Settings to
	/// turn sound back on.
	/// </summary>
	void OnApplicationPause(bool pauseStatus) // gdy jest pauza na telefonie
	{
		if(settingsSound == 1 || pause) // gdy dźwięk wyłączony lub pauza w grze
		{
			AudioListener.pause = true; // wyłączenie dźwięku
		}
	}

	/// <summary>
	/// name is "sound" or "music"; value 1 turns that channel off, any other value on. An unchanged
	/// value does nothing.
	/// </summary>
	public void Settings(string name, int value) // funkcja na modyfikowanie ustawień dźwięków podczas zmian podczas gry
	{
		if(name == "sound") // jezeli wybrano dźwięk
		{
			if(value != settingsSound) // jezeli jest inna wartość niż poprzednia
			{
				settingsSound = value; // ustawienie wartości

				if(value == 1) // jezeli nowa wartość to wyłączenie dźwięku
				{
					AudioListener.pause = true;
				}
				else if(!pause) // a gdy pauza nie jest to włączenie dźwięku
				{
					AudioListener.pause = false;
				}
			}
		}
		else if(name == "music") // jezeli wybrano muzykę
		{
			if(value != settingsMusic) // jezeli jest inna wartość niż poprzednia
			{
				settingsMusic = value; // ustawienie wartości
				
				GameObject obj = GameObject.FindWithTag("Music"); // szukanie muzyki podczas gry
				
				if(obj != null) // jezeli muzyka istnieje
				{
					AudioSource aSource = obj.GetComponent<AudioSource>(); // pobranie
					
					if(value == 1) // jezeli nowa wartość to wyłączenie muzyki
					{
						aSource.Stop(); // STOP
					}
					else
					{
						aSource.Play(); // PLAY
					}
				}
				
				return;
			}
		}
	}

	/// <summary>
	/// Sets listener and music state from settingsSound and settingsMusic; the Music object must
	/// have an AudioSource.
	/// </summary>
	public void SettingsEnter() // funkcja na wprowadzenie ustawień na start poziomu
	{
		if(settingsSound == 1) // jezeli dźwięk ma być wyłączony
		{
			AudioListener.pause = true; // pauza dźwieku
		}
		else // a gdy ma być włączony
		{
			AudioListener.pause = false; // play dźwieku
		}
		
		GameObject obj = GameObject.FindWithTag("Music"); // szukamy muzyki na poziomie
		
		if(obj != null) // jezeli muzyka istnieje
		{
			AudioSource aSource = obj.GetComponent<AudioSource>(); // pobranie
			
			if(settingsMusic == 1) // jest muzyka ma być wyłączona
			{
				aSource.Stop(); // STOP
			}
			else
			{
				aSource.Play(); // PLAY
			}
		}
	}
	
	/// <summary>
	/// Balance is capped at _maxGold; e.g. 4900 plus 300 becomes 5000. Negative numbers are not
	/// checked.
	/// </summary>
	public void AddGold(int number) // funkcja dodawania monetek do posiadanych
	{
		_allGold += number; // dodanie monetek do posiadanych
		
		if(_allGold > _maxGold) // jezeli jest więcej posiadanych monet niż maksymalnych dostępnych
		{
			_allGold = _maxGold; // podpisanie maksymalnych monet zamiast posiadanych dodanych
		}
		
		PlayerPrefs.SetInt("allGold", _allGold); // zapis posiadanych monet
	}
	
	/// <summary>
	/// Returns false and leaves the balance unchanged when it would go below zero; on success the
	/// new balance is saved.
	/// </summary>
	public bool TakeGold(int number) // funkcja usuwania zdobytych monetek
	{
		if(_allGold >= number) // jezeli posiadane monety wiekszej lub równe niż odejmowane monety
		{
			_allGold -= number; // odjecie monet
			
			PlayerPrefs.SetInt("allGold", _allGold); // zapisanie posiadanych monet
			
			return true; // zwrot wartości prawdziwej - udało się odjąć punkty w zależności od posiadania
		}
		else
		{
			return false; // zwrot wartości fałszywej - nie udało się odjąć - bark posiadanych monet
		}
	}
	
	/// <summary>
	/// Only mission group 1 is handled; any other ID returns 0.
	/// </summary>
	public int MissionsLevel(int ID, bool u = false) // funkcja zwracająca poziom grupy misji
	{
		int missionsLevel = 0; // poziom misji

		if(ID == 1) // jezeli grupa misji zakupy
		{
			if(u) // jezeli unikalne
			{
				missionsLevel = missionsLevel_u; // ilość unikalnych misji
			}
			else
			{
				// this. picks the property, since the local variable shares its name.
				missionsLevel = this.missionsLevel; // do kolejnej misji
			}
		}
	
		return missionsLevel; // zwrócenie informacji o poziomie misji w grupie
	}
	
	/// <summary>
	/// Goes through the setters, so the level is saved and, for the normal level, reported as
	/// achievements. Other IDs are ignored.
	/// </summary>
	public void MissionsLevelUp(int ID, bool u = false) // funkcja dodawania poziomu misji grupy
	{
		if(ID == 1) // jezeli grupa misji zakupy
		{
			if(u) // jezeli unikalne
			{
				missionsLevel_u++; // ilość unikalnych misji
			}
			else
			{
				missionsLevel++; // do kolejnej misji
			}
		}
	}

	/// <summary>
	/// Writes the defaults to PlayerPrefs and sets the fields to what a first launch loads from
	/// them, so the old progress is neither shown nor saved back.
	/// </summary>
	public void Reset() // totalny reset ustawień i statystyk
	{
		PlayerPrefs.SetInt("ageRange", 0);
		PlayerPrefs.SetString("language", string.Empty);
		PlayerPrefs.SetInt("missionsLevel_1", 0);
		PlayerPrefs.SetInt("missionsLevel_1u", 0);
		PlayerPrefs.SetInt("missionsLevel_2", 0);
		PlayerPrefs.SetInt("missionsLevel_2u", 0);
		PlayerPrefs.SetInt("missionsLevel_3", 0);
		PlayerPrefs.SetInt("missionsLevel_3u", 0);
		PlayerPrefs.SetInt("topScore_1", 0);
		PlayerPrefs.SetInt("topScore_2", 0);
		PlayerPrefs.SetInt("topScore_3", 0);
		PlayerPrefs.SetInt("topDistance_1", 0);
		PlayerPrefs.SetInt("topDistance_2", 0);
		PlayerPrefs.SetInt("topDistance_3", 0);
		PlayerPrefs.SetInt("topGold_1", 0);
		PlayerPrefs.SetInt("topGold_2", 0);
		PlayerPrefs.SetInt("topGold_3", 0);
		PlayerPrefs.SetInt("allGold", 0);
		PlayerPrefs.SetInt("galleryCard", 0);
		PlayerPrefs.SetInt("settingsSound", 0);
		PlayerPrefs.SetInt("settingsMusic", 0);
		_ageRange = 2;
		_language = "en";
		_missionsLevel_1 = _missionsLevel_2 = _missionsLevel_3 = 0;
		_missionsLevel_1u = _missionsLevel_2u = _missionsLevel_3u = 1;
		_topScore_1 = _topScore_2 = _topScore_3 = 0;
		_topDistance_1 = _topDistance_2 = _topDistance_3 = 0;
		_topGold_1 = _topGold_2 = _topGold_3 = 0;
		_allGold = _galleryCard = _settingsSound = _settingsMusic = 0;
		SettingsEnter();
	}
	
	public void Print()
	{
		print("ageRange: " + _ageRange);
		print("language: " + _language);
		print("missionsLevel_1: " + _missionsLevel_1);
		print("missionsLevel_1u: " + _missionsLevel_1u);
		print("missionsLevel_2: " + _missionsLevel_2);
		print("missionsLevel_2u: " + _missionsLevel_2u);
		print("missionsLevel_3: " + _missionsLevel_3);
		print("missionsLevel_3u: " + _missionsLevel_3u);
		print("topScore_1: " + _topScore_1);
		print("topScore_2: " + _topScore_2);
		print("topScore_3: " + _topScore_3);
		print("topDistance_1: " + _topDistance_1);
		print("topDistance_2: " + _topDistance_2);
		print("topDistance_3: " + _topDistance_3);
		print("topGold_1: " + _topGold_1);
		print("topGold_2: " + _topGold_2);
		print("topGold_3: " + _topGold_3);
		print("lastScore: " + lastScore);
		print("lastDistance: " + lastDistance);
		print("lastGold: " + lastGold);
		print("allGold: " + allGold);
		print("galleryCard: " + galleryCard);
	}
}
