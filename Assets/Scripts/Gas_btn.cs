using UnityEngine;

/// <summary>
/// While disableTouches is set, no touch callbacks run, so GasOn keeps its last value.
/// </summary>
public class Gas_btn : TouchLogicV2 {
		
	// Logic to disable touches backed by an Inspector-exposed boolean.
	public bool disableTouches = false;
	public bool GasOn = false;

	// Use this for initialization
	void Start () {

		// Only widths of exactly 2048 or 1920 change the inset. Other screens keep the Inspector
		// value.
		if (Screen.width == 2048)
		{   // If Ipad Retina
			this.guiTexture.pixelInset  = new Rect(120f, 200f, 220f, 440f);
		}
		
		if (Screen.width == 1920)
		{
			this.guiTexture.pixelInset  = new Rect(120f, 150f, 220f, 440f);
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

		print ("Gas On");

		GasOn = true;
	}
	
	// When we stop touching
	public override void OnTouchEnded(){

		print ("Gas off");

		GasOn = false;

	}

}
