/*
 * Spawns one of seven player prefabs, chosen by a saved character number, at the FirstSpawn
 * object. When the Respawn button is pressed, it replaces the current player with a fresh one at
 * the stored checkpoint. Start also sets Time.timeScale to 2. SetCheckpoint only records a
 * position, and Update reads it on respawn.
 */
using UnityEngine;

public class Menu_GameManager : MonoBehaviour
{

		public GameObject player1; 
		public GameObject player2;
		public GameObject player3;
		public GameObject player4;
		public GameObject player5;
		public GameObject player6;
		public GameObject player7;


		public GameObject currentPlayer;

		public Transform initialSpawn;

		public int characterNumber;


		string TheName;

		/// <summary>
		/// Stays Vector3.zero until SetCheckpoint is called, so a respawn before then spawns at the
		/// world origin.
		/// </summary>
		private Vector3 checkpoint;


		public static int levelCount;
		public static int currentLevel;


	
		void Start ()
		{
		
				Time.timeScale = 2;

				initialSpawn = GameObject.Find ("FirstSpawn").transform;
		
				if (PlayerPrefs.HasKey ("CharInt")) {
						characterNumber = PlayerPrefs.GetInt ("CharInt");
				} else {
		
						characterNumber = 1;


				}

				SpawnPlayer (initialSpawn.position);
		}


		public void SpawnPlayer (Vector3 spawnPos)
		{

				// A characterNumber outside 1 to 7 instantiates nothing and leaves currentPlayer
				// as it was.
				if (characterNumber == 1) {
						currentPlayer = Instantiate (player1, spawnPos, Quaternion.identity) as GameObject;
				} else if (characterNumber == 2) {
						currentPlayer = Instantiate (player2, spawnPos, Quaternion.identity) as GameObject;
				} else if (characterNumber == 3) {
						currentPlayer = Instantiate (player3, spawnPos, Quaternion.identity) as GameObject;
				} else if (characterNumber == 4) {
						currentPlayer = Instantiate (player4, spawnPos, Quaternion.identity) as GameObject;
				} else if (characterNumber == 5) {
						currentPlayer = Instantiate (player5, spawnPos, Quaternion.identity) as GameObject;
				} else if (characterNumber == 6) {
						currentPlayer = Instantiate (player6, spawnPos, Quaternion.identity) as GameObject;
				} else if (characterNumber == 7) {
						currentPlayer = Instantiate (player7, spawnPos, Quaternion.identity) as GameObject;
				}
		
				TheName = currentPlayer.name;

				Debug.Log (TheName);
		}



		void Update ()
		{
				if (Input.GetButtonDown ("Respawn")) {
		
						// A destroyed player tests false through Unity's object-to-bool check, so
						// this branch handles a player already gone and clears any
						// DeadRider(Clone) object first.
						if (!currentPlayer) {

								if (GameObject.Find ("DeadRider(Clone)") != null) {
										Destroy (GameObject.Find ("DeadRider(Clone)"), 0);
								}
				
								SpawnPlayer (checkpoint);
						} else {

								// The live player is found by the name recorded at spawn, which is
								// the prefab name plus (Clone), and is destroyed before the
								// replacement spawns.
								Destroy (GameObject.Find (TheName), 0);
								SpawnPlayer (checkpoint);
						}

				}
		}




		public void SetCheckpoint (Vector3 cp)
		{
				checkpoint = cp;
		}




}
