/*
 * Loads four 2D physics materials from Resources when the object starts, then sets its 2D
 * collider's shared material to the one that matches this object's tag.
 */
using UnityEngine;

public class Add_PhysMat : MonoBehaviour {
	private PhysicsMaterial2D GrassMat;
	private PhysicsMaterial2D DirtMat;
	private PhysicsMaterial2D SandMat;
	private PhysicsMaterial2D SnowMat;

	private PhysicsMaterial2D TheSurface;

	// Use this for initialization
	void Start () {
		GrassMat = Resources.Load("Materials/Grass") as PhysicsMaterial2D;
		DirtMat = Resources.Load("Materials/Dirt") as PhysicsMaterial2D;
		SandMat = Resources.Load("Materials/Sand") as PhysicsMaterial2D;
		SnowMat = Resources.Load("Materials/Snow") as PhysicsMaterial2D;

		if(gameObject.tag == "Grass")
		{
			TheSurface = GrassMat;
		}
		
		// The Dust tag maps to the Dirt material. A tag that matches none of the four leaves
		// TheSurface null, and null is what gets assigned.
		if(gameObject.tag == "Dust")
		{
			TheSurface = DirtMat;
		}
		
		if(gameObject.tag == "Sand")
		{
			TheSurface = SandMat;
		}

		if(gameObject.tag == "Snow")
		{
			TheSurface = SnowMat;
		}

		collider2D.sharedMaterial = TheSurface;
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
