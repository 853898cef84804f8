/*
 * Each OnGUI pass draws two immediate-mode buttons, a 200 by 100 image button centred on screen
 * and a small text button, and logs any click.
 */
using UnityEngine;

public class Buttons : MonoBehaviour {
    public Texture btnTexture;

    public GUISkin TheSkin;
 
    void OnGUI()
    {
		GUI.skin = TheSkin;
        if (GUI.Button(new Rect(Screen.width/2 - 100, Screen.height/2 - 50, 200, 100), btnTexture))
            Debug.Log("Clicked the button with an image");
 
        if (GUI.Button(new Rect(10,70, 50, 30), "Click"))
            Debug.Log("Clicked the button with text");
    }
}
