/*
 * Positions the UI_mover panel among fifteen menu anchors and lets clicks slide it back toward
 * MenuPosOne. Each click moves it one 19.2-unit step and decrements characterNumber. Hovering
 * grows the button by 0.1 per axis, and leaving shrinks it back.
 */
using UnityEngine;

/// <summary>
/// Places UI_mover at a menu position chosen by characterNumber. Each click then steps it 19.2
/// units right until it reaches MenuPosOne.
/// </summary>
public class SchoolBack_btn : MonoBehaviour {


	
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

		
		private Transform ThePos;
		private Transform NewPos;

		public int characterNumber;

		public float TheTimeToBeat;
		public string TheLevel;
		
		private bool Harvard;
		private float HarvardTime;
		private float HarvardTimeToBeat;
		
		private bool TheFenmenix;
		private float TheFenmenixTime;
		private float TheFenmenixTimeToBeat;
		
		private bool Jones;
		private float JonesTime;
		private float JonesTimeToBeat;
		
		private bool Higgins;
		private float HigginsTime;
		private float HigginsTimeToBeat;
		
		private bool TheFenmenixTT;
		private float TheFenmenixTTTime;
		private float TheFenmenixTTTimeToBeat;
		
 
		private int NewChar;
		public bool Previous;
		
		
		
		
	
	// Use this for initialization
	void Start () {

		 

	// Forced to 1 before the chain below, so the inspector value is overwritten and Start always
	// places UI_mover on MenuPosOne.
	characterNumber = 1;
	
	if(characterNumber == 1)
{
	ThePos = MenuPosOne;
}

else if(characterNumber == 2)
{
	ThePos = MenuPosTwo;
	}
	
	else if(characterNumber == 3)
{
	ThePos = MenuPosThree;
}

else if(characterNumber == 4)
{
	ThePos = MenuPosFour;
}

else if(characterNumber == 5)
{
	ThePos = MenuPosFive;
}

else if(characterNumber == 6)
{
	ThePos = MenuPosSix;
}
else if(characterNumber == 7)
{
	ThePos = MenuPosSeven;
}

else if(characterNumber == 8)
{
	ThePos = MenuPosEight;
}

else if(characterNumber == 9)
{
	ThePos = MenuPosNine;
}

else if(characterNumber == 10)
{
	ThePos = MenuPosTen;
}

else if(characterNumber == 11)
{
	ThePos = MenuPosEleven;
}

else if(characterNumber == 12)
{
	ThePos = MenuPosTwelve;
}

else if(characterNumber == 13)
{
	ThePos = MenuPosThirteen;
}

else if(characterNumber == 14)
{
	ThePos = MenuPosFourteen;
}

else if(characterNumber == 15)
{
	ThePos = MenuPosFifteen;
}










// Only the anchor's position at this moment is copied; later moves of the anchor don't carry the
// mover.
UI_mover.transform.position = ThePos.position;	
	
	
	
	
	}
	
	void OnMouseEnter () {
	
			transform.localScale += new Vector3(0.1f, 0.1f, 0.1f);
		
		
	}

	void OnMouseExit () {

			transform.localScale += new Vector3(-0.1f, -0.1f, -0.1f);
	}
	
	void Update () {
	
		
		
		
	}
	
	void OnMouseDown () {

		// Steps only while the mover sits more than half a step (9.6) left of MenuPosOne, so it
		// stops on the anchor instead of overshooting. For example, with the anchor at x 0, a
		// mover at -19.2 passes (-19.2 < -9.6) and moves to 0. After that, 0 < -9.6 fails and
		// clicks do nothing.
		if(UI_mover.transform.position.x < MenuPosOne.position.x - 19.2f / 2)
		{
			// Decrements once per step; nothing here keeps it at or above 1.
			characterNumber = characterNumber-1;
			
			UI_mover.transform.position  = UI_mover.transform.position + new Vector3(19.2f,0,0);
		}
	}
	
}
