/*
 * An abstract, empty MonoBehaviour base shared by the per-joint gizmo marker components.
 */
using UnityEngine;

public abstract class Joint2DGizmo : MonoBehaviour
{
}
