/*
 * Shows this GUITexture only on Android or iPhone. It hides the texture once the FinishLine
 * Trigger reports finished or Pause_btn reports a pause. It also hides the texture when the stored
 * lean style is "Accel" and Leaner is checked.
 */
using UnityEngine;

public class HideOnFinish : MonoBehaviour {
	
	Trigger TheTrigger;
	Pause_btn PauseScript;
	
	public bool Leaner;
	bool Accel;
	
	// Use this for initialization
	void Start () {
		enabled = true;
		TheTrigger = GameObject.Find("FinishLine").GetComponent<Trigger>();
		PauseScript = GameObject.Find("Pause_btn").GetComponent<Pause_btn>();
		
		if (PlayerPrefs.HasKey("LeanStyle")) {
			if (PlayerPrefs.GetString("LeanStyle") == "Accel") {
				Accel = true;
			} else {
				Accel = false;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (Application.platform == RuntimePlatform.Android 
			||
			Application.platform == RuntimePlatform.IPhonePlayer
			){
			if (TheTrigger.finished || PauseScript.PauseOn) {
				guiTexture.enabled = false;
			} else if (!Accel || !Leaner) {
				guiTexture.enabled = true;
			} else if (Leaner) {
				guiTexture.enabled = false;
			}
		} else {
			guiTexture.enabled = false;
		}
	}
}
