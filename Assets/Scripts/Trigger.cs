/*
 * Times one race and records its result. Start reads the scene's track labels, the stored unlock
 * flags and the rider choice from PlayerPrefs. It then finds and hides the end-menu objects and
 * shows the stored best times. Update starts the clock on the first gas input and advances it
 * until finished is set. OnTriggerEnter2D runs when a 2D collider enters this trigger: it stops
 * the clock, saves new overall and per-rider bests and builds the share texts. It also marks the
 * track as ridden and sets bike unlock flags for fast enough times.
 */
using UnityEngine;

public class Trigger : MonoBehaviour {

	private bool started;
	public bool finished;
	private bool faster;
	private GameObject theBang;
	/// <summary>
	/// Shown race time. It counts up from 0 and stops once finished is true.
	/// </summary>
	private float raceTime;
	/// <summary>
	/// Stored overall best for this scene, or 0 when none is stored. OnTriggerEnter2D turns 0 into
	/// 20000000 so the first finish always beats it.
	/// </summary>
	private float LastRaceTime;
	private float CharLastRaceTime;
	private int ThisLevel;
	private string TimeString;
	private string CharTimeString;
	private string CharString;
	private int characterNumber;
	
	private GUIText PreviousTime;
	private GUIText CharPreviousTime;
	private GUIText timer;

	public bool LevelEnd;
	public bool Ridden;
	private int RiddenInt;

	private int RiddenCount;
	private int NewRiddenCount;
	private string TrackNameString; 

	private Gas_btn GasScript;
	private bool Gas;

	private GameObject Restart;
	private GameObject Respawn;
	private GameObject Main;
	private GameObject Settings;
	private GameObject Tracks;
	private GameObject NextTrack;
	private GameObject NewBikeUnlock;
	private GameObject NewFastTime;
	private GameObject EndMenu;
	private GameObject BuckChili;
	private GameObject Harvard;
	private GameObject TheFenmenix;
	private GameObject JuliusJones;
	private GameObject Higgins;	
	private GameObject Overall;
	private GameObject CharacterImage;
	public string TrackString;
	public string LevelString;
	public string PostString;
	public string PostStringTwitter;

	public string CharStringHash;

	private int HarvardUnlocked;
	private int TheFenmenixUnlocked;
	private int JonesUnlocked;	
	private int HigginsUnlocked;
	private int TheFenmenixTTUnlocked;

