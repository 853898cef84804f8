/*
 * A Joint2DGizmo marker component that requires a DistanceJoint2D on the same object.
 */
using UnityEngine;

[RequireComponent(typeof(DistanceJoint2D))]
public class DistanceJoint2DGizmo : Joint2DGizmo
{
}
