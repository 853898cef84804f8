/*
 * Enlarges the object by 0.1 per axis while it is pressed and undoes the change on release.
 */
using UnityEngine;

public class ButtonScaler : MonoBehaviour {
	
	void OnMouseDown() {
		transform.localScale = transform.localScale + new Vector3(0.1f, 0.1f, 0.1f);
	}
	
	void OnMouseUp() {
		transform.localScale = transform.localScale + new Vector3(-0.1f, -0.1f, -0.1f);
	}
}
