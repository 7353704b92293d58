using UnityEngine;

/// <summary>
/// GUIText showing stored text plus a number and suffix; with a parent set it copies the parent's
/// text and follows it each frame.
/// </summary>
public class TextCounter : MonoBehaviour
{
	public int number; // pobrana ilość
	public string textEnd; // tekst na końcu

	public GUIText parent; // text rodzicielski
	public float position_x; // przesunięcie w prawo - lewo
	public float position_y; // przesunięcie w górę - dół

	string text; // tekst

	void Awake()
	{
		// Keeps the authored text as the base so Number can rebuild it without stacking numbers.
		text = guiText.text; // pobranie tekstu

		// A negative number means no number is appended at start.
		if(number > -1)
		{
			guiText.text += number + textEnd; // dodanie punktów na koniec i włożenie do textu
		}
	}
	
	void Update()
	{
		if(parent != null) // jezeli obiekt rodzicielski istnieje
		{
			guiText.text = parent.text; // skopiowanie tekstu z obiektu rodzicielskiego
			
			Vector3 parentPosition = parent.transform.position; // pobranie pozycji obiektu rodzicielskiego tekstowego
			// z is moved 1 back from the parent, placing this text behind the parent's.
			parentPosition = new Vector3(parentPosition.x + position_x, parentPosition.y + position_y, parentPosition.z - 1.0f);

			transform.position = parentPosition; // przesunięcie tekstu domyślnego do tekstu obiektu rodzicielskiego
		}
	}

	public void Number(int num)
	{
		number = num; // pobranie liczby
		guiText.text = text + number + textEnd; // dodanie liczby do tekstu
	}
	
	public void Position(Vector3 pos)
	{
		// z is forced to 0 here, unlike the parent-follow path.
		Vector3 newPosition = new Vector3(pos.x + position_x, pos.y + position_y, 0.0f); // pozycja z uwzględnieniem przesunięc

		transform.position = newPosition; // ustawnienie nowej pozycji
	}
	
	/// <summary>
	/// number is the alpha from 0 (clear) to 1 (opaque).
	/// </summary>
	public void opacity(float number)
	{
		Color alpha = guiText.color; // pobranie koloru
		
		alpha.a = number; // ustawienie przezroczystości
		
		guiText.color = alpha; // zmiana koloru
	}
}
