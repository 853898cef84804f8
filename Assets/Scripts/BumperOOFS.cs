/*
 * Plays impact grunts and bangs and spawns a hit effect when this body collides hard. Start picks
 * the effect prefab from the saved Roost preference, using Dust if none is saved. Entering a
 * trigger tagged with a surface name replaces that prefab, so the last surface touched decides
 * later effects.
 */
using UnityEngine;

public class BumperOOFS : MonoBehaviour {
	public AudioClip OOF_1;
	public AudioClip OOF_2;
	public AudioClip OOF_3;
	public AudioClip OOF_4;
	public AudioClip OOF_5;
	public AudioClip Bang1;
	public AudioClip Bang2;
	public AudioClip Bang3;
	public AudioClip Bang4;
	public AudioClip Bang5;
	
	public float TheVolume = 1f;
	
	private int TheRandom;
	
	public GameObject HardHit;
	public GameObject HardHitRed;
	public GameObject HardHitSnow;
	public GameObject HardHitSand;

	private GameObject TheHit;

	private string RoostPref;

	public float OofLevel1 = 75f;
	public float OofLevel2 = 140f;
	
	
	// Use this for initialization
	void Start () 
	{
		if(PlayerPrefs.HasKey("Roost"))
		{
			RoostPref = PlayerPrefs.GetString("Roost");
			
		}else{
			RoostPref = "Dust";
		}


		if(RoostPref == "Sand")
		{
			TheHit = HardHitSand;
		}

		if(RoostPref == "Grass")
		{
			TheHit = HardHit;
		}

		if(RoostPref == "Dust")
		{
			TheHit = HardHit;
		}

		if(RoostPref == "RedDust")
		{
			TheHit = HardHitRed;
		}

		if(RoostPref == "Snow")
		{
			TheHit = HardHitSnow;
		}

	}
	
	
	
	void OnCollisionEnter2D(Collision2D collision)
	{
		if(collision.relativeVelocity.magnitude > OofLevel1)
		{
			Instantiate(TheHit, transform.position, Quaternion.identity);
		}
		
		SoundManager.SetVolumeSFX(TheVolume);
		
		

		if(collision.relativeVelocity.magnitude > OofLevel1)
		{
			// The integer overload excludes its upper bound, so values run from 1 to 30 and each
			// band of ten is equally likely. For example, 14 plays the second pair.
			TheRandom = Random.Range(1, 31);   
			Debug.Log(TheRandom);
			Debug.Log(collision.relativeVelocity.y);
			
			if (TheRandom >= 1 && TheRandom <= 10)
			{
				SoundManager.PlaySFX (OOF_1);
				SoundManager.PlaySFX (Bang1);
			}
			
			if (TheRandom >= 11 && TheRandom <= 20)
			{
				SoundManager.PlaySFX (OOF_2);
				SoundManager.PlaySFX (Bang2);
			}
			
			if (TheRandom >= 21 && TheRandom <= 30)
			{
				SoundManager.PlaySFX (OOF_3);
				SoundManager.PlaySFX (Bang3);
			}
		}
		
		
		// Any speed above OofLevel2 also passed the OofLevel1 check. A heavier pair, 4 or 5
		// (Range(4,6) yields only those two), then plays on top of one of the first three.
		if(collision.relativeVelocity.magnitude > OofLevel2)
		{
			TheRandom = Random.Range(4, 6);   	
			
			if (TheRandom == 4)
			{
				SoundManager.PlaySFX (OOF_4);
				SoundManager.PlaySFX (Bang4);
			}
			
			if (TheRandom == 5)
			{
				SoundManager.PlaySFX (OOF_5);
				SoundManager.PlaySFX (Bang5);
				Debug.Log(collision.relativeVelocity.y);
			}
			
		}
	}
	
	void OnTriggerEnter2D(Collider2D c)
	{
		if(c.tag == "Sand")
		{
			TheHit = HardHitSand;
		}

		if(c.tag == "Grass")
		{
			TheHit = HardHit;
		}

		if(c.tag == "Dust")
		{
			TheHit = HardHit;
		}

		if(c.tag == "RedDust")
		{
			TheHit = HardHitRed;
		}

		if(c.tag == "Snow")
		{
			TheHit = HardHitSnow;
		}
	}
}
