using UnityEngine;

/// <summary>
/// Shows this hint until the player first accelerates, then hides it for good.
/// </summary>
public class GUI_Hider : MonoBehaviour {
	
	Gas_btn GasScript;
	
	bool started;

	// Use this for initialization
	void Start () {
		// Needs an object named "UI_Gas_btn" with a Gas_btn component in the scene.
		GasScript = GameObject.Find("UI_Gas_btn").GetComponent<Gas_btn>();
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetAxisRaw ("Horizontal") > 0.01f || (GasScript.GasOn)) {
			started = true;
		}
		
		if (started) {
			// Once inactive, this object no longer gets Update calls, so it stays hidden.
			gameObject.SetActive(false);
		} else {
			gameObject.SetActive(true);
		}	
	}
}
