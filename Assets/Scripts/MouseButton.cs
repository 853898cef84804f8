/*
 * Logs "Down" plus the object's name whenever it is clicked.
 */
using UnityEngine;

public class MouseButton : MonoBehaviour {

	void OnMouseDown (){
		
		Debug.Log("Down"+name);
		
	}
}
