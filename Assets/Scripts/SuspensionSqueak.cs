/*
 * On a hard collision, picks a random number and plays one of five squeak clips according to which
 * band it falls in.
 */
using UnityEngine;

public class SuspensionSqueak : MonoBehaviour {

	public AudioClip Squeak1;
	public AudioClip Squeak2;
	public AudioClip Squeak3;
	public AudioClip Squeak4;
	public AudioClip Squeak5;
	int TheRandom;

	void Start () {
	
	}

	void Update () {
	
	}

    void OnCollisionEnter2D(Collision2D collision)
    {
        // Only contacts whose relative y velocity is below -50 count as hard; gentler ones play
        // nothing.
        if (collision.relativeVelocity.y < -50)
        {
            // Integer Random.Range excludes its maximum, so TheRandom is 1 to 50, and each band
            // below spans eight values.
            TheRandom = Random.Range(1, 51);

            if (TheRandom > 1 && TheRandom < 10)
            {
                SoundManager.PlaySFX(Squeak1);
            }

            if (TheRandom > 11 && TheRandom < 20)
            {
                SoundManager.PlaySFX(Squeak2);
            }

            if (TheRandom > 21 && TheRandom < 30)
            {
                SoundManager.PlaySFX(Squeak3);
            }

            if (TheRandom > 31 && TheRandom < 40)
            {
                SoundManager.PlaySFX(Squeak4);
            }

            if (TheRandom > 41 && TheRandom < 50)
            {
                SoundManager.PlaySFX(Squeak5);
            }
        }
    }

}
