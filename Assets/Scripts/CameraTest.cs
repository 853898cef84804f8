/*
 * Each frame, eases this object toward a point above and behind the target, turning with it.
 */
using UnityEngine;
[System.Serializable]
public class CameraTest : MonoBehaviour
{
    public Transform target;
    public float smoothTime;
    /// <summary>
    /// SmoothDamp updates this through ref and reads it next frame.
    /// </summary>
    private Vector3 velocity;
    public CameraTest()
    {
        smoothTime = 0.3f;
        velocity = Vector3.zero;
    }
    public virtual void Update()
    {
        Vector3 targetPos = target.TransformPoint(new Vector3(0, 5, -10));
        this.transform.position = Vector3.SmoothDamp(this.transform.position, targetPos, ref velocity, smoothTime);
    }
}
