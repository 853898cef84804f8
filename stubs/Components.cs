// Stand-in for the Unity engine (UnityEngine): the built-in components and named assets the game's
// scripts use. Physics here is the plain step in Engine; contacts and triggers come from the host.
using System.IO;

namespace UnityEngine
{
    public class Sprite : Object { }
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class AudioClip : Object { }
    public class PhysicsMaterial2D : Object { }
    public class GUISkin : Object { }

    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        public string sortingLayerName { get; set; }
        public int sortingOrder { get; set; }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
    }

    public class GUITexture : Behaviour
    {
        public Texture texture { get; set; }
        public Rect pixelInset { get; set; }

        // The rect is placed by the transform's position in screen fractions plus the pixel inset.
        public bool HitTest(Vector3 p)
        {
            float left = transform.position.x * Screen.width + pixelInset.x;
            float bottom = transform.position.y * Screen.height + pixelInset.y;
            return p.x >= left && p.x < left + pixelInset.width && p.y >= bottom && p.y < bottom + pixelInset.height;
        }
    }

    public class GUIText : Behaviour
    {
        public string text { get; set; }
    }

    public class Camera : Behaviour
    {
        public float orthographicSize { get; set; } = 5;
        public float aspect { get { return (float)Screen.width / Screen.height; } }
        public Color backgroundColor { get; set; }

        public static Camera main { get { return Engine.MainCamera(); } }
    }

    public class Rigidbody2D : Component
    {
        internal Vector2 force;
        internal float torque;

        public Vector2 velocity { get; set; }
        public float angularVelocity { get; set; }
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;

        public void AddForce(Vector2 f)
        {
            force = new Vector2(force.x + f.x, force.y + f.y);
        }

        public void AddTorque(float t)
        {
            torque += t;
        }
    }

    public class Collider2D : Behaviour
    {
        public PhysicsMaterial2D sharedMaterial { get; set; }
    }

    public class Collision2D
    {
        public Vector2 relativeVelocity { get; internal set; }
    }

    public class BoxCollider : Component
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = new Vector3(1, 1, 1);
    }

    public class Joint2D : Behaviour { }
    public class DistanceJoint2D : Joint2D { }
    public class HingeJoint2D : Joint2D { }
    public class SliderJoint2D : Joint2D { }
    public class SpringJoint2D : Joint2D { }

    public class AudioSource : Behaviour
    {
        public float pitch { get; set; } = 1;
        public float volume { get; set; } = 1;
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play()
        {
            // Here this only sets the flag; Unity's Play also starts emitting particles.
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public static class Resources
    {
        // Reads the Resources folder beside the program; only physics materials ship there.
        public static Object Load(string path)
        {
            var file = Path.Combine(System.AppContext.BaseDirectory, "Resources", path + ".physicsMaterial2D");
            // Any path without a matching .physicsMaterial2D file gives null. Unity's
            // Resources.Load returns any asset kind in a Resources folder.
            return File.Exists(file) ? new PhysicsMaterial2D { name = Path.GetFileName(path) } : null;
        }
    }
}
