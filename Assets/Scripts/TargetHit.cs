using UnityEngine;

public class TargetHit : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
        // Stopped at start so the effect plays only while something is inside the trigger.
        particleSystem.Stop();
	}

    void OnTriggerEnter2D()
    {
        particleSystem.Play();
    }

    void OnTriggerExit2D()
    {
        // Any exit stops it, even if another collider is still inside.
        particleSystem.Stop();
    }
	
	// Update is called once per frame
	void Update () 
	{

	}
}
