using UnityEngine;

public class SortingLayer : MonoBehaviour {

	public string sortingLayerName;
	public int OrderInLayer;

	// Use this for initialization
	void Start () 
	{
		// Runs once at Start, so later edits to these fields are not applied. The layer name must
		// match a sorting layer defined in the project.
		renderer.sortingLayerName = sortingLayerName;
		renderer.sortingOrder = OrderInLayer;
	}
  
	// Update is called once per frame
	void Update () {

	}
}
