/*
 * Holds the PauseOn flag that Pauser reads each frame, toggled by the P key, a touch or a mouse
 * click; Unpause clears it.
 */
using UnityEngine;

public class Pause_btn : TouchLogicV2
{
		public bool disableTouches;
		public bool PauseOn;
		private Respawn_btn RespawnScript;


	void Start ()
	{
	}

	public override void Update ()
	{
		// With disableTouches set, base.Update is skipped, but the P key below still toggles
		// pause.
		if(disableTouches == false)
		{
			base.Update();
		}


	
			
			
			
		if(Input.GetKeyDown(KeyCode.P))
		{
			if(PauseOn == false)
			{
				PauseOn = true;
			}
			else
			{
				PauseOn = false;
			}
		}
		
		
	}

	public override void  OnTouchBegan ()
		{

						print ("Pause On");
			
			if(PauseOn == false)
			{
				PauseOn = true;
			}
			else
			{
				PauseOn = false;
			}
		}

		void OnMouseDown ()
		{
			
			print ("Pause On");
			
			// On iPhone and Android the click is ignored, leaving touches to toggle.
			if(Application.platform == RuntimePlatform.IPhonePlayer ||
   Application.platform == RuntimePlatform.Android){
			}
			else{
			
				if(PauseOn == false)
			{
				PauseOn = true;
			}
			else
			{
				PauseOn = false;
			}
			}
			
			}
	
		public void Unpause ()
		{
				PauseOn = false;
		}

	
}
