/*
 * Asks Unity to destroy this object after a ten-second delay, and repeats that request every
 * frame.
 */
using UnityEngine;

public class TimedDestroy : MonoBehaviour {

	void Update () {
	 
		Destroy(this.gameObject, 10);

	}
}
