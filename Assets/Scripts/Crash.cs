/*
 * On any collision, plays crash sounds and removes whichever known bike clone is in the scene. It
 * then spawns an explosion matching the saved Roost surface at the rider's position. Unless the
 * FinishLine's Trigger reports finished, it shows the restart and respawn buttons. Start hides
 * those buttons but keeps references to them, because GameObject.Find cannot locate inactive
 * objects later.
 */
using UnityEngine;

public class Crash : MonoBehaviour 
{
	public GameObject TheBike;

	public GameManager TheMan;

	public GameObject Explode;
	public GameObject ExplodeDust;
	public GameObject ExplodeRed;
	public GameObject ExplodeSand;
	public GameObject ExplodeSnow;

	private string RoostPref;

	public Transform RiderPos;

	private bool crashed;
	
	private GameObject TheCrashRestart;
	private GameObject TheCrashRespawn;

	private Trigger triggerScript;

	//AUDIO
	public AudioClip TheOuch;
	public AudioClip TheCrash;
	
	// Use this for initialization
	void Start () 
	{		
		TheMan = Camera.main.GetComponent<GameManager>();

		TheCrashRestart = GameObject.Find("crashRestart_btn");
		TheCrashRespawn = GameObject.Find("crashRespawn_btn");

		if(TheCrashRestart)
		{
			TheCrashRestart.SetActive(false);
		}
		
		if(TheCrashRespawn)
		{
			TheCrashRespawn.SetActive(false);
		}
		triggerScript = GameObject.Find("FinishLine").GetComponent<Trigger>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnCollisionEnter2D()
	{
		if(PlayerPrefs.HasKey("Roost"))
		{
			RoostPref = PlayerPrefs.GetString("Roost");
			
		}else{
			RoostPref = "Dust";
		}


		// Grass shares the Dust explosion, and an unsaved preference counts as Dust. An unknown
		// value keeps whatever Explode already held.
		if(RoostPref == "Sand")
		{
			Explode = ExplodeSand;
		}

		if(RoostPref == "Grass")
		{
			Explode = ExplodeDust;
		}

		if(RoostPref == "Dust")
		{
			Explode = ExplodeDust;
		}

		if(RoostPref == "RedDust")
		{
			Explode = ExplodeRed;
		}

		if(RoostPref == "Snow")
		{
			Explode = ExplodeSnow;
		}

		SoundManager.SetVolumeSFX(1f);
		SoundManager.PlaySFX (TheCrash);
		SoundManager.PlaySFX (TheOuch);
		
		
		
		crashed = true;
		
		// Each known clone name is looked up and destroyed at once; names not present are skipped.
		if(GameObject.Find("DirtBike(Clone)") != null)
		{
			Destroy(GameObject.Find("DirtBike(Clone)"), 0);
		}


		if(GameObject.Find("Scooter(Clone)") != null)
		{
			Destroy(GameObject.Find("Scooter(Clone)"), 0);
		}

		if(GameObject.Find("AdventureBike(Clone)") != null)
		{
			Destroy(GameObject.Find("AdventureBike(Clone)"), 0);
		}

		if(GameObject.Find("Manx(Clone)") != null)
		{
			Destroy(GameObject.Find("Manx(Clone)"), 0);
		}

		if(GameObject.Find("Blazer(Clone)") != null)
		{
			Destroy(GameObject.Find("Blazer(Clone)"), 0);
		}

		if(GameObject.Find("BlazerTT(Clone)") != null)
		{
			Destroy(GameObject.Find("BlazerTT(Clone)"), 0);
		}

		if(GameObject.Find("DirtBike_Real(Clone)") != null)
		{
			Destroy(GameObject.Find("DirtBike_Real(Clone)"), 0);
		}
		
		Instantiate(Explode, RiderPos.position, Quaternion.identity);
		
		// crashed is set just above, so this block runs on every collision. The finished check
		// keeps the buttons hidden once the finish is reached.
		if(crashed)
		{
			if(!triggerScript.finished)
			{
				TheCrashRestart.SetActive(true);
				
				TheCrashRespawn.SetActive(true);
			}else{
				TheCrashRestart.SetActive(false);
				
				TheCrashRespawn.SetActive(false);
			}
		}
		
	}

	

}