	void Start () {
		
		TrackString = GameObject.Find("InSceneLevelSet").GetComponent<InSceneLevelSet>().TrackString;
		LevelString = GameObject.Find("InSceneLevelSet").GetComponent<InSceneLevelSet>().LevelString;

		if(PlayerPrefs.HasKey("HarvardUnlocked"))
		{
			HarvardUnlocked = PlayerPrefs.GetInt("HarvardUnlocked");
		}
		else
		{
			HarvardUnlocked = 0;		
		}
		// Writing the flag back creates the key with 0 on a fresh install. The other unlock flags
		// below are only read here.
		PlayerPrefs.SetInt("HarvardUnlocked", HarvardUnlocked);
		
		if(PlayerPrefs.HasKey("TheFenmenixUnlocked"))
		{
			TheFenmenixUnlocked = PlayerPrefs.GetInt("TheFenmenixUnlocked");
		}
		else
		{
			TheFenmenixUnlocked = 0;		
		}

		if(PlayerPrefs.HasKey("JonesUnlocked"))
		{
			JonesUnlocked = PlayerPrefs.GetInt("JonesUnlocked");
		}
		else
		{
			JonesUnlocked = 0;		
		}

		if(PlayerPrefs.HasKey("HigginsUnlocked"))
		{
			HigginsUnlocked = PlayerPrefs.GetInt("HigginsUnlocked");
		}
		else
		{
			HigginsUnlocked = 0;		
		}

		if(PlayerPrefs.HasKey("TheFenmenixTTUnlocked"))
		{
			TheFenmenixTTUnlocked = PlayerPrefs.GetInt("TheFenmenixTTUnlocked");
		}
		else
		{
			TheFenmenixTTUnlocked = 0;		
		}

		// Each object is found before it is deactivated, since GameObject.Find only returns active
		// objects. EndMenu is hidden only after all of these are found, so the lookups still
		// succeed if any of them sit under it.
		Restart = GameObject.Find("Restart_btn");
		NextTrack = GameObject.Find("NextTrack_btn");
		NewBikeUnlock = GameObject.Find("Unlock_NewBike");
		NewBikeUnlock.SetActive(false);
		NewFastTime = GameObject.Find("NewRecord");
		NewFastTime.SetActive(false);
		EndMenu = GameObject.Find("EndMenuRoot");
		BuckChili = GameObject.Find("BuckChili");
		BuckChili.SetActive(false);
		Harvard = GameObject.Find("Harvard");
		Harvard.SetActive(false);
		TheFenmenix = GameObject.Find("TheFenmenix");
		TheFenmenix.SetActive(false);
		JuliusJones = GameObject.Find("JuliusJones");
		JuliusJones.SetActive(false);
		Higgins = GameObject.Find("Higgins");
		Higgins.SetActive(false);
		Overall = GameObject.Find("Overall");
		Overall.SetActive(false);
		EndMenu.SetActive(false);

		
		GasScript = GameObject.Find("UI_Gas_btn").GetComponent<Gas_btn>();

		if(!PlayerPrefs.HasKey("RiddenCount"))
		{
		}

		// With no stored choice, rider 1 is used. Riders 6 and 7 reuse the TheFenmenix and BuckChili
		// images. Any other number leaves CharString and CharStringHash unset, and no rider image
		// shows.
		if(PlayerPrefs.HasKey("CharInt"))
		{
			characterNumber = PlayerPrefs.GetInt("CharInt");
		}
		else
		{
			characterNumber = 1;
		}
		if(characterNumber == 1)
		{
			CharString = "Buck Chili";	
			CharStringHash = "BuckChili";	
			BuckChili.SetActive(true);
		}
		else if(characterNumber == 2)
		{
			CharString = "Harvard";		
			CharStringHash = "Harvard";	
			Harvard.SetActive(true);
		}
		else if(characterNumber == 3)
		{
			CharString = "The Fenmenix";
			CharStringHash = "TheFenmenix";	
			TheFenmenix.SetActive(true);
		}
		else if(characterNumber == 4)
		{
			CharString = "Julius Jones";
			CharStringHash = "JuliusJones";
			JuliusJones.SetActive(true);
		}
		else if(characterNumber == 5)
		{
			CharString = "Higgins";
			CharStringHash = "Higgins";
			Higgins.SetActive(true);
		}
		else if(characterNumber == 6)
		{
			CharString = "The Fenmenix TT";	
			CharStringHash = "TheFenmenixTT";
			TheFenmenix.SetActive(true);
		}
		else if(characterNumber == 7)
		{
			CharString = "True Moto";
			CharStringHash = "TrueMoto";
			BuckChili.SetActive(true);
		}
		
		timer = GameObject.Find("GUI_TimerText").guiText;
		
		PreviousTime = GameObject.Find("GUI_LastTime").guiText;
		
		CharPreviousTime = GameObject.Find("GUI_CharLastText").guiText;		
		
		ThisLevel = Application.loadedLevel;
		// These are the keys for the best times: one per scene, and one per rider and scene. For
		// example, rider "Harvard" on scene "Sc_001_02" gives "Harvard_Time_Sc_001_02". A null
		// CharString adds nothing to the key.
		TimeString = "Time_" + Application.loadedLevelName;
		CharTimeString = CharString + "_Time_" + Application.loadedLevelName;
		
		Debug.Log(TimeString);
		
		// GetFloat returns 0 for a missing key, so 0 stands for no stored time.
		LastRaceTime = PlayerPrefs.GetFloat(TimeString);
		CharLastRaceTime = PlayerPrefs.GetFloat(CharTimeString);
		
		// Both labels print with three decimals, e.g. 12.3456 shows as 12.346.
		PreviousTime.text = "Best Times:   Overall - " + LastRaceTime.ToString("f3");
		
		CharPreviousTime.text = CharString + " - " + CharLastRaceTime.ToString("f3");
		
		TrackNameString = Application.loadedLevelName;
		// The Played flag is 1 once the track has been finished. Any other value, including a
		// missing key, counts as not ridden.
		RiddenInt = PlayerPrefs.GetInt(TrackNameString + "Played");
		if(RiddenInt == 1)
		{
			Ridden = true;
		}
		else
		{
			Ridden = false;
		}
		
		RiddenCount = PlayerPrefs.GetInt("RiddenCount");
		// Computed here but written only on the first finish of an unridden track, so RiddenCount
		// counts distinct tracks finished.
		NewRiddenCount = 1 + RiddenCount;
		
	}
	
