using UnityEngine;

public class Respawn_btn : TouchLogicV2 {

	private GameManager script;
	
	public bool Respawned;

	// Use this for initialization
	void Start () {
	script = Camera.main.GetComponent<GameManager>();
	}
	
	/// <summary>
	/// Touch and mouse both respawn through GameManager. The flag is only ever set true here.
	/// </summary>
	public override void   OnTouchBegan ()
		{
		script.Respawn();
			Respawned = true;
		}
	void OnMouseDown () {
	

		script.Respawn();
		Respawned = true;
	
	}
	
}
