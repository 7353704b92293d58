using UnityEngine;
using GooglePlayGames;

/// <summary>
/// Persistent singleton that reports records and achievements to Google Play Games.
/// </summary>
public class StatisticsControl : MonoBehaviour
{
	static bool created = false; // obiekt utworzony
	
	[System.Serializable]
	public struct gpAchievement // osiągnięcia w zależności od kolejnych misji grupy lub odległości podczas gry nieskończonej
	{
		public int number; // odległość lub poziom misji grupy
		public string ID; // id osiągnięcia
	}

	//rankingi
	public string gpBestScore_1; // najlepszy wynik grupy 5-7 lat
	public string gpBestScore_2; // najlepszy wynik grupy 9-10 lat
	public string gpBestScore_3; // najlepszy wynik grupy 11-13 lat
	public string gpBestDistance_1; // najdłuższy dystans grupy 5-7 lat
	public string gpBestDistance_2; // najdłuższy dystans grupy 9-10 lat
	public string gpBestDistance_3; // najdłuższy dystans grupy 11-13 lat
	public string gpBestGold_1; // najwięcej zdobytych monet grupy 5-7 lat
	public string gpBestGold_2; // najwięcej zdobytych monet grupy 9-10 lat
	public string gpBestGold_3; // najwięcej zdobytych monet grupy 11-13 lat

	//osiągnięcia misji
	public gpAchievement[] gpAchMissions; // odwzorowanie osiągnięć misji w usłudze Google Play

	//osiągnięcia dystansu
	public gpAchievement[] gpAchDistance; // odwzorowanie osiągnięć odległości w usłudze Google Play

	bool login; // czy logowanie zwróciło prawdę

	GameControl gameControl; // pobranie wykorzystywanych skryptów

	void Awake()
	{
		if(created) // jezeli utworzony
		{
			Destroy(gameObject); // usuniecie obiektu po starcie skryptu GameControl
			return;
		}
		
		created = true; // oznaczeni utworzonego obiektu
		DontDestroyOnLoad(gameObject); // nie ginie obiekt po zmianie sceny
		
		// Found only if GameControl's object already exists when this Awake runs; otherwise login
		// never sends stored records.
		GameObject contObj = GameObject.FindWithTag("GameControl"); // szukanie GameControl
		
		if(contObj != null) // jeżeli istnieje
		{
			gameControl = contObj.GetComponent<GameControl>(); // pobranie skryptu
		}
		
		PlayGamesPlatform.Activate(); // uzyskanie dostępu Google Play Games'a
	}
	
	void Start()
	{	
		UserLogin(true); // logowanie użytkownika do Google Play Games
	}

	/// <summary>
	/// Authentication completes in a callback, so the returned value is the result of an earlier
	/// login, not this one; the first call usually returns false.
	/// </summary>
	public bool UserLogin(bool update = false) // logowanie użytkownika - podpinanie do usługi GP
	{
		Social.localUser.Authenticate((bool success) => // podpinanie do usługi GP i zwracanie danych
		{
			if(success) // jezeli udało się zalogować
			{
				// After login the current age group's records are resent, so results earned
				// offline reach the leaderboards.
				if(update && gameControl != null) // jezeli przy logowaniu wysłać dane oraz istnieje GameControl
				{
					SetBestScore(gameControl.topScore, gameControl.ageRange); // wysyłanie najlepszego wyniku
					SetBestDistance(gameControl.topDistance, gameControl.ageRange); // wysyłanie najdłuższej odległości
					SetBestGold(gameControl.topGold, gameControl.ageRange); // wysyłanie najwięcej zdobytych monet
					SetMissionsLevel(gameControl.missionsLevel, gameControl.ageRange); // wysyłanie poziomu misji
				}

				Login(true); // ustawienie logowania na true - udało się zalogować
			}
			else
			{
				Login(false); // ustawienie logowania na false - nie udało się zalogować
			}
		});

		return login; // zwrócenie informacji o logowaniu
	}

	void Login(bool value)
	{
		login = value; // ustawnienie true - udało się zalogować, false - nie udało się zalogować
	}

