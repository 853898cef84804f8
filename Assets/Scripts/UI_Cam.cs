using UnityEngine;

public class UI_Cam : MonoBehaviour {

	// Grab the main camera
	public Camera TheCam;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// This is copied every frame so the interface zoom tracks the main camera.
		camera.orthographicSize = TheCam.orthographicSize;	
	
	}
}
