/*
 * Unlocks a bike tile when any of three conditions holds: the saved time for TheLevel is below
 * TheTimeToBeat, the TheIAPSet purchase flag reads "YES", or "Bike_Track_All" reads "YES". When
 * unlocked, it shows theActive, hides BuyButton and sets CanUse, which BikeChose reads. Otherwise
 * it does the reverse. Update repeats the test using the time read once in Start, so only a change
 * to the purchase flags can flip the state while the screen is open.
 */
using UnityEngine;

public class BikeDisable : MonoBehaviour {

    public float TheTimeToBeat;
    public string TheLevel;
    public string TheIAPSet;
    float TheStoredTime = 20000;
    public Sprite theActive;
	public Sprite theInactive;
	public GameObject BuyButton;
	public bool CanUse;
	
    // Use this for initialization
    void Start () {
        if (PlayerPrefs.HasKey("Time_" + TheLevel))
        {
			TheStoredTime = PlayerPrefs.GetFloat("Time_" + TheLevel);
        }
        else
        {
			// With no saved time, 20000 is used, so the time condition unlocks only when
			// TheTimeToBeat is above 20000.
			TheStoredTime = 20000;
        }
        
		Debug.Log(TheStoredTime);
		
        if ((TheStoredTime < TheTimeToBeat) || (PlayerPrefs.GetString(TheIAPSet) == "YES") || (PlayerPrefs.GetString("Bike_Track_All") == "YES"))
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = theActive;
			BuyButton.SetActive(false);
			CanUse = true;
        }
        else
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = theInactive;
			BuyButton.SetActive(true);
			CanUse = false;
        }
    }
	
	void Update () {
        if ((TheStoredTime < TheTimeToBeat) || (PlayerPrefs.GetString(TheIAPSet) == "YES") || (PlayerPrefs.GetString("Bike_Track_All") == "YES"))
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = theActive;
			BuyButton.SetActive(false);
			CanUse = true;
        }
        else
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = theInactive;
			BuyButton.SetActive(true);
			CanUse = false;
        }
	}
}
