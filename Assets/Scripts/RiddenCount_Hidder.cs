using UnityEngine;

/// <summary>
/// Start and Update both have empty bodies.
/// </summary>
public class RiddenCount_Hidder : MonoBehaviour {

		
		

	// Use this for initialization
	void Start () {
		
		
			
	}
	
	// Update is called once per frame
	void Update () {
	
	
	
	
	}
}
