/*
 * Button that loads the "Main_Screen" scene when the mouse is released over it, and enlarges by
 * 0.05 per axis while hovered.
 */
using UnityEngine;

public class Back_btn : MonoBehaviour
{
		void Start ()
		{
		}
	
		void OnMouseEnter ()
		{
				transform.localScale = transform.localScale + new Vector3 (0.05f, 0.05f, 0.05f);			
		}
	
		void OnMouseExit ()
		{
				transform.localScale = transform.localScale + new Vector3 (-0.05f, -0.05f, -0.05f);			
		}
	
		void OnMouseUp ()
		{
				Application.LoadLevel ("Main_Screen");
			
		}
}
