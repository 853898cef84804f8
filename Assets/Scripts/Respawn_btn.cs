/*
 * Calls Respawn on the main camera's GameManager on touch or click and marks Respawned true.
 */
using UnityEngine;

public class Respawn_btn : TouchLogicV2 {

	private GameManager TheMan;
	
	public bool Respawned;

	// Use this for initialization
	void Start () {
	TheMan = Camera.main.GetComponent<GameManager>();
	}
	
	public override void   OnTouchBegan ()
		{
		TheMan.Respawn();
			Respawned = true;
		}
	void OnMouseDown () {
	

		TheMan.Respawn();
		Respawned = true;
	
	}
	
}
