using UnityEngine;

/// <summary>
/// SpringOn is true only from touch start until the first stayed touch, so holding the button does
/// not keep it on.
/// </summary>
public class Spring_btn : TouchLogicV2 {
		
	// Logic to disable touches backed by an Inspector-exposed boolean.
	public bool disableTouches = false;
	public bool SpringOn = false;

	// Use this for initialization
	void Start () {

		// Only widths of exactly 2048 or 1920 change the inset. Other screens keep the Inspector
		// value.
		if (Screen.width == 2048)
		{   // If Ipad Retina
			this.guiTexture.pixelInset = new Rect(-60, -100, 300, 300);
		}
		
		if (Screen.width == 1920)
		{
			this.guiTexture.pixelInset = new Rect(0, 100, 300, 300);
		}
	}
	
	public override void Update(){

		if(!disableTouches){
			// Important: Call the "Update" function of the TouchLogicV2 class in order to start processing touches.
			base.Update(); 
			}
	}
	
	// When we touch the first time
	public override void OnTouchBegan(){

		print ("Lean Back");

		SpringOn = true;
	}
	
	// When we drag along after a previous touch
	public override void OnTouchStayed(){
	
        SpringOn = false;

	}
	
	// When we stop touching
	public override void OnTouchEnded(){

		print ("Nothing");

		SpringOn = false;

	}
}
