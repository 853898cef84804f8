/*
 * Advances to the next scene by build index on touch or click, except at track 9 of levels 2 to 6,
 * where moving on is gated. Start reads the current track, level and next purchase key from the
 * InSceneLevelSet object. It also checks PlayerPrefs for a purchase. Level 6 track 9 always
 * returns to Main_Screen.
 */
using UnityEngine;

public class NextTrack_btn : TouchLogicV2 {

	private int ThisLevel;
	
	private string NextIAPSet;
	private int CurrentTrack;
	private int CurrentLevel;
	private bool Bought;
	
	// Use this for initialization
	void Start () {

					ThisLevel = Application.loadedLevel;

			CurrentTrack = GameObject.Find("InSceneLevelSet").GetComponent<InSceneLevelSet>().CurrentTrack;
			CurrentLevel = GameObject.Find("InSceneLevelSet").GetComponent<InSceneLevelSet>().CurrentLevel;
			NextIAPSet = GameObject.Find("InSceneLevelSet").GetComponent<InSceneLevelSet>().NextIAPSet;
			
			
		// Bought is true when either the next set's key or Bike_Track_All holds exactly the string
		// YES; any other stored value counts as not bought.
		if(PlayerPrefs.GetString(NextIAPSet) == "YES" || PlayerPrefs.GetString("Bike_Track_All") == "YES")
		{
			Bought = true;
		}





		else
		{
			Bought = false;
		}
		
		
		
	
	}

		void NextTrack ()
		{
		
					// For levels 2 to 5 at track 9, an unbought next set still continues when that
					// level's Unlock_ flag equals 1; otherwise the player goes to Main_Screen. For
					// example, level 3, track 9, not bought, with Unlock_Japatul 1, loads
					// ThisLevel + 1.
					if(CurrentLevel == 2 && CurrentTrack == 9)
		{
			if(Bought == false)
			{
				if(PlayerPrefs.GetInt("Unlock_Rocket")==1)
				{
		Application.LoadLevel (ThisLevel + 1);
		}
				else
				{
					
				Application.LoadLevel("Main_Screen");
				}
			}
			else
			{
				
		Application.LoadLevel (ThisLevel + 1);
			}
		}
		
		else if(CurrentLevel == 3 && CurrentTrack == 9)
		{
			if(Bought == false)
			{
				if(PlayerPrefs.GetInt("Unlock_Japatul")==1)
				{
		Application.LoadLevel (ThisLevel + 1);
		}
				else
				{
					
				Application.LoadLevel("Main_Screen");
				}
			}
			else
			{
				
		Application.LoadLevel (ThisLevel + 1);
			}
		}
			else if(CurrentLevel == 4 && CurrentTrack == 9)
		{
			if(Bought == false)
			{
				if(PlayerPrefs.GetInt("Unlock_Harbison")==1)
				{
		Application.LoadLevel (ThisLevel + 1);
		}
				else
				{
					
				Application.LoadLevel("Main_Screen");
				}
			}
			else
			{
				
		Application.LoadLevel (ThisLevel + 1);
			}
		}
			else if(CurrentLevel == 5 && CurrentTrack == 9)
		{
			if(Bought == false)
			{
				if(PlayerPrefs.GetInt("Unlock_Superstition")==1)
				{
		Application.LoadLevel (ThisLevel + 1);
		}
				else
				{
					
				Application.LoadLevel("Main_Screen");
				}
			}
			else
			{
				
		Application.LoadLevel (ThisLevel + 1);
			}
		}
		
		else if(CurrentLevel == 6 && CurrentTrack == 9)
		{
				Application.LoadLevel("Main_Screen");
			
		}
		
		else
		{
				// Any other level and track loads the next build index, so the scene order in the
				// build settings decides where this goes.
				Application.LoadLevel (ThisLevel + 1);
		}
		
		
				
		}

		public override void   OnTouchBegan ()
		{
			NextTrack();
		}
	
		void OnMouseDown ()
		{
				NextTrack ();
		}
}
