/*
 * Spawns the player prefab chosen by the stored "CharInt" (1 by default) at the "FirstSpawn"
 * object and points the CameraFollow2D on this object at it. It also saves the current scene name
 * under "backToTrack" for BackToTrack_btn. Respawn runs from the "Respawn" button or from other
 * scripts. It removes the old player or leftover explosion clones and spawns a new player at the
 * last checkpoint or at the start. It then unpauses through Pause_btn and sets the time scale to
 * 2. Start needs objects named "FirstSpawn" and "Pause_btn" in the scene.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {

    public GameObject player1;
	public GameObject player2;
	public GameObject player3;
	public GameObject player4;
	public GameObject player5;
    public GameObject player6;
    public GameObject player7;
    public GameObject currentPlayer;
	public Transform initialSpawn;
	
	private int characterNumber;
	string TheName;
	
	public string LevelName;
	public string TrackName;
	
    private CameraFollow2D cam;
    private Vector3 checkpoint = Vector3.zero;

    public static int levelCount;
    public static int currentLevel;
    
    string backToTrack;    
    
    public bool Respawned;
    Pause_btn PauseScript;

    void Start()
    {
        initialSpawn = GameObject.Find("FirstSpawn").transform;
				
		if (PlayerPrefs.HasKey ("CharInt")) {
			characterNumber = PlayerPrefs.GetInt("CharInt");
			} else {
				characterNumber = 1; //defaults
			}
		
        cam = GetComponent<CameraFollow2D>();		
		SpawnPlayer(initialSpawn.position);

        backToTrack = Application.loadedLevelName;
        PlayerPrefs.SetString("backToTrack", backToTrack);
        
        PauseScript = GameObject.Find("Pause_btn").GetComponent<Pause_btn>();
    }

	/// <summary>
	/// Only values 1 to 7 pick a prefab, and the new clone becomes the camera target.
	/// </summary>
	public void SpawnPlayer(Vector3 spawnPos)
    {
		if (characterNumber == 1) {
			currentPlayer = Instantiate(player1, spawnPos, Quaternion.identity) as GameObject;
		} else if (characterNumber == 2) {
			currentPlayer = Instantiate(player2, spawnPos, Quaternion.identity) as GameObject;
		} else if (characterNumber == 3) {
			currentPlayer = Instantiate(player3, spawnPos, Quaternion.identity) as GameObject;
		} else if (characterNumber == 4) {
			currentPlayer = Instantiate(player4, spawnPos, Quaternion.identity) as GameObject;
		} else if (characterNumber == 5) {
			currentPlayer = Instantiate(player5, spawnPos, Quaternion.identity) as GameObject;
        } else if (characterNumber == 6) {
            currentPlayer = Instantiate(player6, spawnPos, Quaternion.identity) as GameObject;
        } else if (characterNumber == 7) {
            currentPlayer = Instantiate(player7, spawnPos, Quaternion.identity) as GameObject;
        }
		
        cam.SetTarget(currentPlayer.transform);
		
		// The clone's name (the prefab name plus "(Clone)") is what Respawn later passes to
		// GameObject.Find to destroy this player.
		TheName = currentPlayer.name;
    }

    void Update()
	{
        if (Input.GetButtonDown ("Respawn"))
		{
            Respawn();
        }
    }

    /// <summary>
    /// Respawn treats a checkpoint whose y is 0 as unset and uses the start position instead.
    /// </summary>
    public void SetCheckpoint(Vector3 cp) {
        checkpoint = cp;
    }

    public void Respawn() {
        // A destroyed object compares as false in Unity, so this branch handles a player that is
        // already gone and also clears leftover effects. Each Find below removes at most one clone
        // of each effect.
        if (!currentPlayer)
        {
            Respawned = true;
        // Destroy any crash effects
        if (GameObject.Find("Explode(Clone)") != null)
             Destroy(GameObject.Find("Explode(Clone)"), 0);
        if (GameObject.Find("Explode_Red(Clone)") != null)
             Destroy(GameObject.Find("Explode_Red(Clone)"), 0);
        if (GameObject.Find("Explode_Sand(Clone)") != null)
             Destroy(GameObject.Find("Explode_Sand(Clone)"), 0);
        if (GameObject.Find("Explode_Snow(Clone)") != null)
             Destroy(GameObject.Find("Explode_Snow(Clone)"), 0);
        
        
        
        if (checkpoint.y != 0) {
            SpawnPlayer(checkpoint);
        }
        else {
            SpawnPlayer(initialSpawn.position);

        }
            Respawned = false;
        }
        else
        {
            
            Respawned = true;
            // Destroy with delay 0 still takes effect only at the end of the frame, so the old
            // player still exists while the new one spawns.
            Destroy(GameObject.Find(TheName), 0);
            SpawnPlayer(checkpoint.y != 0 ? checkpoint : initialSpawn.position);
            Respawned = false;
        }
        
           PauseScript.Unpause();
            Time.timeScale = 2;
        
        
        
    }
}
