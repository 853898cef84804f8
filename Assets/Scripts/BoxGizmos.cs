/*
 * Draws a solid editor gizmo cube in gizmoColor that matches this object's BoxCollider, offset by
 * the collider's center.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class BoxGizmos : MonoBehaviour
{

	public Color gizmoColor; 
	void OnDrawGizmos ()
	{
		Gizmos.color = gizmoColor;
		Gizmos.DrawCube (transform.position + GetComponent<BoxCollider>().center, GetComponent<BoxCollider>().size);
	}

}
