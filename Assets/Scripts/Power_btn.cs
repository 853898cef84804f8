/*
 * Acts as a power choice. Clicking stores its horsepower, torque and powerLevel in PlayerPrefs.
 * Every frame, the button shows theActive sprite only when the saved PowerLevel equals its own
 * powerLevel.
 */
using UnityEngine;

public class Power_btn : MonoBehaviour {

		public float TheHorsepower;
		public float TheTorque;
		public int powerLevel;

		private int TheLevel;

		public Sprite theActive;
		public Sprite theInactive;

	// Use this for initialization
	void Start () {
		
		if(PlayerPrefs.HasKey("PowerLevel"))
		{
			TheLevel = PlayerPrefs.GetInt("PowerLevel");
		}
		else
		{
			
			// Without a saved PowerLevel, level 3 is treated as selected.
			TheLevel = 3;
		}

		if(TheLevel == powerLevel)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = theActive;
		}
		else
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = theInactive;
		
		}

	
	}
	
	// Update is called once per frame
	void Update () {
	

		// Re-reading every frame lets a click on another button update this one's sprite; without
		// the key, TheLevel keeps its Start value of 3.
		if(PlayerPrefs.HasKey("PowerLevel"))
		{
			TheLevel = PlayerPrefs.GetInt("PowerLevel");
		}




		if(TheLevel == powerLevel)
		{
			gameObject.GetComponent<SpriteRenderer>().sprite = theActive;
		}
		else
		{
			
			gameObject.GetComponent<SpriteRenderer>().sprite = theInactive;
		}

	

	}
	
	void OnMouseEnter () {
	
	
			transform.localScale += new Vector3(0.05f, 0.05f, 0.05f);
		
		
	}

	void OnMouseExit () {

			transform.localScale += new Vector3(-0.05f, -0.05f, -0.05f);
	}

	void OnMouseUp () {

		PlayerPrefs.SetFloat("Horsepower", TheHorsepower);
		PlayerPrefs.SetFloat("Torque",TheTorque);
		PlayerPrefs.SetInt("PowerLevel", powerLevel);
	
		TheLevel = PlayerPrefs.GetInt("PowerLevel");
		
		Debug.Log (TheLevel);
	
	
	
	}

}
