/*
 * Rescales a GUI element once at Start, treating the sizes set in the inspector as percentages of
 * the screen.
 */
using UnityEngine;

public class GUIPixToPer : MonoBehaviour {

    public bool texture; // ustawienie przeskalowania tekstur
    public bool text; // ustawienie przeskalowania czionki

	void Start () 
	{

        if (texture)
        {
            // Example: on a 1280x720 screen, a width of 10 becomes 128 pixels and a height of 5
            // becomes 36.
            float x = Screen.width / 100f;
            float wc = guiTexture.pixelInset.width * x; //nadanie szerokości

            x = Screen.height / 100f;
            float hc = guiTexture.pixelInset.height * x; //wysokość

            // A zero height keeps the texture's aspect ratio, derived from the computed width.
            if (guiTexture.pixelInset.height == 0)
                hc = (wc / guiTexture.texture.width) * guiTexture.texture.height;

            guiTexture.pixelInset = new Rect(0, 0, wc, hc); 
        }

        if(text)
        {
            float y = Screen.height / 100f;
            // The factor is truncated to an int, so a 1080-pixel screen gives 10 and the font size
            // is multiplied by ten.
            guiText.fontSize = guiText.fontSize * (int)y;
        } 		
	}
}
