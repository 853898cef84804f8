using UnityEngine;

public class Destroy : MonoBehaviour {
	
	public GameObject TheBike;
	
	// Use this for initialization
	void Start () {
		TheBike = GameObject.Find("ModernBikeNew(Clone)");
	}
	

	
	void OnTriggerEnter2D(Collider2D c)
	{
		// Only the "ModernBikeNew(Clone)" instance is removed, whichever Player-tagged collider
		// entered.
		if(c.tag == "Player")
		{
			Debug.Log("Dead");
			Destroy(GameObject.Find("ModernBikeNew(Clone)"), 0);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
