// A plain stand-in for the Unity engine, which is not rebuilt: only what the scripts call and what drives
// them. Physics, drawing and sound are not simulated; sounds, particles and animator values are recorded.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine;

public static class Engine
{
    public static List<GameObject> scene = new();
    internal static List<(GameObject obj, float time)> destroys = new();
    static HashSet<MonoBehaviour> started = new();

    public static void Frame(float deltaTime)
    {
        Time.deltaTime = deltaTime;
        var behaviours = scene.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
        foreach (var b in behaviours.Where(started.Add))
            Call(b, "Start");
        foreach (var b in behaviours)
            Call(b, "Update");
        Time.time += deltaTime;
        scene.RemoveAll(o => destroys.Any(d => d.obj == o && d.time <= Time.time));
    }

    // The scripts' messages are private, as the engine allows.
    internal static void Call(object target, string method, params object[] args) =>
        target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(target, args);
}

public class Object
{
    public string name;

    /// <summary>
    /// Unlike Unity, which also destroys a component passed here, this cast makes a component
    /// throw.
    /// </summary>
    public static void Destroy(Object obj, float t) => Engine.destroys.Add(((GameObject)obj, Time.time + t));
}

public class GameObject : Object
{
    internal List<Component> components;
    public Transform transform;

    public GameObject(string name, params Type[] components)
    {
        this.name = name;
        this.components = components.Prepend(typeof(Transform)).Select(t => (Component)Activator.CreateInstance(t)).ToList();
        this.components.ForEach(c => c.gameObject = this);
        transform = GetComponent<Transform>();
        Engine.scene.Add(this);
    }

    public static GameObject Find(string name) => Engine.scene.Find(o => o.name == name);

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// Searches only this object and its direct children, whereas Unity also searches deeper
    /// descendants.
    /// </summary>
    public T GetComponentInChildren<T>() =>
        Engine.scene.Where(o => o.transform.parent == transform).Prepend(this).Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

    /// <summary>
    /// A message with no receiver is silently ignored here, whereas Unity logs an error by default.
    /// </summary>
    public void SendMessage(string methodName, object value)
    {
        foreach (var component in components)
            Engine.Call(component, methodName, value);
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }

public class Transform : Component
{
    public Vector3 position;
    public Transform parent;

    /// <summary>
    /// Moves only the position, whereas Unity's RotateAround also turns the object's rotation.
    /// </summary>
    public void RotateAround(Vector3 point, Vector3 axis, float angle) =>
        position = N.Vector3.Transform((N.Vector3)position - point, N.Quaternion.CreateFromAxisAngle(axis, angle * MathF.PI / 180)) + point;
}

public struct Vector3
{
    public float x, y, z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public static Vector3 zero => new(0, 0, 0);
    public static Vector3 up => new(0, 1, 0);

    public static implicit operator N.Vector3(Vector3 v) => new(v.x, v.y, v.z);
    public static implicit operator Vector3(N.Vector3 v) => new(v.X, v.Y, v.Z);
}

public static class Time { public static float deltaTime, time; }

public static class Debug
{
    public static void Log(object message) => Console.WriteLine(message);
}

public class AudioSource : Component
{
    public List<AudioClip> played = new();

    /// <summary>
    /// Does nothing here, unlike Unity, which stops the playing clip.
    /// </summary>
    public void Stop() { }
    public void PlayOneShot(AudioClip clip) => played.Add(clip);
}

public class Animator : Component
{
    Dictionary<string, int> integers = new();

    public void SetInteger(string name, int value) => integers[name] = value;
    public int GetInteger(string name) => integers.GetValueOrDefault(name);
}

public class ParticleSystem : Component
{
    public bool isPlaying;

    public void Play() => isPlaying = true;
}

public class MeshRenderer : Component { public Material material = new(); }
public class Material : Object { public Texture mainTexture; }

public class StateMachineBehaviour : Object
{
    public virtual void OnStateEnter(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
    public virtual void OnStateUpdate(Animator animator, AnimatorStateInfo stateInfo, int layerIndex) { }
}

public struct AnimatorStateInfo { }
public class AudioClip : Object { }
public class Texture : Object { }
public class Collider : Component { }
public class Rigidbody : Component { }
