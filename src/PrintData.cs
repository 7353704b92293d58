using UnityEngine;

/// <summary>
/// Writes chosen GameControl values into this GUIText, each followed by a space and the localized
/// suffix.
/// </summary>
public class PrintData : MonoBehaviour
{

	[System.Serializable]
	public struct version // informacje o tekście
	{
		public string language; // nazwa języka
		public string text; // tekst
	}


	public bool missionsLevel; // czy wyświetlać poziom misji grupy
	public bool topScore; // czy wyświetlać najlepszy wynik ze wszystkich gier
	public bool topDistance; // czy wyświetlać najdłuższy dystans ze wszystkich gier
	public bool topGold; // czy wyświetlać najwięcej zdobytych punktów ze wszystkich gier
	public bool lastScore; // czy wyświetlać wynik ostatniej gry
	public bool lastDistance; // czy wyświetlać długość ostatniej gry
	public bool lastGold; // czy wyświetlać ilość zdobytych punktów ostatniej gry
	public bool allGold; // czy wyświetlać monety gracza

	public version[] langAddText; // tablica tekstu dodawanego do tekstu

	GameControl gameControl; // pobranie wykorzystywanych skryptów

	public string addText = string.Empty; // tekst dodawany do wyświetlanego

	void Start()
	{
		GameObject contObj = GameObject.FindWithTag("GameControl"); // szukanie GameControl
		
		if(contObj != null) // jeżeli istnieje
		{
			gameControl = contObj.GetComponent<GameControl>(); // pobranie skryptu
			
			for(int i = 0; i < langAddText.Length; i++) // przeszukiwanie tablicy w poszukiwaniu wybranego języka
			{
				if(langAddText[i].language == gameControl.language) // jeżeli wybrany język to ustawienie tekstu na element
				{
					addText = langAddText[i].text; // ustawienie
					break; // przerwanie szukania
				}
			}
		}

		// false keeps the authored text as a prefix on the first fill.
		loadData(false); // wczytanie danych na start
	}

	/// <summary>
	/// With clear true the text is emptied first, so repeated calls do not keep appending. Enabled
	/// values are added in fixed order, all sharing the same suffix.
	/// </summary>
	public void loadData(bool clear = true) // funkcja wczytująca dane
	{
		if(gameControl != null) // jeżeli istnieje GameControl
		{
			if(clear) // jezeli czyszczenie elementu
			{
				guiText.text = string.Empty; // czyszczenie elementu tekstowego
			}

			if(missionsLevel) // jezeli wyświetlanie poziomu misji grupy
			{
				guiText.text += gameControl.missionsLevel + " " + addText; // wyświetlenie poziomu
			}
			if(topScore) // jeżeli wyświetlanie najlepszego wyniku
			{
				guiText.text += gameControl.topScore + " " + addText; // wyświetlenie wyniku
			}
			if(topDistance) // jezeli wyświetlanie najdłuższego dystansu
			{
				guiText.text += gameControl.topDistance + " " + addText; // wyświetlenie dystansu
			}
			if(topGold) // jezeli wyświetlanie najwięcej zdobytej ilości monet
			{
				guiText.text += gameControl.topGold + " " + addText; // wyświetlenie zdobytej ilości monet
			}
			if(lastScore) // jezeli wyświetlanie ostatniego wyniku
			{
				guiText.text += gameControl.lastScore + " " + addText; // wyświetlenie ostatniego wyniku
			}
			if(lastDistance) // jezeli wyświetlanie ostatniego dystansu
			{
				guiText.text += gameControl.lastDistance + " " + addText; // wyświetlenie ostatniego dystansu
			}
			if(lastGold) // jezeli wyświetlanie ilości zdobytych monet podczas ostatniej gry
			{
				guiText.text += gameControl.lastGold + " " + addText; // wyświetlenie ilości zdobytych monet
			}
			if(allGold) // jezeli wyświetlanie monet gracza
			{
				guiText.text += gameControl.allGold + " " + addText; // wyświetlenie ilości monet
			}
		}
	}
}
