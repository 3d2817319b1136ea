// A plain stand-in for the Unity engine, which is not here: only the members that src/ calls, the
// few that the start needs, and a frame loop that calls the scripts as Unity does. There is no
// physics simulation and no renderer.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    internal virtual bool alive => true;
    // A destroyed object tests false, as in Unity.
    public static implicit operator bool(Object obj) => obj != null && obj.alive;
    public static void Destroy(Object obj) => Engine.doomed.Add((GameObject)obj);
    public static void DontDestroyOnLoad(Object target) => ((GameObject)target).keep = true;
}

public class GameObject : Object
{
    public string name, tag;
    public int layer;
    public Transform transform;
    internal bool destroyed, keep;
    internal readonly List<Component> components = new();
    internal override bool alive => !destroyed;

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.tag == tag).ToArray();
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    internal override bool alive => gameObject.alive;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    internal bool started;
    public static void print(object message) => Console.WriteLine(message);
}

public class Transform : Component
{
    public Vector2 position;
    public Vector2 up => new(0, 1);
}

public struct Vector2
{
    public float x, y;
    public Vector2(float x, float y) { this.x = x; this.y = y; }
    public static Vector2 operator *(Vector2 a, float d) => new(a.x * d, a.y * d);
}

public struct LayerMask
{
    public int value;
    public static implicit operator int(LayerMask mask) => mask.value;
    public static implicit operator LayerMask(int value) => new() { value = value };
}

public class SerializeField : Attribute { }

public enum KeyCode { Space, Escape }

public static class Input
{
    internal static KeyCode[] down = { };
    internal static float horizontal, vertical;
    public static bool GetKeyDown(KeyCode key) => down.Contains(key);
    public static float GetAxis(string axisName) => axisName == "Horizontal" ? horizontal : vertical;
}

public static class Time
{
    public static float fixedDeltaTime = 0.02f;
}

public static class Mathf
{
    public static float Log10(float f) => (float)Math.Log10(f);
}

public static class Application
{
    public static void Quit() => Engine.quit = true;
}

// A box centred on its transform.
public class Collider2D : Component
{
    public Vector2 size;
}

public static class Physics2D
{
    public static Collider2D OverlapCircle(Vector2 point, float radius, int layerMask) =>
        Engine.objects.Where(o => (layerMask & 1 << o.layer) != 0).Select(o => o.GetComponent<Collider2D>())
            .FirstOrDefault(box => box != null && Touches(box, point, radius));

    static bool Touches(Collider2D box, Vector2 point, float radius)
    {
        var centre = box.transform.position;
        float dx = Math.Max(Math.Abs(point.x - centre.x) - box.size.x / 2, 0);
        float dy = Math.Max(Math.Abs(point.y - centre.y) - box.size.y / 2, 0);
        return dx * dx + dy * dy <= radius * radius;
    }
}

public enum ForceMode2D { Impulse }

// Keeps its velocity and gravityScale; it is not simulated.
public class Rigidbody2D : Component
{
    public float gravityScale = 1;
    public Vector2 velocity;

    // An impulse, with mass 1.
    public void AddForce(Vector2 force, ForceMode2D mode) => velocity = new(velocity.x + force.x, velocity.y + force.y);
}

public class Animator : Component
{
    readonly Dictionary<string, bool> bools = new();
    public void SetBool(string name, bool value) => bools[name] = value;
    public bool GetBool(string name) => bools.TryGetValue(name, out var value) && value;
}

public class SpriteRenderer : Component
{
    public bool flipX;
}

public class AudioSource : Component
{
    public bool isPlaying { get; private set; }
    public void Play() => isPlaying = true;
}

// The player loop: the start supplies a builder for each scene, then runs frames.
public static class Engine
{
    internal static readonly List<GameObject> objects = new(), doomed = new();
    static Dictionary<string, Action> builders;
    public static string scene, next;
    public static bool quit;

    // Forgets every object of an earlier run, then loads the first scene.
    public static void Begin(Dictionary<string, Action> sceneBuilders, string first)
    {
        doomed.AddRange(objects);
        (builders, quit, next) = (sceneBuilders, false, first);
        EndFrame();
    }

    // One fixed step and one Update, with the keys pressed in this frame and the axes held.
    public static void Step(float horizontal, float vertical, params KeyCode[] down)
    {
        (Input.horizontal, Input.vertical, Input.down) = (horizontal, vertical, down);
        var scripts = Scripts(0);
        foreach (var script in scripts.Where(s => !s.started))
        {
            script.started = true;
            Call(script, "Start");
        }
        foreach (var script in scripts) Call(script, "FixedUpdate");
        foreach (var script in scripts) Call(script, "Update");
    }

    // Destroys what was destroyed in the frame, then loads the scene asked for, if any.
    public static void EndFrame()
    {
        Sweep();
        if (next == null) return;
        doomed.AddRange(objects.Where(o => !o.keep));
        Sweep();
        (scene, next) = (next, null);
        int built = objects.Count;
        if (builders.TryGetValue(scene, out var build)) build();
        foreach (var script in Scripts(built)) Call(script, "Awake");
        Sweep();
    }

    static void Sweep()
    {
        foreach (var o in doomed) o.destroyed = true;
        doomed.Clear();
        objects.RemoveAll(o => o.destroyed);
    }

    static List<MonoBehaviour> Scripts(int from) =>
        objects.Skip(from).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

    static void Call(MonoBehaviour script, string method) =>
        script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
}
