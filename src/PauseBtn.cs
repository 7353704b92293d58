using UnityEngine;

/// <summary>
/// Touch button that sets GameControl.btnPause to this button's pause value; the game reads that
/// flag elsewhere.
/// </summary>
public class PauseBtn : MonoBehaviour
{
	public bool pause; // jaki przycisk

	GameControl gameControl; // pobranie wykorzystywanych skryptów

	void Start()
	{
		GameObject contObj = GameObject.FindWithTag("GameControl"); // szukanie GameControl
		
		if(contObj != null) // jeżeli istnieje
		{
			gameControl = contObj.GetComponent<GameControl>(); // pobranie skryptu
		}
	}
	
	void Update()
	{
		for(int i = 0; i < Input.touchCount; i++) // pętla na wszystkie dotyki
		{
			if(guiTexture.HitTest(Input.GetTouch(i).position)) // jeżeli putknięto w obiekt
			{
				// Only the first frame of a touch counts, so holding the finger does not
				// retrigger.
				if(Input.GetTouch(i).phase == TouchPhase.Began) // jeżeli rozpoczęty dotyk
				{
					Enter(); // obsługa naciśnięcia przycisku
				}
			}
		}
	}

	/// <summary>
	/// Assumes GameControl was found in Start; otherwise this throws.
	/// </summary>
	void Enter()
	{
		if(pause) // jezeli zawieszona gra
		{
			gameControl.btnPause = true; // przycisk zawieszania gry ON
		}
		else // a gdy nie jest zawieszona gra
		{
			gameControl.btnPause = false; // przycisk zawieszania gry OFF
		}
	}
}
