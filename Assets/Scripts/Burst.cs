/*
 * Moves this object to one of five marker transforms, chosen by the stored "PowerLevel" preference
 * (3 by default). This happens in Awake, so the position is set before any Start runs.
 */
using UnityEngine;

public class Burst : MonoBehaviour {
	
	public Transform levelOne;
	public Transform levelTwo;
	public Transform levelThree;
	public Transform levelFour;
	public Transform levelFive;
	
	int TheLevel;
	
	// Use this for initialization
	void Awake () {
		if (PlayerPrefs.HasKey("PowerLevel")) {
			TheLevel = PlayerPrefs.GetInt("PowerLevel");
		} else {
			TheLevel = 3;
		}
		Debug.Log(TheLevel);
		// A stored value outside 1 to 5 matches no branch and leaves the object where it was
		// placed.
		if (TheLevel == 1){
			transform.position = levelOne.position;
		} else if (TheLevel == 2){
			transform.position = levelTwo.position;
		} else if (TheLevel == 3){
			transform.position = levelThree.position;
		} else if (TheLevel == 4){
			transform.position = levelFour.position;
		} else if (TheLevel == 5){
			transform.position = levelFive.position;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
