/*
 * Reloads the current scene, by the build index captured in Start, on touch or click.
 */
using UnityEngine;

public class Restart_btn : TouchLogicV2 {

	private int ThisLevel;

	// Use this for initialization
	void Start () {

					ThisLevel = Application.loadedLevel;

	
	}
	
	public override void   OnTouchBegan ()
		{
			Application.LoadLevel (ThisLevel);
		}
	void OnMouseDown () {
	
			Application.LoadLevel (ThisLevel);
	}

}
