/*
 * Makes the camera trail a target given through SetTarget. While the target moves right faster
 * than 10 units per second, the camera zooms out and leads ahead of it, and otherwise it eases
 * back. Each physics step it lerps the size and offsets and moves toward the offset point at z
 * -80. It then clamps so the view bottom stays at or above y 0 and the view edges stay inside the
 * bounds read from EasyHill2DManager at start.
 */
using UnityEngine;

public class CameraFollow2D : MonoBehaviour {
	private Transform target;
	public float delay = 0.7f;
	
	public float distance = 40f;
	
	public float maxX;
	public float minX;
	
	public float TheDistance;
	
	public float smoothTime = 0.1f;
	
	public float VertOffset;
	
	private float offsetX;
	
	private float minCamOrthoSize = 20f;
	private float maxCamOrthoSize = 45f;
	
	private float height;
	private float width;
	private Camera cam;
	
	private int characterNumber;
	
	public void SetTarget(Transform t) {
		this.target = t;
	}
	
	void Start () {
		//help from following site:
		//http://forum.unity3d.com/threads/92863-Restict-camera-to-boundaries
		minX = EasyHill2DManager.Instance().getMinX();
		maxX = EasyHill2DManager.Instance().getMaxX();
		
		// Visible height and width are measured here and again each step, as the ortho size changes.
		cam = Camera.main;
		height = 2f * cam.orthographicSize;
		width = height * cam.aspect;
		
		if(PlayerPrefs.HasKey("CharInt"))
		{
			characterNumber = PlayerPrefs.GetInt("CharInt");
		}else{
			characterNumber = 1;
		}
		
		// Saved character 3 or 6 gets a shorter lead of 25 instead of 40. With no saved value,
		// character 1 is assumed.
		if(characterNumber == 3 || characterNumber == 6)
		{
			offsetX = 25f;
		}else{
			offsetX = 40f;	
		}
	}

	void FixedUpdate () {
		
		if(target)
		{
			float TheVelocity;
			
			TheVelocity = target.rigidbody2D.velocity.x;

			float TheOrtho = camera.orthographicSize;
			
			// Each of these lerps moves a fraction Time.deltaTime * smoothTime of the way. With a
			// 0.02 step and a smoothTime of 0.1, that is 0.2 percent per step.
			float LerpOrthoUp = Mathf.Lerp(TheOrtho, maxCamOrthoSize, Time.deltaTime * smoothTime);
			
			float LerpOrthoDown = Mathf.Lerp(TheOrtho, minCamOrthoSize, Time.deltaTime * smoothTime);
			
			if(TheVelocity > 10f)
			{
				camera.orthographicSize = LerpOrthoUp;
				
				TheDistance = Mathf.Lerp(TheDistance, offsetX, Time.deltaTime * smoothTime);
			
				VertOffset = Mathf.Lerp(VertOffset, -20f, Time.deltaTime * smoothTime);
			
			}else{
				
				camera.orthographicSize = LerpOrthoDown;
				
				TheDistance = Mathf.Lerp(TheDistance, 0f, Time.deltaTime * smoothTime);
			
				VertOffset = Mathf.Lerp(VertOffset, 0f, Time.deltaTime * smoothTime);
			}
			
			transform.position = Vector3.Lerp(transform.position, new Vector3(target.position.x + TheDistance, target.position.y + VertOffset, -80.0f), Time.deltaTime * delay);
			
			height = 2f * cam.orthographicSize;
			width = height * cam.aspect;
			
			if(transform.position.y < height/2)
			{
				transform.position = new Vector3(transform.position.x, height/2, transform.position.z);
			}
			
			// Keeps the view edges inside minX..maxX, using the width at the current ortho size.
			if(transform.position.x < minX + width/2)
			{
				transform.position = new Vector3(minX + width/2, transform.position.y, transform.position.z);
			}
			
			if(transform.position.x > (maxX - width/2))
			{
				transform.position = new Vector3(maxX - width/2, transform.position.y, transform.position.z);
			}
		}
		
	}
}
