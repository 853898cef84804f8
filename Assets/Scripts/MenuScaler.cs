/*
 * Each frame sets this object's uniform scale to the main camera's orthographic size, so it
 * resizes with camera zoom.
 */
using UnityEngine;

public class MenuScaler : MonoBehaviour
{
	
		private Camera TheCam;
		private Vector3 TheScale;
	
		// Use this for initialization
		void Start ()
		{
			
				TheCam = Camera.main; 
		}

		void Update ()
		{
				
				transform.localScale  = new Vector3 (TheCam.orthographicSize, TheCam.orthographicSize,TheCam.orthographicSize);
		}
}
