/*
 * Selectable bike tile: each instance compares its BikeInt with the stored "CharInt" preference
 * and shows the active or inactive sprite to match. Every tile re-reads the preference each frame,
 * so clicking one tile stores its number and the other tiles switch to inactive on their next
 * Update. A click is ignored unless the tile is usable. A tile is usable when isBuck is set, or
 * when the BikeDisable component on TheMaster reports CanUse.
 */
using UnityEngine;

public class BikeChose : MonoBehaviour {

    public int BikeInt;
    int CurrentBike;
    public bool isBuck;
    bool CanUse;
	public Sprite theActive;
	public Sprite theInactive;
	bool theCurrent;
	public GameObject TheMaster;

        void Start()
        {
        // Without the key, CurrentBike keeps its default 0, so only a tile whose BikeInt is 0
        // starts active.
        if(PlayerPrefs.HasKey("CharInt")){
            CurrentBike = PlayerPrefs.GetInt("CharInt");
        }
            if (CurrentBike == BikeInt)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = theActive;
            }
            else
            {
				gameObject.GetComponent<SpriteRenderer>().sprite = theInactive;
            }
            
		
        }

        void Update()
        {
            if (PlayerPrefs.HasKey("CharInt"))
            {
                CurrentBike = PlayerPrefs.GetInt("CharInt");
            }
            if (CurrentBike == BikeInt)
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = theActive;
            }
            else
            {
                gameObject.GetComponent<SpriteRenderer>().sprite = theInactive;
            }
            
			if (isBuck){
				CanUse = true;
			} else {
				CanUse = TheMaster.GetComponent<BikeDisable>().CanUse;
			}
        }

        void OnMouseEnter()
        {
            transform.localScale = transform.localScale + new Vector3(0.05f, 0.05f, 0.05f);
        }

        void OnMouseExit()
        {
            transform.localScale = transform.localScale + new Vector3(-0.05f, -0.05f, -0.05f);
        }

        void OnMouseUp()
        {
            if (CanUse)
            {
                PlayerPrefs.SetInt("CharInt", BikeInt);
				Debug.Log(PlayerPrefs.GetInt("CharInt"));
            }
        }

}
