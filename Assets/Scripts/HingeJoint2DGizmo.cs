/*
 * A Joint2DGizmo marker component that requires a HingeJoint2D on the same object.
 */
using UnityEngine;

[RequireComponent(typeof(HingeJoint2D))]
public class HingeJoint2DGizmo : Joint2DGizmo
{
}
