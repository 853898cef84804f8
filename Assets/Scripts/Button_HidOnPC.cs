using UnityEngine;

/// <summary>
/// Hides this object's renderer on every platform except iPhone.
/// </summary>
public class Button_HidOnPC : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		if (Application.platform != RuntimePlatform.IPhonePlayer)
		{
			renderer.enabled = false;
		}
		
	}
	// Update is called once per frame
	void Update () {
	
	}
}
