using UnityEngine;

public class DeletePrefs : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		// Clears every saved pref, including Balance, LeanPower, Roost and CharInt.
		PlayerPrefs.DeleteAll();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
