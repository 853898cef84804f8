// The command runner of the start: each command plays one part of the engine's host, then runs a frame.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Host
{
    public static void Start()
    {
        Engine.Reset();
        Scenes.Register();
        Application.LoadLevel("Main_Screen");
        // The first Step's frame ends by building Main_Screen, and Step then runs that scene's
        // first frame, so the menu has been awoken and started before the first command is read.
        Step();
    }

    // One frame; when it loads a level, the new scene's first frame runs too.
    public static void Step()
    {
        // Only one follow-up frame runs; if that frame queues another level, the next scene's
        // first frame waits for the next Step.
        if (Engine.Frame())
            Engine.Frame();
    }

    public static void Run(string line)
    {
        // Empty entries are dropped, so extra spaces between words are ignored and a blank line
        // does nothing.
        var a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (a.Length == 0)
            return;
        // The words after the command are rejoined with single spaces, so names such as "Main
        // Camera" reach Find whole.
        var rest = string.Join(" ", a.Skip(1));
        try
        {
            switch (a[0])
            {
                case "load": Application.LoadLevel(rest); break;
                // The command returns instead of breaking, so "frames 3" runs exactly three Steps
                // and "frames 0" runs none.
                case "frames": for (int i = 0; i < int.Parse(rest); i++) Step(); return;
                case "click": Engine.Click(Find(rest)); break;
                case "hover": Engine.Hover(Find(rest)); break;
                case "leave": Engine.Leave(Find(rest)); break;
                case "touch": Engine.Touch(Find(rest)); break;
                case "lift": Engine.Lift(); break;
                case "key": Engine.Key(rest); break;
                case "button": Engine.Button(rest); break;
                case "axis": Engine.Axis(a[1], Number(a[2])); break;
                case "tilt": Engine.acceleration = new Vector3(Number(a[1]), 0, 0); break;
                // The last two words are the velocity and the words before them the name: "push
                // Main Camera 3 0.5" sets (3, 0.5) on "Main Camera".
                case "push": Find(string.Join(" ", a.Skip(1).SkipLast(2))).rigidbody2D.velocity = Velocity(a, a.Length - 2); break;
                // Here both names must be single words in a[1] and a[2], with the velocity in a[3]
                // and a[4]; a missing word throws and is reported by the general catch.
                case "collide": Engine.Collide(Find(a[1]), Find(a[2]), Velocity(a, 3)); break;
                case "part": Engine.Part(Find(a[1]), Find(a[2])); break;
                case "enter": Engine.Trigger(Find(a[1]), Find(a[2])); break;
                case "exit": Engine.Untrigger(Find(a[1]), Find(a[2])); break;
                case "guiclick": Engine.ClickGui(Number(a[1]), Number(a[2])); break;
                case "gizmos": Engine.DrawGizmos(); return;
                case "platform": Application.platform = Enum.Parse<RuntimePlatform>(rest); return;
                case "screen": Screen.width = int.Parse(a[1]); Screen.height = int.Parse(a[2]); return;
                case "show": Show(Find(rest)); return;
                case "prefs": foreach (var p in Engine.Prefs()) Console.WriteLine(p); return;
                default: Console.WriteLine("Unknown command: " + a[0]); return;
            }
            // Each other command that succeeds is followed by one Step, so its effects run through
            // a frame. A command that throws skips this Step.
            Step();
        }
        catch (MissingObject e)
        {
            // This catch comes before the general one so a missing name is reported on its own.
            Console.WriteLine("No object named " + e.Message);
        }
        catch (Exception e)
        {
            Console.WriteLine("Cannot run " + line + ": " + e.Message);
        }
    }

    class MissingObject : Exception
    {
        public MissingObject(string name) : base(name) { }
    }

    static GameObject Find(string name)
    {
        return Engine.Named(name) ?? throw new MissingObject(name);
    }

    static float Number(string s)
    {
        // The invariant culture reads "0.5" with a dot on any machine.
        return float.Parse(s, CultureInfo.InvariantCulture);
    }

    static Vector2 Velocity(string[] a, int at)
    {
        return new Vector2(Number(a[at]), Number(a[at + 1]));
    }

    // The object, then per component its public state.
    static void Show(GameObject o)
    {
        Console.WriteLine(o.name + ": active " + o.activeInHierarchy + ", position " + o.transform.position
            + ", scale " + o.transform.localScale + ", rotation " + o.transform.rotation);
        // Transform is skipped because its state is printed on the line above.
        foreach (var c in o.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            var values = new System.Collections.Generic.List<string>();
            // The walk stops before Component, and DeclaredOnly lists each member once at the
            // level that declares it. Members of Component itself and above are left out.
            for (var t = c.GetType(); t != typeof(Component); t = t.BaseType)
            {
                const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly;
                values.AddRange(t.GetFields(flags).Select(f => f.Name + " " + Format(f.GetValue(c))));
                // Indexers are skipped because GetValue would need index arguments.
                values.AddRange(t.GetProperties(flags).Where(p => p.GetIndexParameters().Length == 0)
                    .Select(p => p.Name + " " + Format(p.GetValue(c))));
            }
            Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", values));
        }
    }

    static string Format(object v)
    {
        if (v is UnityEngine.Object o)
            return o ? o.name : "null";
        return v == null ? "null" : Convert.ToString(v, CultureInfo.InvariantCulture);
    }
}
