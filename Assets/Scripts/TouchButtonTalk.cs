using UnityEngine;

public class TouchButtonTalk : TouchLogicV2 {
	
	public override void OnTouchBegan(){
		Debug.Log("Touch began on "+name);

		// Black while pressed; OnTouchEnded sets it back to blue.
		Camera.main.backgroundColor = Color.black;
	}
	
	public override void OnTouchEnded(){
		Debug.Log("Touch End on "+name);
		
		Camera.main.backgroundColor = Color.blue;
	}
	
}
