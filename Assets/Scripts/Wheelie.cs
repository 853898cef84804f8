/*
 * Shows this object's renderer only while it touches another collider. It starts hidden, the
 * collision callbacks keep FrontGrounded current, and Update copies that flag to the renderer each
 * frame.
 */
using UnityEngine;

public class Wheelie : MonoBehaviour {

	private bool started;
	private bool finished;
	private float LastWheelieTime;

	public GameObject RearWheel;
	public bool FrontGrounded;
	public bool RearGrounded;
	
	public GUIText WheelieTimer;
	private string WheelieTimeString;
	
	// Use this for initialization
	void Start () {
		
		gameObject.renderer.enabled = false;
	}
	
	void Awake()
	{
		
	}

	// Check for ground collisions
	void OnCollisionStay2D(Collision2D other) {
		
        FrontGrounded = true;
		
	}
	void OnCollisionExit2D(Collision2D other) {
		
        FrontGrounded = false;
		
    }

	// Update is called once per frame
	void Update () {
		
		if(FrontGrounded)
		{		
			gameObject.renderer.enabled = true;
		}
		else
		{
			gameObject.renderer.enabled = false;			
		}
		
	}
}
