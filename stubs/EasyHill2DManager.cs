// Stand-in for the EasyHill2D terrain plugin (third-party, not to be had): the hill in the loaded scene,
// whose nodes are its child transforms.
using System.Linq;
using UnityEngine;

public class EasyHill2DManager : MonoBehaviour
{
    public static EasyHill2DManager Instance()
    {
        return Engine.objects.Select(o => o.GetComponent<EasyHill2DManager>()).FirstOrDefault(h => h != null);
    }

    public float getMinX()
    {
        return transform.Cast<Transform>().Min(t => t.position.x);
    }

    public float getMaxX()
    {
        return transform.Cast<Transform>().Max(t => t.position.x);
    }
}
