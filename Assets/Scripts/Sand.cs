/*
 * Slows rigidbodies inside a trigger zone by raising their drag, then sets a low drag when they
 * leave.
 */
using UnityEngine;

public class Sand : MonoBehaviour {


	void OnTriggerEnter2D(Collider2D c)
	{
        try
        {
            Debug.Log(c.rigidbody2D.velocity.x);
            // Only the signed x velocity is compared, so 30 or -100 gives drag 15 and 70 gives 2.
            if (c.rigidbody2D.velocity.x < 60)
            {
                c.rigidbody2D.drag = 15;
            }
            else
            {
                c.rigidbody2D.drag = 2;
            }
        }
        catch
        {
            
        }
	}
	void OnTriggerExit2D(Collider2D c)
	{		
        try
        {
        c.rigidbody2D.drag = 0.1f;
        }
        catch
        { 
            
        }
	}
}
