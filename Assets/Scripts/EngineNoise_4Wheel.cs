/*
 * A four-wheel engine sound component that also reads the brake button and the negative Horizontal
 * axis. Grounded tracking and impact grunts work as in EngineNoise. In FixedUpdate a throttle
 * block sets the Fast or Idle sources first. A brake or reverse block then runs after it and can
 * overwrite Fast's pitch and the volumes.
 */
using UnityEngine;

public class EngineNoise_4Wheel : MonoBehaviour {
	public bool Grounded;
	public bool SendToRoost;
	private float ThePitch;
	private float TheVelocity;
	
	public GameObject Idle;
	public GameObject FastStart;
	public GameObject Fast;
	
	private string TheVelocityString;
	
	
	public AudioClip OOF_1;
	public AudioClip OOF_2;
	public AudioClip OOF_3;
	public AudioClip OOF_4;
	public AudioClip OOF_5;
	private int TheRandom;
	
	public float OofLevel1 = 75f;
	public float OofLevel2 = 140f;
	
	private Gas_btn GasScript;
	
	private bool Gas;
	
	private bool Brake;

	private Brake_btn BrakeScript;
	// Use this for initialization
	void Start () 
	{
		SoundManager.SetVolume(0.5f);
		
		SoundManager.Load("Buck_Oof_3");
		
		
		Idle.audio.enabled = true;
		FastStart.audio.enabled = false;
		Fast.audio.enabled = true;
		
		GasScript = GameObject.Find("UI_Gas_btn").GetComponent<Gas_btn>();

		BrakeScript = GameObject.Find("UI_Brake_btn").GetComponent<Brake_btn>();
		
	}
	
	
	void OnCollisionEnter2D(Collision2D collision)
	{
		if(collision.relativeVelocity.y < -OofLevel1 && !Grounded)
		{
			TheRandom = Random.Range(1, 31);   
			
			// The banding is the same as in EngineNoise: only 2 to 9, 12 to 19 and 22 to 29 play a
			// grunt.
			if (TheRandom > 1 && TheRandom < 10)
			{
				SoundManager.PlaySFX (OOF_1);
			}
			
			if (TheRandom > 11 && TheRandom < 20)
			{
				SoundManager.PlaySFX (OOF_2);
			}
			
			if (TheRandom > 21 && TheRandom < 30)
			{
				SoundManager.PlaySFX (OOF_3);
			}
		}
		
		
		if(collision.relativeVelocity.y < -OofLevel2 && !Grounded)
		{
			TheRandom = Random.Range(4, 6);   	
			
			if (TheRandom == 4)
			{
				SoundManager.PlaySFX (OOF_4);
			}
			
			if (TheRandom == 5)
			{
				SoundManager.PlaySFX (OOF_5);
			}
			
		}
		
	}
	
	void OnCollisionStay2D(Collision2D other)
	{
		Grounded = true;
	}
	
	void OnCollisionExit2D(Collision2D other)
	{
		Grounded = false;
	}
	void FixedUpdate () 
	{
		Gas = GasScript.GasOn;
		
		Brake = BrakeScript.BrakeOn;
		
		TheVelocity = rigidbody2D.angularVelocity;
		
		ThePitch = (TheVelocity/4500)*-1;
		
		if(Input.GetAxisRaw("Horizontal") > 0.1f || Gas )
		{
			
			if(!Grounded)
			{
				Fast.audio.pitch = 1.05f;
				Idle.audio.volume = 0f;
				Fast.audio.volume = 1f;
			}else{

				// Grounded throttle pitch uses -ThePitch, so an angular velocity of 2250 gives
				// 0.51. The brake block below uses +ThePitch instead.
				Fast.audio.pitch = -ThePitch + .01f;
				Idle.audio.volume = 0f;
				Fast.audio.volume = 1f;
			}
		}else{
			Idle.audio.pitch = ThePitch + .8f;
			Idle.audio.volume = .4f;
			
			Fast.audio.volume = 0f;
		}
		
		// This block is checked after the throttle block, so when gas and brake are both active
		// its pitch wins. For example, at an angular velocity of 2250 it gives -0.49 instead of
		// 0.51.
		if(Input.GetAxisRaw("Horizontal") < -0.1f || Brake)
		{
			
			if(!Grounded)
			{
				Fast.audio.pitch = 1.05f;
				Idle.audio.volume = 0f;
				Fast.audio.volume = 1f;
			}else{
				Fast.audio.pitch = ThePitch + .01f;
				Idle.audio.volume = 0f;
				Fast.audio.volume = 1f;
			}
		}
	}
}
