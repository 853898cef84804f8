/*
 * Reports to the GameManager on the main camera the position of any trigger tagged Checkpoint that
 * this object enters.
 */
using UnityEngine;

public class CheckpointStore : MonoBehaviour {

	private GameManager manager;
		
	// Use this for initialization
	void Start () {
		manager  = Camera.main.GetComponent<GameManager>();
	}
	void OnTriggerEnter2D(Collider2D c)
	{
		if(c.tag == "Checkpoint")
		{
			manager.SetCheckpoint(c.transform.position);
		}
	}
}
