/*
 * Button that loads the "Bikes" scene on mouse release. It grows by 0.05 per axis while hovered
 * and shrinks back on exit.
 */
using UnityEngine;

public class Bikes_btn : MonoBehaviour {
		// Use this for initialization
		void Start ()
		{
		}
		
		void OnMouseEnter() {
			transform.localScale = transform.localScale + new Vector3(0.05f, 0.05f, 0.05f);			
		}
		
		void OnMouseExit() {
			transform.localScale = transform.localScale + new Vector3(-0.05f, -0.05f, -0.05f);			
		}
		
		void OnMouseUp() {
			Application.LoadLevel("Bikes");
		}
}
