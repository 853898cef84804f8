/*
 * Left-arrow control for a horizontal strip of character slots. In Start it moves UI_mover to the
 * marker for the saved "CharInt" (1 by default). Each press then shifts the strip 19.2 units right
 * until it lies within half a slot of the first marker. CharacterNext_btn moves the strip the
 * other way by the same step.
 */
using UnityEngine;

public class CharacterBack_btn : MonoBehaviour {
	
	public GameObject UI_mover;
	public Transform MenuPosOne;
	public Transform MenuPosTwo;
	public Transform MenuPosThree;
	public Transform MenuPosFour;
	public Transform MenuPosFive;
	public Transform MenuPosSix;
    public Transform MenuPosSeven;
	public Transform MenuPosEight;
	public Transform MenuPosNine;
	public Transform MenuPosTen;
	public Transform MenuPosEleven;
	public Transform MenuPosTwelve;
	public Transform MenuPosThirteen;
	public Transform MenuPosFourteen;
	public Transform MenuPosFifteen;
	
	Transform ThePos;
	Transform NewPos;
	public int characterNumber;
	public float TheTimeToBeat;
	public string TheLevel;
	
	bool Harvard;
	float HarvardTime;
	float HarvardTimeToBeat;
	
	bool TheFenmenix;
	float TheFenmenixTime;
	float TheFenmenixTimeToBeat;
	
	bool Jones;
	float JonesTime;
	float JonesTimeToBeat;
	
	bool Higgins;
	float HigginsTime;
	float HigginsTimeToBeat;
	
	bool TheFenmenixTT;
	float TheFenmenixTTTime;
	float TheFenmenixTTTimeToBeat;
	
	int NewChar;
	
	public bool Previous;
	

	// Use this for initialization
	void Start () {
		// Without a stored choice, the strip starts at the first slot.
		if (PlayerPrefs.HasKey("CharInt")) {
			characterNumber = PlayerPrefs.GetInt("CharInt");
			} else {
				characterNumber = 1;
			}
		
		// Only values 1 to 15 pick a marker, so CharInt must be in that range for ThePos to be set
		// before it is read below.
		if (characterNumber == 1) {
			ThePos = MenuPosOne;
		} else if (characterNumber == 2) {
			ThePos = MenuPosTwo;
		} else if (characterNumber == 3) {
			ThePos = MenuPosThree;	
		} else if (characterNumber == 4) {
			ThePos = MenuPosFour;	
		} else if (characterNumber == 5) {
			ThePos = MenuPosFive;	
		} else if (characterNumber == 6) {
			ThePos = MenuPosSix;	
		} else if (characterNumber == 7) {
			ThePos = MenuPosSeven;	
		} else if (characterNumber == 8) {
			ThePos = MenuPosEight;	
		} else if (characterNumber == 9) {
			ThePos = MenuPosNine;	
		} else if (characterNumber == 10) {
			ThePos = MenuPosTen;	
		} else if (characterNumber == 11) {
			ThePos = MenuPosEleven;	
		} else if (characterNumber == 12) {
			ThePos = MenuPosTwelve;	
		} else if (characterNumber == 13) {
			ThePos = MenuPosThirteen;	
		} else if (characterNumber == 14) {
			ThePos = MenuPosFourteen;	
		} else if (characterNumber == 15) {
			ThePos = MenuPosFifteen;	
		}
		UI_mover.transform.position = ThePos.position;
		}
	
	void OnMouseEnter() {
		transform.localScale = transform.localScale + new Vector3(0.1f, 0.1f, 0.1f);			
	}
	
	void OnMouseExit() {
		transform.localScale = transform.localScale + new Vector3(-0.1f, -0.1f, -0.1f);			
	}
	
	
	// Update is called once per frame
	void Update () {
		
		
	}
	
	void OnMouseDown(){
		// GetInt returns 0 when the key is missing. The decremented number stays in this field
		// only and is never written back, so paging moves the strip but leaves the stored
		// selection unchanged.
		characterNumber = PlayerPrefs.GetInt("CharInt");
		// Stops at the first slot; within half a slot counts as there, so float drift in the steps
		// cannot carry the strip past it.
		if (UI_mover.transform.position.x < MenuPosOne.position.x - 19.2f / 2) {
			characterNumber = characterNumber - 1;
			// Worked example: with MenuPosOne at x 0, a strip at -38.4 moves to -19.2 and then to
			// 0. At 0 the test (x < -9.6) fails, so the strip stops.
			UI_mover.transform.position = UI_mover.transform.position + new Vector3(19.2f,0,0);
		}
}
}
