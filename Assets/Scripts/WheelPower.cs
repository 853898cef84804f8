using UnityEngine;

public class WheelPower : MonoBehaviour {
	
	// Store and get some values
	public GameObject FrontWheel;	
	public GameObject Chasis;
	public bool Grounded;
	public bool SendToRoost;
	public bool IsEnergyWheel;
	public bool FourWheel;
	
	private float TheHorsepower;
	private float TheTorque;	
	
	// Set up for calling the touch screen buttons
	private Gas_btn GasScript;
	private bool Gas;
	private Brake_btn BrakeScript;
	private bool Brake;
	private float WheelTorque = 14000;

	// Rez up if there are starting factors (shortbike vs MX)
	public float PowerFactor = 1;
	
	// Use this for initialization
	void Start () {
		
		GasScript = GameObject.Find("UI_Gas_btn").GetComponent<Gas_btn>();
		BrakeScript = GameObject.Find("UI_Brake_btn").GetComponent<Brake_btn>();
		
	}
	
	// Check for ground collisions
	void OnCollisionStay2D(Collision2D other) {
		
        Grounded = true;
		
	}
	void OnCollisionExit2D(Collision2D other) {
		
        Grounded = false;
		
    }
	
	
	// Update is called once per frame
	void Update () {
		
		
		Gas = GasScript.GasOn;
		Brake = BrakeScript.BrakeOn;
		
		
		// Values for upgradeable bikes
		if(PlayerPrefs.HasKey("Horsepower"))
		{
			TheHorsepower = PlayerPrefs.GetFloat("Horsepower");
			TheTorque = PlayerPrefs.GetFloat("Torque");
		}
		else
		{
			TheHorsepower = 21000;
			TheTorque = .5f;			
		}
		
		
		
	}
	
	
	void FixedUpdate () 
	{
		// The defaults give 21000 * 1 = 21000.
		WheelTorque = TheHorsepower * PowerFactor;
		
		if(Grounded)
		{
			SendToRoost = true;	
			gameObject.renderer.enabled = true;
		}
		else
		{
			SendToRoost = false;	
			if(IsEnergyWheel)
			{
				gameObject.renderer.enabled = false;
			}
			
		}
		
		
		
		// GAS TORQUE
		
		if(Input.GetAxisRaw("Horizontal") > 0.1f || Gas)
		{
			// Lerp runs from -5000 to -WheelTorque by TheTorque, clamped to 0..1, so the defaults
			// give -13000. Negative torque spins the wheel clockwise.
			rigidbody2D.AddTorque(Mathf.Lerp(-5000,-WheelTorque,TheTorque));
			if(Chasis != null)
			{
				Chasis.rigidbody2D.AddTorque(1500);			
			}
			if(FourWheel)
			{
				// More power for tractionless 4wheel
				FrontWheel.rigidbody2D.AddTorque(Mathf.Lerp(-5000,-WheelTorque,TheTorque));
			}
			
			
		}
		
		
		// BRAKE TORQUE
		if(Input.GetAxisRaw("Horizontal") < -0.1f || Brake)
		{
			if(!FourWheel)
			{
				
				// Stop the wheel spinning if it does not have it's own power source
				rigidbody2D.angularVelocity = 0;
				// The huge drag locks the wheel until the else branch below restores 0.05.
				rigidbody2D.angularDrag = 1000000;
				
				FrontWheel.rigidbody2D.angularVelocity = 0;
				FrontWheel.rigidbody2D.angularDrag = 1000000;
				
				// Drop the bike when braking, so it doesn't flip
				if(Chasis != null)
				{
					Chasis.rigidbody2D.AddTorque(-1000);		
				}
				
			}
			else
			{
				// Apply reverse torque to both wheels when braking
				rigidbody2D.AddTorque(Mathf.Lerp(-5000,WheelTorque,TheTorque));
				rigidbody2D.angularDrag = .05f;
				
				// With the defaults, Lerp(-5000, 21000, 0.5) gives +8000, opposite to the drive
				// torque.
				FrontWheel.rigidbody2D.AddTorque(Mathf.Lerp(-5000,WheelTorque,TheTorque));
				FrontWheel.rigidbody2D.angularDrag = .05f;
	
				// Drop the bike when braking, so it doesn't flip
				if(Chasis != null)
				{
					Chasis.rigidbody2D.AddTorque(-1000);		
				}
			}
		}		
		else
		{
			// Stop the weird coasting with tires in the air
			FrontWheel.rigidbody2D.angularDrag = .05f;
			rigidbody2D.angularDrag = 0.05f;
		}
		
		
	}
	
}
