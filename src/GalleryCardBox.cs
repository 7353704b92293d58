/*
 * Holds the popup's photo and two text slots, which BtnGalleryCard fills right after spawning it.
 */
using UnityEngine;

public class GalleryCardBox : MonoBehaviour {

    public GUITexture boxPhoto;
    public GUIText boxName;
    public GUIText boxText;

	void Awake()
    {
		
	}
}
