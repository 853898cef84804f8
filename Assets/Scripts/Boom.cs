using UnityEngine;

/// <summary>
/// Empty behaviour; attaching it adds no state or per-frame work.
/// </summary>
public class Boom : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
