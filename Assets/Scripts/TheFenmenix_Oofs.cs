/*
 * Halves the sound volume at start, then on collisions plays a random grunt clip chosen from a set
 * that depends on how hard the hit was.
 */
using UnityEngine;

public class TheFenmenix_Oofs : MonoBehaviour {

	public AudioClip OOF_1;
    public AudioClip OOF_2;
    public AudioClip OOF_3;
    public AudioClip OOF_4;
    public AudioClip OOF_5;
	int TheRandom;

	void Start () {

		SoundManager.SetVolume(0.5F);
	}

    void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.relativeVelocity.y < -75)
        {
            // Integer Range excludes 4, so one of the first three clips is chosen.
            TheRandom = Random.Range(1, 4);

            Debug.Log(TheRandom);
            Debug.Log(collision.relativeVelocity.y);

            if (TheRandom == 1)
            {
                SoundManager.Play(OOF_1, false);
            }

            if (TheRandom == 2)
            {
                SoundManager.Play(OOF_2, false);
            }

            if (TheRandom == 3)
            {
                SoundManager.Play(OOF_3, false);
            }

        }

        // This is not an else-if: a hit below -130 has already passed the -75 test, so it plays a
        // light clip and then OOF_4 or OOF_5, since Range(4, 6) yields 4 or 5.
        if (collision.relativeVelocity.y < -130)
        {
            TheRandom = Random.Range(4, 6);

            if (TheRandom == 4)
            {
                SoundManager.Play(OOF_4, false);
            }

            if (TheRandom == 5)
            {
                SoundManager.Play(OOF_5, false);
            }

            Debug.Log(collision.relativeVelocity.y);

        }  
    
    }

}
