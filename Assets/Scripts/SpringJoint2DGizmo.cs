/*
 * A Joint2DGizmo marker component that requires a SpringJoint2D on the same object.
 */
using UnityEngine;

[RequireComponent(typeof(SpringJoint2D))]
public class SpringJoint2DGizmo : Joint2DGizmo
{
}
