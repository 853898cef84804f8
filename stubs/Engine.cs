// Stand-in for the Unity engine (UnityEngine): the player loop that drives the game's scripts, and a
// small host API (not Unity's) through which the start and the tests play the engine's part: scenes,
// frames, prefabs, mouse, touch, keys, contacts and triggers.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly HashSet<string> keys = new HashSet<string>();
        internal static readonly HashSet<string> buttons = new HashSet<string>();
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static Touch? touch;
        public static Vector3 acceleration;

        static readonly List<KeyValuePair<string, Action>> scenes = new List<KeyValuePair<string, Action>>();
        static readonly Dictionary<Object, float> dying = new Dictionary<Object, float>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();
        static int? pendingLevel;
        static Vector2? guiClick;
        static float time;

        public static void AddScene(string name, Action build)
        {
            scenes.Add(new KeyValuePair<string, Action>(name, build));
        }

        // Runs one frame; returns whether a level was loaded at its end.
        public static bool Frame()
        {
            // What a Start creates is awoken and started in the same frame.
            do
            {
                foreach (var b in Behaviours().Where(b => !b.awoken).ToList())
                {
                    b.awoken = true;
                    Send(b, "Awake");
                }
                foreach (var b in Behaviours().Where(b => b.awoken && !b.started))
                {
                    if (!Gets(b))
                        continue;
                    b.started = true;
                    Send(b, "Start");
                }
            } while (Behaviours().Any(b => !b.awoken));
            if (Time.timeScale > 0)
            {
                // FixedUpdate and the physics step run exactly once per frame here, with the same
                // deltaTime as Update. Unity runs them on a separate fixed timestep, which can
                // give zero or several steps in one frame.
                Broadcast("FixedUpdate");
                Physics();
            }
            Broadcast("Update");
            // OnGUI is sent once per frame and sees at most one host click. Unity calls it once
            // for each GUI event, layout and repaint included.
            Broadcast("OnGUI");
            guiClick = null;

            time += Time.deltaTime;
            foreach (var d in dying.Where(d => d.Value <= time).ToList())
            {
                dying.Remove(d.Key);
                Kill(d.Key);
            }
            keys.Clear();
            buttons.Clear();
            if (touch != null)
                touch = touch.Value.phase == TouchPhase.Ended ? (Touch?)null : new Touch { position = touch.Value.position, phase = TouchPhase.Stationary };

            if (pendingLevel == null)
                return false;
            int level = pendingLevel.Value;
            pendingLevel = null;
            foreach (var o in objects.ToList())
                Kill(o);
            dying.Clear();
            Application.loadedLevel = level;
            Application.loadedLevelName = scenes[level].Key;
            scenes[level].Value();
            Debug.Log("Loaded level " + scenes[level].Key);
            return true;
        }

        // Keeps an object out of the scene: no messages, not found; Instantiate copies it in.
        public static void Prefab(GameObject go)
        {
            objects.Remove(go);
            foreach (Transform child in go.transform)
                Prefab(child.gameObject);
        }

        // The first scene object of that name, active or not.
        public static GameObject Named(string name)
        {
            return objects.FirstOrDefault(o => o.name == name);
        }

        public static void Click(GameObject go)
        {
            foreach (var m in new[] { "OnMouseEnter", "OnMouseDown", "OnMouseUp", "OnMouseExit" })
                SendTo(go, m, null);
        }

        public static void Hover(GameObject go) { SendTo(go, "OnMouseEnter", null); }
        public static void Leave(GameObject go) { SendTo(go, "OnMouseExit", null); }

        // A finger goes down at the centre of the object's GUITexture rect.
        public static void Touch(GameObject go)
        {
            var g = go.guiTexture;
            var r = g.pixelInset;
            var p = new Vector2(g.transform.position.x * Screen.width + r.x + r.width / 2, g.transform.position.y * Screen.height + r.y + r.height / 2);
            touch = new Touch { position = p, phase = TouchPhase.Began };
        }

        public static void Lift()
        {
            if (touch != null)
                touch = new Touch { position = touch.Value.position, phase = TouchPhase.Ended };
        }

        public static void Key(string name) { keys.Add(name); }
        public static void Button(string name) { buttons.Add(name); }
        public static void Axis(string name, float value) { axes[name] = value; }
        public static void ClickGui(float x, float y) { guiClick = new Vector2(x, y); }

        public static void Collide(GameObject a, GameObject b, Vector2 relativeVelocity)
        {
            var c = new Collision2D { relativeVelocity = relativeVelocity };
            foreach (var m in new[] { "OnCollisionEnter2D", "OnCollisionStay2D" })
            {
                SendTo(a, m, c);
                SendTo(b, m, c);
            }
        }

        public static void Part(GameObject a, GameObject b)
        {
            SendTo(a, "OnCollisionExit2D", new Collision2D());
            SendTo(b, "OnCollisionExit2D", new Collision2D());
        }

        public static void Trigger(GameObject a, GameObject b)
        {
            SendTo(a, "OnTriggerEnter2D", b.GetComponent<Collider2D>());
            SendTo(b, "OnTriggerEnter2D", a.GetComponent<Collider2D>());
        }

        public static void Untrigger(GameObject a, GameObject b)
        {
            SendTo(a, "OnTriggerExit2D", b.GetComponent<Collider2D>());
            SendTo(b, "OnTriggerExit2D", a.GetComponent<Collider2D>());
        }

        public static void DrawGizmos()
        {
            Broadcast("OnDrawGizmos");
        }

        public static IEnumerable<string> Prefs()
        {
            return PlayerPrefs.All();
        }

        public static void Reset()
        {
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            foreach (var o in objects.ToList())
                Kill(o);
            scenes.Clear();
            dying.Clear();
            pendingLevel = null;
            PlayerPrefs.DeleteAll();
            keys.Clear();
            buttons.Clear();
            axes.Clear();
            touch = null;
            guiClick = null;
            acceleration = Vector3.zero;
            Time.timeScale = 1;
            time = 0;
            Application.platform = RuntimePlatform.LinuxPlayer;
            Application.loadedLevel = 0;
            Application.loadedLevelName = null;
            Screen.width = 1024;
            Screen.height = 768;
        }

        internal static int SceneIndex(string name)
        {
            return scenes.FindIndex(s => s.Key == name);
        }

        internal static void Load(int index, string name)
        {
            if (index >= 0 && index < scenes.Count)
                pendingLevel = index;
            else
                Debug.Log("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
        }

        internal static Camera MainCamera()
        {
            return objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy)
                .Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
        }

        internal static bool GuiHit(Rect r)
        {
            var p = guiClick;
            return p != null && p.Value.x >= r.x && p.Value.x < r.x + r.width && p.Value.y >= r.y && p.Value.y < r.y + r.height;
        }

        internal static GameObject Clone(GameObject original, Vector3 position, Quaternion rotation)
        {
            if (original == null)
                throw new ArgumentException("The Object you want to instantiate is null.");
            var map = new Dictionary<Object, Object>();
            var copy = Copy(original, null, map);
            copy.name = original.name + "(Clone)";
            foreach (var c in map.Values.OfType<Component>())
                for (var t = c.GetType(); t != null; t = t.BaseType)
                    foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (f.GetValue(c) is Object o && map.TryGetValue(o, out var mapped))
                            f.SetValue(c, mapped);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            return copy;
        }

        static GameObject Copy(GameObject o, Transform parent, Dictionary<Object, Object> map)
        {
            var g = new GameObject(o.name) { tag = o.tag, activeSelf = o.activeSelf };
            g.transform.parent = parent;
            g.transform.localPosition = o.transform.localPosition;
            g.transform.localScale = o.transform.localScale;
            g.transform.rotation = o.transform.rotation;
            map[o] = g;
            map[o.transform] = g.transform;
            foreach (var c in o.components.Where(c => !(c is Transform)))
            {
                var k = c.Copy();
                k.gameObject = g;
                if (k is MonoBehaviour b)
                    b.awoken = b.started = false;
                g.components.Add(k);
                map[c] = k;
            }
            foreach (Transform child in o.transform)
                Copy(child.gameObject, g.transform, map);
            return g;
        }

        internal static void Destroy(Object obj, float t)
        {
            if (obj == null)
                return;
            dying[obj] = dying.TryGetValue(obj, out var due) ? Math.Min(due, time + t) : time + t;
        }

        static void Kill(Object o)
        {
            o.destroyed = true;
            if (o is Component c)
            {
                c.gameObject.components.Remove(c);
                return;
            }
            var g = (GameObject)o;
            objects.Remove(g);
            if (g.transform.parent != null)
                g.transform.parent.children.Remove(g.transform);
            foreach (var k in g.components)
                k.destroyed = true;
            foreach (Transform child in g.transform)
                Kill(child.gameObject);
        }

        // velocity and spin grow by force and torque (mass 1), shrink by drag, and move the body.
        static void Physics()
        {
            float dt = Time.deltaTime;
            // Bodies only move by their own velocity: there is no gravity, mass, collision or
            // joint solving, as Unity's 2D physics has. angularVelocity is kept but never turns
            // the transform.
            foreach (var o in objects.Where(o => o.activeInHierarchy).ToList())
            {
                var rb = o.GetComponent<Rigidbody2D>();
                if (rb == null)
                    continue;
                var v = new Vector2(rb.velocity.x + rb.force.x * dt, rb.velocity.y + rb.force.y * dt);
                rb.velocity = v * (1 / (1 + rb.drag * dt));
                rb.angularVelocity = (rb.angularVelocity + rb.torque * dt) / (1 + rb.angularDrag * dt);
                rb.transform.position = rb.transform.position + (Vector3)(rb.velocity * dt);
                rb.force = new Vector2(0, 0);
                rb.torque = 0;
            }
        }

        static IEnumerable<MonoBehaviour> Behaviours()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Gets(MonoBehaviour b)
        {
            return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;
        }

        static void Broadcast(string message)
        {
            foreach (var b in Behaviours())
                if (b.started && Gets(b))
                    Send(b, message, null);
        }

        static void SendTo(GameObject go, string message, object arg)
        {
            foreach (var b in go.components.OfType<MonoBehaviour>().ToList())
                if (Gets(b))
                    Send(b, message, arg);
        }

        // Calls the named method, private or public, with or without its one parameter; an
        // exception is printed and the frame goes on, as in Unity's console.
        static void Send(MonoBehaviour b, string message, object arg = null)
        {
            var type = b.GetType();
            if (!methods.TryGetValue(type.FullName + "." + message, out var m))
            {
                for (var t = type; m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                    m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(x => x.Name == message && x.GetParameters().Length <= 1);
                methods[type.FullName + "." + message] = m;
            }
            if (m == null)
                return;
            try
            {
                // A method with one parameter receives arg even if it is null, as the Broadcast
                // messages always pass.
                m.Invoke(b, m.GetParameters().Length == 0 ? null : new[] { arg });
            }
            catch (TargetInvocationException e)
            {
                var x = e.InnerException;
                Console.WriteLine(x.GetType().Name + ": " + x.Message + " (" + type.Name + "." + message + ")");
            }
        }
    }
}