	/// <summary>
	/// ageRange outside 1-3 sends nothing.
	/// </summary>
	public void SetBestScore(long score, int ageRange) // funkcja do wysyłania najlepszego wyniku w zależności od grupy wiekowej
	{
		switch(ageRange)
		{
			case 1:
				Social.ReportScore(score, gpBestScore_1, (bool success) => {}); // wysyłanie najlepszego wyniku w grupie 5-7 lat
			break;
			case 2:
				Social.ReportScore(score, gpBestScore_2, (bool success) => {}); // wysyłanie najlepszego wyniku w grupie 9-10 lat
			break;
			case 3:
				Social.ReportScore(score, gpBestScore_3, (bool success) => {}); // wysyłanie najlepszego wyniku w grupie 11-13 lat
			break;
		}
	}
	
	public void SetBestDistance(long distance, int ageRange) // funkcja do wysyłania najdłuższej odległości w zależności od grupy wiekowej
	{
		switch(ageRange)
		{
			case 1:
				Social.ReportScore(distance, gpBestDistance_1, (bool success) => {}); // wysyłanie najdłuższej odległości w grupie 5-7 lat
			break;
			case 2:
				Social.ReportScore(distance, gpBestDistance_2, (bool success) => {}); // wysyłanie najdłuższej odległości w grupie 9-10 lat
			break;
			case 3:
				Social.ReportScore(distance, gpBestDistance_3, (bool success) => {}); // wysyłanie najdłuższej odległości w grupie 11-13 lat
			break;
		}

		// Every distance achievement whose threshold is reached is reported at 100%, including
		// ones already unlocked; order of the array does not matter.
		for(int i = 0; i < gpAchDistance.Length; i++) // przejście przez wszystkie osiągnięcia odległości
		{
			if(gpAchDistance[i].number <= distance) // jezeli pobrana odległość większa lub równa niż ta z osiągnięcia
			{
				Social.ReportProgress(gpAchDistance[i].ID, 100.0, (bool success) => {}); // wysyłanie osiągnięcia odległości
			}
		}
	}

	public void SetBestGold(int gold, int ageRange) // funkcja do wysyłania największej ilości zdobytych monet w zależności od grupy wiekowej
	{
		switch(ageRange)
		{
			case 1:
				Social.ReportScore(gold, gpBestGold_1, (bool success) => {}); // wysyłanie największej ilości zdobytych monet w grupie 5-7 lat
			break;
			case 2:
				Social.ReportScore(gold, gpBestGold_2, (bool success) => {}); // wysyłanie największej ilości zdobytych monet w grupie 9-10 lat
			break;
			case 3:
				Social.ReportScore(gold, gpBestGold_3, (bool success) => {}); // wysyłanie największej ilości zdobytych monet w grupie 11-13 lat
			break;
		}
	}

	/// <summary>
	/// ageRange is not used; mission achievements are shared across age groups.
	/// </summary>
	public void SetMissionsLevel(int level, int ageRange) // funkcja do wysyłania poziomów misji w zależności od grupy wiekowej
	{
		for(int i = 0; i < gpAchMissions.Length; i++) // przejście przez wszystkie osiągnięcia poziomów misji
		{
			if(gpAchMissions[i].number <= level) // jeżeli poziom misji pobrany większy lub równy niż dla osiągnięcia
			{
				Social.ReportProgress(gpAchMissions[i].ID, 100.0, (bool success) => {}); // wysłanie poziomu misji
			}
		}
	}

	/// <summary>
	/// Shows the UI only if an earlier login succeeded, since UserLogin returns before its callback
	/// runs.
	/// </summary>
	public void DisBestScore() // pokazanie rankingu najlepszych wyników
	{
		if(UserLogin(true)) // jezeli udało się zalogować
		{
			PlayGamesPlatform.Instance.ShowLeaderboardUI(); // pokazanie rankingu najlepszych wyników
		}
	}

	public void DisAchievements() // pokazanie osiągniec
	{
		if(UserLogin(true)) // jezeli udało się zalogować
		{
			Social.ShowAchievementsUI (); // pokazanie osiągnięć
		}
	}
}
