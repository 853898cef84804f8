/*
 * Each frame turns the pause state into game speed, the button texture and which menu objects are
 * active. It reads PauseOn from the Pause_btn object, Respawned from the main camera's
 * GameManager, and the finished flag on the FinishLine's Trigger. Respawned forces an unpause.
 * Once finished, the end menu with sharing shows and the pause texture hides, whatever the pause
 * state.
 */
using UnityEngine;

public class Pauser : MonoBehaviour
{

		public bool paused;

		private int ThisLevel;

		private Trigger TriggerScript;

		public Texture2D pause;
		public Texture2D play;
		public GUISkin TheSkin;

		private Pause_btn PauseScript;

		public GameObject Restart;
		public GameObject Respawn;
		public GameObject Main;
		public GameObject Settings;
		public GameObject Tracks;
		public GameObject NextTrack;
		public GameObject EndMenu;
		public GameObject SharingMenu;


	public bool Respawned;
	private GameManager TheMan;
	
	private bool Accel;

		// Use this for initialization
		void Start ()
		{

	
		ThisLevel = Application.loadedLevel;
				TriggerScript = GameObject.Find ("FinishLine").GetComponent<Trigger> ();

				PauseScript = GameObject.Find ("Pause_btn").GetComponent<Pause_btn> ();
		
				TheMan = Camera.main.GetComponent<GameManager> ();
		}


		void Update ()
		{

			
		
				Respawned = TheMan.Respawned;

				if (Respawned) {
						paused = false;
				} else {
		
		paused = PauseScript.PauseOn;
		
		}



			// The StartAgain button reloads the current scene by its index, paused or not.
			if (Input.GetButtonDown ("StartAgain"))
			{
		
				Application.LoadLevel(ThisLevel);

			

			

				Debug.Log ("GUH");
			}


		if (paused) {
			
			Time.timeScale = 0;
			gameObject.guiTexture.texture = play;
		} 
		
		else {
			 // Unpaused speed is 2, matching the value Menu_GameManager sets at start, not the
			 // normal 1.
			 Time.timeScale = 2;
			gameObject.guiTexture.texture = pause;
      
		}

	
		
				if (paused) {

						Restart.SetActive (true);
						Respawn.SetActive (true);
						Main.SetActive (true);
						Settings.SetActive (true);
						Tracks.SetActive (true);
						NextTrack.SetActive (true);
						EndMenu.SetActive (true);
			
						SharingMenu.SetActive (false);

				} else if (TriggerScript.finished != true) {

						Restart.SetActive (false);
						Respawn.SetActive (false);
						Main.SetActive (false);
						Settings.SetActive (false);
						Tracks.SetActive (false);
						NextTrack.SetActive (false);
						EndMenu.SetActive (false);
						SharingMenu.SetActive (false);


				}
		
				// Runs after the pause block, so once finished its choices win: Restart and
				// Respawn stay hidden even when paused.
				if (TriggerScript.finished == true) {
			
						gameObject.guiTexture.enabled = false;
						Restart.SetActive (false);
						Respawn.SetActive (false);
						Main.SetActive (true);
						Settings.SetActive (true);
						Tracks.SetActive (true);
						NextTrack.SetActive (true);
						EndMenu.SetActive (true);
						SharingMenu.SetActive (true);
			

				} else {
						gameObject.guiTexture.enabled = true;
				}

		}
}
