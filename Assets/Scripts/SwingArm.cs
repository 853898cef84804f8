/*
 * Each frame, turns this object about z so that it follows the target's position in the 2D plane.
 */
using UnityEngine;

public class SwingArm : MonoBehaviour {

    public Transform target;
    Vector3 target_pos;
    Vector3 object_pos;
    float angle;

    void Start()
    {
  
    }

    void Update()
    {
        target_pos = target.position; 
        target_pos.z = 0; 
        object_pos = transform.position;
        target_pos.x = target_pos.x - object_pos.x;
        target_pos.y = target_pos.y - object_pos.y;
        // Atan2 gives the heading in degrees, and this -90 plus the one below offset it by 180: a
        // target straight to the right gives 0, then -180.
        angle = Mathf.Atan2(target_pos.y, target_pos.x) * Mathf.Rad2Deg - 90; 

        transform.rotation = Quaternion.Euler(new Vector3(0, 0, angle - 90));

    }

    
}
