// Stand-in for the Unity engine, which can't run here: only the members that src/ calls, with
// Unity's names, and the host's side (Engine) that lets a program play the engine's part. What the
// engine does to the world (a level loaded, a clip played, an object destroyed) is kept readable.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

// The host's side: the scene's objects and one frame step.
public static class Engine
{
    public static List<GameObject> objects = new();

    // One frame: Start once before a behaviour's first Update, Update on enabled behaviours of
    // active objects, then their started coroutines.
    public static void Step(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        foreach (GameObject obj in objects.ToArray())
            foreach (MonoBehaviour behaviour in obj.components.OfType<MonoBehaviour>().ToArray())
            {
                if (!obj || !obj.activeSelf)
                    break;
                if (behaviour.enabled && !behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
                if (behaviour.enabled)
                    Call(behaviour, "Update");
                behaviour.ResumeCoroutines();
            }
    }

    // Empties the scene, the saved settings and the levels loaded.
    public static void Reset()
    {
        objects.Clear();
        PlayerPrefs.values.Clear();
        Application.levelsLoaded.Clear();
    }

    // Calls a method by name, private ones too, as the engine does; nothing when there is none.
    internal static object Call(object target, string methodName, params object[] args)
    {
        MethodInfo method = target.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        return method?.Invoke(target, BindingFlags.DoNotWrapExceptions, null, method.GetParameters().Length == 0 ? null : args, null);
    }
}

public class Object
{
    public string name;
    bool destroyed;

    // A destroyed or missing object tests false.
    public static implicit operator bool(Object obj) => obj != null && !obj.destroyed;

    // The copy has the object's name and tag.
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
    {
        GameObject source = (GameObject)original;
        GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
        copy.transform.position = position;
        copy.transform.rotation = rotation;
        return copy;
    }

    public static void Destroy(Object obj)
    {
        obj.destroyed = true;
        Engine.objects.Remove(obj as GameObject);
    }
}

public class GameObject : Object
{
    public string tag = "Untagged";
    public readonly Transform transform;
    public bool activeSelf { get; private set; } = true;
    internal readonly List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        transform = AddComponent<Transform>();
        Engine.objects.Add(this);
    }

    // Awake runs now on an active object, else when it is activated.
    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        if (activeSelf)
            Wake(component);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public void SetActive(bool value)
    {
        activeSelf = value;
        if (value)
            components.ForEach(Wake);
    }

    static void Wake(Component component)
    {
        if (component is MonoBehaviour behaviour && !behaviour.awake)
        {
            behaviour.awake = true;
            Engine.Call(behaviour, "Awake");
        }
    }

    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components.ToArray())
            Engine.Call(component, methodName, value);
    }

    public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.Find(obj => obj.activeSelf && obj.tag == tag);
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public GUIText guiText => GetComponent<GUIText>();

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    readonly List<Transform> children = new();

    public Transform parent { set => value.children.Add(this); }

    public Transform GetChild(int index) => children[index];
}

public class Behaviour : Component
{
    public bool enabled = true;
}

public class MonoBehaviour : Behaviour
{
    internal bool awake, started;
    readonly List<IEnumerator> coroutines = new();

    public void StartCoroutine(string methodName) => Run((IEnumerator)Engine.Call(this, methodName));

    void Run(IEnumerator routine)
    {
        if (routine.MoveNext())
            coroutines.Add(routine);
    }

    internal void ResumeCoroutines()
    {
        foreach (IEnumerator routine in coroutines.ToArray())
        {
            if (routine.Current is WaitForSeconds wait && (wait.secondsLeft -= Time.deltaTime) > 0)
                continue;
            coroutines.Remove(routine);
            Run(routine);
        }
    }
}

public class WaitForSeconds
{
    internal float secondsLeft;

    public WaitForSeconds(float seconds) => secondsLeft = seconds;
}

public class Collider2D : Behaviour { }

public class GUIText : Behaviour
{
    public string text;
}

public class Sprite : Object { }

public class SpriteRenderer : Behaviour
{
    public Sprite sprite;
}

public class AudioClip : Object { }

public class AudioSource : Behaviour
{
    public AudioClip played;

    public void PlayOneShot(AudioClip clip) => played = clip;
}

public struct Vector2
{
    public float x, y;

    public Vector2(float x, float y) => (this.x, this.y) = (x, y);
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
}

public struct Quaternion { }

public static class Time
{
    public static float deltaTime { get; internal set; }
}

public static class PlayerPrefs
{
    internal static readonly Dictionary<string, int> values = new();

    public static int GetInt(string key) => values.GetValueOrDefault(key);

    public static void SetInt(string key, int value) => values[key] = value;
}

public static class Application
{
    public static int loadedLevel;
    // Each level that LoadLevel loaded, by index or name, in order.
    public static readonly List<object> levelsLoaded = new();

    public static void LoadLevel(int index) => levelsLoaded.Add(index);

    public static void LoadLevel(string name) => levelsLoaded.Add(name);
}
