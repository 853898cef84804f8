using UnityEngine;

/// <summary>
/// While disableTouches is set, no touch callbacks run, so BrakeOn keeps its last value.
/// </summary>
public class Brake_btn : TouchLogicV2 {
	
	// Logic to disable touches backed by an Inspector-exposed boolean.
	public bool disableTouches = false;
	public bool BrakeOn = false;

	// Use this for initialization
	void Start () {

		// Only exact widths of 2048 or 1920 move the button. Every other width keeps the inset set
		// in the Inspector.
		if (Screen.width == 2048)
		{   // If Ipad Retina
			this.guiTexture.pixelInset  = new Rect(275f, 200f, 220f, 440f);
		}
		
		if (Screen.width == 1920)
		{
			this.guiTexture.pixelInset  = new Rect(265f, 150f, 220f, 440f);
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
		
		print ("Brake On");

		BrakeOn = true;

	}
	
	// When we stop touching
	public override void OnTouchEnded(){
		
		print ("Brake Off!");

		BrakeOn = false;

	}


}
