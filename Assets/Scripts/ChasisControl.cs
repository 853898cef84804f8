/*
 * Applies balance torque, lean torque and hop or push-down forces to the bike body each physics
 * step. Awake reads the saved LeanStyle. Start finds the on-screen lean and spring button scripts
 * and loads Balance and LeanPower, writing defaults of 300 and 1 when they are absent. Off iPhone,
 * the keyboard axis or the lean buttons drive torque. On iPhone, the default style uses buttons,
 * Accel uses device tilt, and Both uses buttons and tilt together.
 */
using UnityEngine;

public class ChasisControl : MonoBehaviour
{
	public float LeanFactor = 1f;
	
	public float BalanceTweak = 1f;

	public float Preload;

	private bool LeanFor;
	private bool LeanBack;

	private bool Spring;

	private LeanForward_btn LeanForScript;
	private LeanBack_btn LeanBackScript;

	private bool Accel;
	private bool Both;

	private float AccelAmount;
	public GameObject TheWheel;
	
	private float BikeBalance;
	
	private float LeanPower;

	private Spring_btn SpringScript;
	void Awake ()
	{
		QualitySettings.vSyncCount = 1; // Enables Vsync
		Application.targetFrameRate = 60; // Set a specific target frame rate

		if(PlayerPrefs.HasKey("LeanStyle"))
		{
			// Any stored style other than Accel or Both leaves both flags false, which selects the
			// button style.
			if(PlayerPrefs.GetString("LeanStyle") == "Accel")
			{
				Accel = true;
			}
			
			if(PlayerPrefs.GetString("LeanStyle") == "Both")
			{
				Both = true;
			}
			
		}else{

			Accel = false;
		}
			
	}

	void Start () 
	{
		LeanForScript = GameObject.Find("UI_LeanFor_btn").GetComponent<LeanForward_btn>();
		LeanBackScript = GameObject.Find("UI_LeanBack_btn").GetComponent<LeanBack_btn>();

		SpringScript = GameObject.Find("UI_Spring_btn").GetComponent<Spring_btn>();

		if(PlayerPrefs.HasKey("Balance"))
		{
			BikeBalance = PlayerPrefs.GetFloat("Balance");
		}else{
			BikeBalance = 300;
			PlayerPrefs.SetFloat("Balance", BikeBalance);	
		}
		
		if(PlayerPrefs.HasKey("LeanPower"))
		{
			LeanPower = PlayerPrefs.GetFloat("LeanPower");
		}else{
			LeanPower = 1f;
			PlayerPrefs.SetFloat("LeanPower", LeanPower);	
		}
	}



	void FixedUpdate ()
	{
		
		// Applies a hop of 30000 upward force, but only while the linked wheel's WheelPower
		// reports Grounded.
		if(Input.GetKeyDown ("x") && TheWheel.GetComponent<WheelPower>().Grounded)
		{
			rigidbody2D.AddForce (Vector2.up * 30000);
		}	
		
		else{
			rigidbody2D.AddForce (Vector2.up * 0);
		}
		
		// Space pushes the body down, with a one-time 4000 on the press step plus 1000 on every
		// step the key is held.
		if(Input.GetKeyDown ("space"))
		{
			rigidbody2D.AddForce (Vector2.up * -4000);
		}
		
		if(Input.GetKey ("space"))
		{
			rigidbody2D.AddForce (Vector2.up * -1000);
		}	
		
		else{
			rigidbody2D.AddForce (Vector2.up * 0);
		}

		// A constant balance torque applies every step: the saved Balance scaled by LeanFactor and
		// BalanceTweak. With the defaults, that is 300.
		rigidbody2D.AddTorque(BikeBalance * LeanFactor * BalanceTweak);


		if(Application.platform != RuntimePlatform.IPhonePlayer)
		{
			LeanFor = LeanForScript.LeanForwardOn;
			
			LeanBack = LeanBackScript.LeanBackOn;
		
			if(Input.GetAxisRaw("Lean") < -0.1f || LeanBack)
			{
				// Lerp at 0.7 blends a fixed 1000 with the scaled maximum. With LeanFactor and
				// LeanPower at 1, the result is 1000 + 0.7 * 2200 = 2540.
				rigidbody2D.AddTorque (Mathf.Lerp(1000, 3200 * LeanFactor * LeanPower, 0.7f));
			}
			
			// Forward lean works the same way toward -3000, giving -2400 at default factors. If
			// back and forward are both active, both torques apply and net 140.
			if(Input.GetAxisRaw("Lean") > 0.1f || LeanFor)
			{
				rigidbody2D.AddTorque (Mathf.Lerp(-1000, -3000 * LeanFactor * LeanPower, 0.7f));
			}
		}else{
			
			//Style 1
			if(!Both)
			{
				if(!Accel)
				{
					LeanFor = LeanForScript.LeanForwardOn;
				
					LeanBack = LeanBackScript.LeanBackOn;


					Spring = SpringScript.SpringOn;

					if(Input.GetAxisRaw("Lean") < -0.1f || LeanBack)
					{
						rigidbody2D.AddTorque (Mathf.Lerp(1000, 3200 * LeanFactor * LeanPower, 0.7f));
					}
					
					if(Input.GetAxisRaw("Lean") > 0.1f || LeanFor)
					{
						rigidbody2D.AddTorque (Mathf.Lerp(-1000, -3000 * LeanFactor * LeanPower, 0.7f));
					}

					if(Spring && TheWheel.GetComponent<WheelPower>().Grounded)
					{
						rigidbody2D.AddForce (Vector2.up * 30000);
					}	
					
					else{
						rigidbody2D.AddForce (Vector2.up * 0);
					}

					
				}else{

					// Tilt torque scales the accelerometer x reading. A tilt of 0.5 with both
					// factors at 1 gives -1500.
					AccelAmount = Input.acceleration.x;
					
					rigidbody2D.AddTorque (AccelAmount * LeanFactor * LeanPower * -3000);




					Spring = SpringScript.SpringOn;
					
					if(Spring && TheWheel.GetComponent<WheelPower>().Grounded)
					{
						rigidbody2D.AddForce (Vector2.up * 30000);
					}	
					
					else{
						rigidbody2D.AddForce (Vector2.up * 0);
					}
				
				
				}
				
				//Style 2
			}else{
			LeanFor = LeanForScript.LeanForwardOn;
				
			LeanBack = LeanBackScript.LeanBackOn;


			Spring = SpringScript.SpringOn;

			if(Input.GetAxisRaw("Lean") < -0.1f || LeanBack)
			{
				rigidbody2D.AddTorque (Mathf.Lerp(1000, 3200 * LeanFactor * LeanPower, 0.7f));
			}
			
			if(Input.GetAxisRaw("Lean") > 0.1f || LeanFor)
			{
				rigidbody2D.AddTorque (Mathf.Lerp(-1000, -3000 * LeanFactor * LeanPower, 0.7f));
			}

			if(Spring && TheWheel.GetComponent<WheelPower>().Grounded)
			{
				rigidbody2D.AddForce (Vector2.up * 30000);
			}	
			
			else{
				rigidbody2D.AddForce (Vector2.up * 0);
			}

			AccelAmount = Input.acceleration.x;
			
			rigidbody2D.AddTorque (AccelAmount * LeanFactor * LeanPower * -3000);
			}
		}
	}
}
