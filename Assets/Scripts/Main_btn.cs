/*
 * Loads the Main_Screen scene on either a touch or a mouse press.
 */
using UnityEngine;

public class Main_btn : TouchLogicV2 {

	public override void OnTouchBegan ()
	{
		Application.LoadLevel("Main_Screen");
	}

	void OnMouseDown () {
		Application.LoadLevel("Main_Screen");
	}
}
