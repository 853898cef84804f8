/*
 * Button that loads the scene name stored under "backToTrack", or a fixed scene when none is
 * stored. It grows by 0.05 per axis while hovered and shrinks back on exit.
 */
using UnityEngine;

public class BackToTrack_btn : MonoBehaviour {
		
		string backToTrack;
		
		void Start (){
			if (PlayerPrefs.HasKey("backToTrack")) {
            backToTrack = PlayerPrefs.GetString("backToTrack");
        } else {
            backToTrack = "Sc_001_01";
        }
		}

		void OnMouseEnter() {
			transform.localScale = transform.localScale + new Vector3(0.05f, 0.05f, 0.05f);			
		}
		
		void OnMouseExit() {
			transform.localScale = transform.localScale + new Vector3(-0.05f, -0.05f, -0.05f);			
		}
	
		void OnMouseDown() {
		Application.LoadLevel(backToTrack);
			
		}
}
