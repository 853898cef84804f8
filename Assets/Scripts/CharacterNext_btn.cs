/*
 * Right-arrow control for the character strip. Start aligns UI_mover with the marker for the saved
 * "CharInt" (1 by default). Each press moves the strip 19.2 units left until it comes within half
 * a slot of the seventh marker. The limit is MenuPosSeven, so the strip stops there even though
 * markers up to fifteen exist.
 */
using UnityEngine;

public class CharacterNext_btn : MonoBehaviour
{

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
		int NewChar;
        
		// Use this for initialization
		void Start ()
		{
				if (PlayerPrefs.HasKey ("CharInt")) {
						characterNumber = PlayerPrefs.GetInt ("CharInt");
				} else {
						characterNumber = 1;
				}
		
				// Values outside 1 to 15 match no branch, and ThePos must be set for the next
				// line.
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
	
		void OnMouseEnter ()
		{
				transform.localScale = transform.localScale + new Vector3 (0.1f, 0.1f, 0.1f);			
		}
	
		void OnMouseExit ()
		{
				transform.localScale = transform.localScale + new Vector3 (-0.1f, -0.1f, -0.1f);			
		}
	
	
		// Update is called once per frame
		void Update ()
		{
		
		
		}
	
		void OnMouseDown ()
		{
				// The incremented number is kept only in this field and never saved, so the stored
				// selection stays the same while the strip moves.
				characterNumber = PlayerPrefs.GetInt ("CharInt");
				// Example: with MenuPosSeven at x -115.2, a strip at -96 passes the test (-96 >
				// -105.6) and moves to -115.2. There the test fails, so the strip stops. The
				// half-slot margin absorbs float drift from repeated steps.
				if (UI_mover.transform.position.x > MenuPosSeven.position.x + 19.2f / 2) {
						characterNumber = characterNumber + 1;
						UI_mover.transform.position = UI_mover.transform.position + new Vector3 (-19.2f, 0, 0);
				}
		}
}
