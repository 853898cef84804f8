/*
 * Start copies the sorting layer name and order set in the inspector onto this object's particle
 * renderer.
 */
using UnityEngine;

public class SetParticleSortingLayer : MonoBehaviour {

    public string sortingLayerName;
    public int OrderInLayer;
	// Use this for initialization
	void Start () {
        particleSystem.renderer.sortingLayerName = sortingLayerName;
        particleSystem.renderer.sortingOrder = OrderInLayer;
	}
}
