/*
 * A Joint2DGizmo marker component that requires a SliderJoint2D on the same object.
 */
using UnityEngine;

[RequireComponent(typeof(SliderJoint2D))]
public class SliderJoint2DGizmo : Joint2DGizmo
{
}
