// Stand-in for the Unity engine: what the game calls; Engine plays the frames.
using System.Collections;
using System.Reflection;

namespace UnityEngine;

public class Object { public static implicit operator bool(Object o) => o != null; }

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public bool enabled = true;
    /// <summary>
    /// The first step runs at once, as in Unity.
    /// </summary>
    public void StartCoroutine(IEnumerator routine) { if (routine.MoveNext()) Engine.routines.Add(routine); }
}

public class Camera : Component { public float fieldOfView = 60; }

public class GameObject : Object
{
    public string tag;
    public bool activeSelf = true;
    public Transform transform = new();
    internal List<Component> components = new();

    public GameObject() => Engine.objects.Add(this);
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() { T c = new() { gameObject = this }; components.Add(c); return c; }
    /// <summary>
    /// Inactive objects can be returned here, unlike Unity, which returns only active ones.
    /// </summary>
    public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(o => o.tag == tag);
}

public class Transform
{
    public Vector3 position;

    public void RotateAround(Vector3 point, Vector3 axis, float angle)
    {
        float a = Math.Sign(axis.y) * angle * MathF.PI / 180, c = MathF.Cos(a), s = MathF.Sin(a);
        Vector3 v = position - point;
        position = new(point.x + v.x * c + v.z * s, position.y, point.z + v.z * c - v.x * s);
    }

    /// <summary>
    /// The empty body leaves the rotation unchanged, unlike Unity, which turns the transform to
    /// face the target.
    /// </summary>
    public void LookAt(Transform target) { } // nothing renders
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 up => new(0, 1, 0);
    public float magnitude => MathF.Sqrt(x * x + y * y + z * z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
    public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
}

public static class Input
{
    public static Vector3 mousePosition;
    public static bool held, heldBefore;
    /// <summary>
    /// The button argument is ignored.
    /// </summary>
    public static bool GetMouseButtonDown(int button) => held && !heldBefore;
    public static bool GetMouseButton(int button) => held;
}

public static class Time { public static float deltaTime, timeScale = 1; }

public static class Mathf { public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1); }

public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

public static class AudioListener { public static bool pause; }

public static class PlayerPrefs
{
    /// <summary>
    /// Values live only in memory for the process, unlike Unity, which saves them between runs.
    /// </summary>
    static Dictionary<string, int> ints = new();
    public static int GetInt(string key, int value = 0) => ints.GetValueOrDefault(key, value);
    public static void SetInt(string key, int value) => ints[key] = value;
}

public class WaitForSeconds(float seconds) { internal float left = seconds; }

public class WaitForSecondsRealtime(float seconds) : WaitForSeconds(seconds);

public static class Engine
{
    const float frame = 1f / 64;
    internal static List<GameObject> objects = new();
    internal static List<IEnumerator> routines = new();
    static HashSet<MonoBehaviour> started = new();

    public static void Clear() { objects.Clear(); routines.Clear(); Time.timeScale = 1; }
    public static void Play(float seconds) { for (float t = 0; t < seconds; t += frame) Frame(); }

    public static void Frame()
    {
        Time.deltaTime = frame * Time.timeScale;
        Call("Start", started.Add);
        // FixedUpdate runs once per frame while timeScale is above 0, unlike Unity's fixed
        // timestep, which can run it several times or not at all in a frame.
        Call("FixedUpdate", b => Time.timeScale > 0);
        Call("Update", b => true);
        routines.RemoveAll(r => !(r.Current is WaitForSeconds w && (w.left -= w is WaitForSecondsRealtime ? frame : Time.deltaTime) > 0 || r.MoveNext()));
        Input.heldBefore = Input.held;
    }

    static void Call(string name, Func<MonoBehaviour, bool> when)
    {
        foreach (MonoBehaviour b in objects.Where(o => o.activeSelf).SelectMany(o => o.components).OfType<MonoBehaviour>().Where(b => b.enabled).ToList())
            if (when(b)) b.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(b, null);
    }
}
