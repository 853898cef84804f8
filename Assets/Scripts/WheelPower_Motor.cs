using UnityEngine;

/// <summary>
/// Holds no state or behaviour, so attaching it changes nothing.
/// </summary>
public class WheelPower_Motor : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
}