	void OnTriggerEnter2D ()
	{
		EndMenu.SetActive(true);
		
		if(LastRaceTime == 0)
		{
			
			// A large value so that any finish time counts as a best. It lives only in memory; the
			// value saved below is raceTime.
			LastRaceTime = 20000000;	
			
		}
		
		if(CharLastRaceTime == 0)
		{
			
			CharLastRaceTime = 20000000;	
			
		}
		
		// Ties count as a new best. Overall is shown only for a new overall best, while faster,
		// which shows NewFastTime, is set by either best.
		if(raceTime <= LastRaceTime)
		{
			
			Overall.SetActive(true);
			PlayerPrefs.SetFloat(TimeString, raceTime);
			faster = true;
			
		}	
		
		if(raceTime <= CharLastRaceTime)
		{
			
			PlayerPrefs.SetFloat(CharTimeString, raceTime);	
			faster = true;
		
		}
		
		// Picks the share text. A time that beats or ties the rider best but not the overall best
		// gives the fast-time text. One that beats both, the overall strictly, gives the
		// track-record text, and anything else gives the plain text. Example: overall best 30,
		// rider best 32 and time 31 give the fast-time text.
		if(raceTime <= CharLastRaceTime && raceTime >= LastRaceTime)
		{
			
			PostString = "I just set the new fast time (" + raceTime.ToString("f3") + ") as " + CharString + " on " + TrackString + " - " + LevelString + " #MotoMcSteed #motocross #" + CharStringHash + " http://moto.example/get";
			PostStringTwitter = "Fast Time! (" + raceTime.ToString("f3") + ") on " + TrackString + " #MotoMcSteed #motocross #" + CharStringHash + " http://moto.example/get";			
			
		}
		else if(raceTime <= CharLastRaceTime)
		{
		
			PostString = "I just set the new track record (" + raceTime.ToString("f3") + ") for " + TrackString + " - " + LevelString + " as " + CharString +" #MotoMcSteed #motocross #" + CharStringHash + " http://moto.example/get";
			PostStringTwitter = "Track Record! (" + raceTime.ToString("f3") + ") " + TrackString + " #MotoMcSteed #motocross #" + CharStringHash + " http://moto.example/get";			

		
		}
		else
		{
		
			PostString = "I just raced " + TrackString + " - " + LevelString + " as " + CharString + " with a " + raceTime.ToString("f3") + " time. #MotoMcSteed #motocross #" + CharStringHash + " http://moto.example/get";
			PostStringTwitter = "I just raced " + TrackString + " (" + raceTime.ToString("f3") + ") #MotoMcSteed #motocross #" + CharStringHash + " http://moto.example/get";
		
		}
		
		
		Debug.Log(PostString);
		Debug.Log(PostStringTwitter);
		
		// Setting finished stops Update from advancing the timer.
		finished = true;
		
		// Only the first finish on a track bumps RiddenCount and sets the Played flag.
		if(!Ridden)
		{
			Ridden = true;
			PlayerPrefs.SetInt("RiddenCount", NewRiddenCount);
			PlayerPrefs.SetInt(TrackNameString + "Played", 1);
			
		}
		
		// Only one branch of this chain runs. Sc_001_02 tests this run's time, while the others
		// test the stored overall best, which was just updated above if this run beat it. The bike
		// notice shows only when the flag read in Start was not already 1.
		if(Application.loadedLevelName == "Sc_001_02" && raceTime < 13.6f)
		{	
			if(HarvardUnlocked == 1)
			{
				NewBikeUnlock.SetActive(false);	
			}
			else
			{
				NewBikeUnlock.SetActive(true);	
				PlayerPrefs.SetInt("HarvardUnlocked", 1);
			}
		}
		else if(Application.loadedLevelName == "Sc_001_07"  && PlayerPrefs.GetFloat(TimeString) < 31.5f)
		{
			if(TheFenmenixUnlocked == 1)
			{
				NewBikeUnlock.SetActive(false);	
			}
			else
			{
				NewBikeUnlock.SetActive(true);	
				PlayerPrefs.SetInt("TheFenmenixUnlocked", 1);
			}
		}
		else if(Application.loadedLevelName == "Sc_002_03" && PlayerPrefs.GetFloat(TimeString) < 46.0f)
		{
			if(JonesUnlocked == 1)
			{
				NewBikeUnlock.SetActive(false);	
			}
			else
			{
				NewBikeUnlock.SetActive(true);	
				PlayerPrefs.SetInt("JonesUnlocked", 1);
			}
		}
		else if(Application.loadedLevelName == "Sc_003_06" && PlayerPrefs.GetFloat(TimeString) < 61.0f)
		{
			if(HigginsUnlocked == 1)
			{
				NewBikeUnlock.SetActive(false);	
			}
			else
			{
				NewBikeUnlock.SetActive(true);	
				PlayerPrefs.SetInt("HigginsUnlocked", 1);
			}
		}
		else if(Application.loadedLevelName == "Sc_005_01" && PlayerPrefs.GetFloat(TimeString) < 39.999f)
		{
			if(TheFenmenixTTUnlocked == 1)
			{
				NewBikeUnlock.SetActive(false);	
			}
			else
			{
				NewBikeUnlock.SetActive(true);	
				PlayerPrefs.SetInt("TheFenmenixTTUnlocked", 1);
			}
		}
		else if(Application.loadedLevelName == "Sc_004_03" && PlayerPrefs.GetFloat(TimeString) < 31.0f)
		{
			// Sc_004_03 sets the same TheFenmenixTTUnlocked flag as Sc_005_01.
			if(TheFenmenixTTUnlocked == 1)
			{
				NewBikeUnlock.SetActive(false);	
			}
			else
			{
				NewBikeUnlock.SetActive(true);	
				PlayerPrefs.SetInt("TheFenmenixTTUnlocked", 1);
			}
		}
		else
		{
			NewBikeUnlock.SetActive(false);
		}
		
		
		// Unlock Extra Track Specific bikes
		if(Application.loadedLevelName == "Sc_002_05" && raceTime < 44.4f)
		{	
			if(PlayerPrefs.GetInt("Unlock_Rocket") == 1)
			{
				NewBikeUnlock.SetActive(false);	
			}
			else
			{
				NewBikeUnlock.SetActive(true);	
				PlayerPrefs.SetInt("Unlock_Rocket", 1);
			}
		}		
		if(Application.loadedLevelName == "Sc_003_07" && raceTime < 61.8f)
		{	
			if(PlayerPrefs.GetInt("Unlock_Japatul") == 1)
			{
				NewBikeUnlock.SetActive(false);	
			}
			else
			{
				NewBikeUnlock.SetActive(true);	
				PlayerPrefs.SetInt("Unlock_Japatul", 1);
			}
		}
		if(Application.loadedLevelName == "Sc_004_03" && raceTime < 29.951f)
		{	
			if(PlayerPrefs.GetInt("Unlock_Harbison") == 1)
			{
				NewBikeUnlock.SetActive(false);	
			}
			else
			{
				NewBikeUnlock.SetActive(true);	
				PlayerPrefs.SetInt("Unlock_Harbison", 1);
			}
		}
		if(Application.loadedLevelName == "Sc_005_07" && raceTime < 40.555f)
		{	
			if(PlayerPrefs.GetInt("Unlock_Superstition") == 1)
			{
				NewBikeUnlock.SetActive(false);	
			}
			else
			{
				NewBikeUnlock.SetActive(true);	
				PlayerPrefs.SetInt("Unlock_Superstition", 1);
			}
		}
		
		// NewFastTime stays hidden unless this run set an overall or rider best.
		if(faster)
		{
			NewFastTime.SetActive(true);
			
		}
		
		
	}
	
	void Update () 
	{
		
		// The gas state is read from the on-screen button each frame.
		Gas = GasScript.GasOn;
		
		
		// The clock starts on the first frame with horizontal input above 0.1 or the gas button
		// held, and started is never reset.
		if(Input.GetAxis("Horizontal") > 0.1f || Gas)
		{
			started = true;
		}
		
		if(started && !finished)
		{
			// The clock runs at 10/24 of real time: 2.4 real seconds add 1.0 to raceTime.
			raceTime = raceTime + Time.deltaTime/24*10;
			
			timer.text = "Time: " + raceTime.ToString("f3");
			
		}
		
	}
}
