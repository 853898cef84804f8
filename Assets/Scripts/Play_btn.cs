/*
 * Grows by 0.05 per axis while hovered, shrinks back on exit, and loads the Levels scene on
 * release.
 */
using UnityEngine;

public class Play_btn : MonoBehaviour {

		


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
	
			Application.LoadLevel("Levels");
	}

}
