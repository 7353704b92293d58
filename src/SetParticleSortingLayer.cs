/*
 * At start, puts this particle system's renderer on the given sorting layer and order.
 */
using UnityEngine;

public class SetParticleSortingLayer : MonoBehaviour {

	public string sortingLayerName;
	public int sortingLayerOrder;

	void Start () {
		
		particleSystem.renderer.sortingLayerName = sortingLayerName;
		particleSystem.renderer.sortingOrder = sortingLayerOrder;
	}
}
