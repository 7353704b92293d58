using UnityEngine;

/// <summary>
/// Counts frames over roughly one second of unscaled-by-pause deltaTime; e.g. 60 updates in 1 s
/// shows 60. With timeScale 0 the time never runs down.
/// </summary>
public class ShowFPS : MonoBehaviour
{
	int counter = 0; // licznik
	float time = 1; // czas

	void Update ()
	{
		time -= Time.deltaTime; // odliczanie czasu w sekundach
		counter++; // dodanie do licznika

		if(time <= 0) // jeżeli czas upłynął to wyświetlenie licznika i ustawienie czasu
		{
			guiText.text = counter.ToString(); // wyświetlenie licznika
			// Resets to a full second; leftover overshoot below zero is dropped.
			time = 1; // ustawienie czasu
			counter = 0; // czyszczenie licznika
		}
	}
}
