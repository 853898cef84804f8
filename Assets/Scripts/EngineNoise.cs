/*
 * Drives engine audio and landing grunts for a bike body. Collision callbacks track Grounded, and
 * hard downward impacts while not grounded play a random grunt. Each physics step reads the gas
 * button and the Horizontal axis and crossfades the Idle and Fast audio sources. Their pitch comes
 * from the body's angular velocity.
 */
using UnityEngine;

public class EngineNoise : MonoBehaviour {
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
	
	// Use this for initialization
	void Start () 
	{
		SoundManager.SetVolume(0.5f);
		
		SoundManager.Load("Buck_Oof_3");
		
		
		Idle.audio.enabled = true;
		FastStart.audio.enabled = false;
		Fast.audio.enabled = true;

		GasScript = GameObject.Find("UI_Gas_btn").GetComponent<Gas_btn>();
		
	}

	
	void OnCollisionEnter2D(Collision2D collision)
	{
		if(collision.relativeVelocity.y < -OofLevel1 && !Grounded)
		{
			TheRandom = Random.Range(1, 31);   
			
			// The strict bounds skip 1, 10, 11, 20, 21 and 30, so six of the thirty values play
			// nothing.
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

		TheVelocity = rigidbody2D.angularVelocity;
		
		// An angular velocity of -2250 gives 0.5, which makes the grounded Fast pitch 0.7 and the
		// Idle pitch 1.3.
		ThePitch = (TheVelocity/4500)*-1;
		
		if(Input.GetAxisRaw("Horizontal") > 0.1f || Gas)
		{
			
			// Throttle while airborne uses a fixed pitch of 1.2 in place of the spin-based value.
			if(!Grounded)
			{
				Fast.audio.pitch = 1.2f;
				Idle.audio.volume = 0f;
				Fast.audio.volume = 1f;
			}else{
				Fast.audio.pitch = ThePitch + .2f;
				Idle.audio.volume = 0f;
				Fast.audio.volume = 1f;
			}
		}else{
			Idle.audio.pitch = ThePitch + .8f;
			Idle.audio.volume = .4f;
			
			Fast.audio.volume = 0f;
		}
	}
}
