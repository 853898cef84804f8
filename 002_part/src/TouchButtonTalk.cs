using UnityEngine;

public class TouchButtonTalk : TouchLogicV2 {
	
	void OnTouchDown(){
		Debug.Log("Touch began on "+name);

		// Black while pressed; OnTouchUp sets it back to blue.
		Camera.main.backgroundColor = Color.black;
	}
	
	void OnTouchUp(){
		Debug.Log("Touch End on "+name);
		
		Camera.main.backgroundColor = Color.blue;
	}
	
}
