using UnityEngine;

/// <summary>
/// When disableTouches is set, base.Update is skipped, so neither message prints.
/// </summary>
public class TestButton : TouchLogicV2 {
	
	// Logic to disable touches backed by an Inspector-exposed boolean.
	public bool disableTouches = false;
	
	public override void Update(){

		if(!disableTouches){
			// Important: Call the "Update" function of the TouchLogicV2 class in order to start processing touches.
    		base.Update(); 
		}
	}
	
	// When we touch the first time
	public override void OnTouchBegan(){
			
		print ("HELLO FROM TEST BUTTON!");

	}
	
	
	// When we "lift" our finger from the touchscreen  on empty space. 
	public override void OnTouchEndedAnywhere(){
		print ("Ack!");

	}
}
