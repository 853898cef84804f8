/*
 * Button that stores "Accel" under "LeanStyle" when pressed and shows theActive while that
 * preference is "Accel". Update re-reads the preference each frame, so a different stored style
 * switches it back to theInactive. With no key stored, LeanStyle stays null and the button shows
 * inactive.
 */
using UnityEngine;

public class Lean2Accel_btn : MonoBehaviour {
	
	public Sprite theActive;
	public Sprite theInactive;
	
	string LeanStyle;
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.HasKey("LeanStyle")) {
            LeanStyle = PlayerPrefs.GetString("LeanStyle");
        } 
		if (LeanStyle == "Accel") {
			gameObject.GetComponent<SpriteRenderer>().sprite = theActive;
		} else {
			gameObject.GetComponent<SpriteRenderer>().sprite = theInactive;
		}	
	}
	
	void OnMouseEnter() {
		transform.localScale = transform.localScale + new Vector3(0.05f, 0.05f, 0.05f);			
	}
		
	void OnMouseExit() {
		transform.localScale = transform.localScale + new Vector3(-0.05f, -0.05f, -0.05f);			
	}
	
	void OnMouseDown() {
		PlayerPrefs.SetString("LeanStyle", "Accel");
		gameObject.GetComponent<SpriteRenderer>().sprite = theActive;
	}
	
}
