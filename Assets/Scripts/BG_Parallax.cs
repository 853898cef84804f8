/*
 * Each frame, places this background at the main camera's position scaled by ParallaxFactor plus a
 * fixed offset, and keeps its own z.
 */
using UnityEngine;

public class BG_Parallax : MonoBehaviour {
	
	public float ParallaxFactor = 1f;
	public float X_Offset;
	public float Y_Offset;
	private Transform Target;

	private float TheX;
	private float TheY;
	
	// Use this for initialization
	void Start () {
		Target = GameObject.Find("Main Camera").transform;
	}
	
	// Update is called once per frame
	void Update () {
			
		// With a factor of 0.5 and a camera x of 100, x becomes 50 plus X_Offset.
		TheX = Target.transform.position.x * ParallaxFactor + X_Offset;
		
		TheY = Target.transform.position.y * ParallaxFactor + Y_Offset;
		
		transform.position = new Vector3(TheX, TheY, transform.position.z);
		
	}


}
