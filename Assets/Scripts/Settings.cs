/*
 * Hovering enlarges this object, and releasing a click over it loads the Settings scene.
 */
using UnityEngine;

public class Settings : MonoBehaviour {

	void Start () {
	
	}
	
    void OnMouseEnter ()
    {
        transform.localScale += new Vector3 (.05f, .05f, .05f);

    }

    void OnMouseExit ()
    {
        // Undoes the 0.05 growth from OnMouseEnter, so repeated hovers do not accumulate.
        transform.localScale += new Vector3  (-.05f,  -.05f,-.05f);
    }

    void OnMouseUp ()
    {
        Application.LoadLevel("Settings");
    }

}
