/*
 * A component whose OnGUI hook is empty, so it draws nothing.
 */
using UnityEngine;
[System.Serializable]
public class LastTime : MonoBehaviour
{
    public virtual void OnGUI()
    {}
}
