/*
 * Purchase button for the item named by Sku. It hides its sprite once that item or
 * "Bike_Track_All" is flagged "YES", and on release it asks SmartIAP to purchase Sku.
 */
using UnityEngine;

public class BuyExpansion : MonoBehaviour {
	
	public string Sku;
	
	// Update is called once per frame
	void Update () {
		if (PlayerPrefs.GetString(Sku) == "YES" || PlayerPrefs.GetString("Bike_Track_All") == "YES") {
			gameObject.GetComponent<SpriteRenderer>().enabled = false;
		} else {
			gameObject.GetComponent<SpriteRenderer>().enabled = true;
		}	
	}
	
	void OnMouseDown() {
		transform.localScale = transform.localScale + new Vector3(0.1f, 0.1f, 0.1f);
	}
	
	void OnMouseUp() {
		SmartIAP.Instance().Purchase(Sku);
		transform.localScale = transform.localScale + new Vector3(-0.1f, -0.1f, -0.1f);
	}
}
