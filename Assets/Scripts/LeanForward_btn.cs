using UnityEngine;

/// <summary>
/// While disableTouches is set, no touch callbacks run, so LeanForwardOn keeps its last value.
/// </summary>
public class LeanForward_btn : TouchLogicV2 {
	
	// Logic to disable touches backed by an Inspector-exposed boolean.
	public bool disableTouches = false;
	public bool LeanForwardOn = false;

	// Use this for initialization
	void Start () {

		// The negative x places the button left of the inset origin. Only widths of 2048 or 1920
		// change it.
		if (Screen.width == 2048)
		{   // If Ipad Retina
			this.guiTexture.pixelInset  = new Rect(-145f, 200f, 220f, 440f);
		}
		
		if (Screen.width == 1920)
		{
			this.guiTexture.pixelInset  = new Rect(-125f, 150f, 220f, 440f);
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

		print ("Lean Forward");

		LeanForwardOn = true;
	}
	
	// When we stop touching
	public override void OnTouchEnded(){

		print ("Nothing");

		LeanForwardOn = false;

	}
}
