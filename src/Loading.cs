using UnityEngine;

/// <summary>
/// Scene shown between levels; after delayLoad seconds it loads the scene stored in
/// GameControl.loadScene.
/// </summary>
public class Loading : MonoBehaviour
{
	public int delayLoad; // czas załadowania sceny
	public GameObject screenMobile; // plansza do niszczenia w zależności czy mobile czy inna platforma
	public GameObject screenOther; // plansza do niszczenia w zależności czy mobile czy inna platforma

	GameControl gameControl; // pobranie wykorzystywanych skryptów

	void Start()
	{
		GameObject contObj = GameObject.FindWithTag("GameControl"); // szukanie GameControl
		
		if(contObj != null) // jeżeli istnieje
		{
			gameControl = contObj.GetComponent<GameControl>(); // pobranie skryptu
			
			// Without GameControl no load is scheduled and the loading screen stays.
			Invoke("LoadingScene", delayLoad); // wywołanie funkcji zmiany sceny po czasie
		}
		
		Destroy(screenOther); // zniszczenie niepotrzebnych elementów
	}

	void LoadingScene()
	{
		// Reading loadScene clears it, so this must be the only read.
		Application.LoadLevel(gameControl.loadScene); // załadowanie sceny
	}
}
