using UnityEngine;

/// <summary>
/// Like LanguageText, but swaps the GUITexture's texture; with no match the authored texture stays.
/// </summary>
public class LanguageTexture : MonoBehaviour
{
	[System.Serializable]
	public struct version // informacje o tekscturze
	{
		public string language; // nazwa języka
		public Texture texture; // tekstura
	}

	public version[] versionTab; // tablica tekstur
	
	GameControl gameControl; // pobranie wykorzystywanych skryptów

	void Start()
	{
		GameObject contObj = GameObject.FindWithTag("GameControl"); // szukanie GameControl
		
		if(contObj != null) // jeżeli istnieje
		{
			gameControl = contObj.GetComponent<GameControl>(); // pobranie skryptu
			
			for(int i = 0; i < versionTab.Length; i++) // przeszukiwanie tablicy w poszukiwaniu wybranego języka
			{
				if(versionTab[i].language == gameControl.language) // jeżeli wybrany język to ustawienie tekstury na element
				{
					guiTexture.texture = versionTab[i].texture; // ustawienie
					break; // przerwanie szukania - wyjście z funkcji
				}
			}
		}
	}
}
