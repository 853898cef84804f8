/*
 * Grows the button 0.05 per axis while hovered, shrinks it back on exit, and loads TheLevel on
 * release.
 */
using UnityEngine;

public class Level_btn : MonoBehaviour {

	public string TheLevel;

	// Use this for initialization
	void Start () {
	
	}
	
	void OnMouseEnter () {
	
			transform.localScale += new Vector3(0.05f, 0.05f, 0.05f);	
	}

	void OnMouseExit () {

			transform.localScale += new Vector3(-0.05f, -0.05f, -0.05f);
	}

	void OnMouseUp () {
	
			Application.LoadLevel(TheLevel);
	}

}
