using UnityEngine;
[System.Serializable]
public partial class CameraTest : UnityEngine.MonoBehaviour
{
    public UnityEngine.Transform target;
    public float smoothTime;
    private UnityEngine.Vector3 velocity;
    public CameraTest()
    {
        smoothTime = 0.3f;
        velocity = UnityEngine.Vector3.zero;
    }
    public virtual void Update()
    {
        // Offset is in the target's local space, so it turns and scales with the target.
        UnityEngine.Vector3 targetPos = target.TransformPoint(new UnityEngine.Vector3(0, 5, -10));
        this.transform.position = UnityEngine.Vector3.SmoothDamp(this.transform.position, targetPos, ref velocity, smoothTime);
    }
}
