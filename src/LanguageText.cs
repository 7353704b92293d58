using UnityEngine;

/// <summary>
/// Sets this object's GUIText to the entry matching the selected language; with no match or no
/// GameControl the text is left as authored.
/// </summary>
public class LanguageText : MonoBehaviour
{
	[System.Serializable]
	public struct version // informacje o tekście
	{
		public string language; // nazwa języka
		public string text; // tekst
	}

	public version[] versionTab; // tablica tekstów
	
	GameControl gameControl; // pobranie wykorzystywanych skryptów

	void Start()
	{
		GameObject contObj = GameObject.FindWithTag("GameControl"); // szukanie GameControl
		
		if(contObj != null) // jeżeli istnieje
		{
			gameControl = contObj.GetComponent<GameControl>(); // pobranie skryptu

			for(int i = 0; i < versionTab.Length; i++) // przeszukiwanie tablicy w poszukiwaniu wybranego języka
			{
				if(versionTab[i].language == gameControl.language) // jeżeli wybrany język to ustawienie tekstu na element
				{
					guiText.text = versionTab[i].text; // ustawienie
					break; // przerwanie szukania - wyjście z funkcji
				}
			}
		}
	}
}
