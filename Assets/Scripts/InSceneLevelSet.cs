/*
 * Labels the current scene from the inspector-set CurrentLevel (1 to 6) and CurrentTrack. It shows
 * "track - level" in the GUI_LevelName text, keeps both names in TrackString and LevelString, and
 * saves CurrentLevel under "CurrentLevel". It also sets TheIAPSet and NextIAPSet to the purchase
 * keys tied to this level and the next one.
 */
using UnityEngine;

public class InSceneLevelSet : MonoBehaviour {
	
	public int CurrentLevel;
	public int CurrentTrack;
	public string TheIAPSet = string.Empty;
	public string NextIAPSet;
	public string TrackString;
	public string LevelString;
	
	// Use this for initialization
	void Start () {
		// Index 0 of every table is a filler entry, so CurrentLevel and CurrentTrack index the
		// tables directly starting from 1.
		string [] LevelNames = { 
			"Always Blank",
			"EL CAJON",
			"LAKESIDE",
			"ROCKET RIDGE",
			"JAPATUL",
			"HARBISON CANYON",
			"SUPERSTITION"
		};
		
		string [] SimpleNames = { 
			string.Empty, 
			"Wheelie Practice",
			"Jumping",
			"Whoops",
			"Dehesa","Avocado",
			"Granite Hills","Greenfield",
			"Pepper","Jamacha"
		};
		
		string [] NormalNames = { 
			string.Empty, 
			"Lakeview Terrace",
			"Saddle Ridge",
			"Home Track",
			"El Capitan","Riverford",
			"Gardena","Wildcat Canyon",
			"The Ditch","Rockview"
		};
		
		string [] TrickyNames = { 
			string.Empty, 
			"Rock Crest",
			"Single Oak",
			"Lemon Crest",
			"Lindo","Eucalyptus",
			"Manzinita","Carizo Gorge",
			"Los Coches","Winter Gardens"
		};
		
		string [] HardNames = { 
			string.Empty, 
			"Seventy-Eight",
			"Campo",
			"Scissors Crossing",
			"Lyons Valley","Jamul",
			"Ojos Rojos","Stage Coach",
			"Old Eighty","Split Mountain"
		};
		
		string [] ExtremeNames = { 
			string.Empty, 
			"Swallows",
			"Sloane Canyon",
			"La Posta",
			"Loveland","Tavern",
			"Spirit Trail","Pine Valley",
			"Descanso","Gutay"
		};
		
		string [] ImpossibleNames = { 
			string.Empty, 
			"Ocotillo Wells",
			"Mud Hills",
			"Four Palms",
			"Plaster City","Pumpkin Patch",
			"Shell Reef","Blowsand",
			"Clay Flats","Barrel Springs"
		};
		
		// CurrentLevel must be 1 to 6. Any other value leaves this empty array in place, and
		// indexing it below throws IndexOutOfRangeException.
		string [] TheTrackNames = new string[0];
		
		if (CurrentLevel == 1){
			TheIAPSet = "Track_Ex_00";
			NextIAPSet = "Track_Ex_00";
			TheTrackNames = SimpleNames;
		}
		
		if (CurrentLevel == 2){
			TheIAPSet = "Track_Ex_00";
			NextIAPSet = "Track_Ex_01";
			TheTrackNames = NormalNames;
		}
		
		if (CurrentLevel == 3){
			TheIAPSet = "Track_Ex_01";
			NextIAPSet = "Track_Ex_01";
			TheTrackNames = TrickyNames;
		}
		
		if (CurrentLevel == 4){
			TheIAPSet = "Track_Ex_01";
			NextIAPSet = "Track_Ex_01";
			TheTrackNames = HardNames;
		}
		
		if (CurrentLevel == 5){
			TheIAPSet = "Track_Ex_01";
			NextIAPSet = "Track_Ex_01";
			TheTrackNames = ExtremeNames;
		}
			
		if (CurrentLevel == 6){
			TheIAPSet = "Track_Ex_01";
			NextIAPSet = "Track_Ex_02";
			TheTrackNames = ImpossibleNames;
		}
			
		
		
		PlayerPrefs.SetInt("CurrentLevel", CurrentLevel);
		// Example: CurrentLevel 2 with CurrentTrack 3 gives "Home Track - LAKESIDE". CurrentTrack
		// must be 0 to 9 to index a track table.
		GameObject.Find("GUI_LevelName").guiText.text = TheTrackNames[CurrentTrack] + " - " + LevelNames[CurrentLevel];
		TrackString = TheTrackNames[CurrentTrack];
		LevelString = LevelNames[CurrentLevel];
	}
	
	// Update is called once per frame
	void Update () {
	}
}
