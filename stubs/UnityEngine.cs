// A stand-in for the Unity engine.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    public static T FindObjectOfType<T>() => GameObject.scene.SelectMany(o => o.components).OfType<T>().FirstOrDefault();
    /// <summary>
    /// Removes at once and only GameObjects, while Unity destroys after the current Update loop.
    /// </summary>
    public static void Destroy(Object obj) => GameObject.scene.Remove(obj as GameObject);
    public static void DontDestroyOnLoad(Object obj) => ((GameObject)obj).kept = true;
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        GameObject copy = new GameObject(original.name) { transform = { position = position } };
        copy.components = original.components.ConvertAll(c => (Component)c.MemberwiseClone());
        copy.components.ForEach(c => c.gameObject = copy);
        return copy;
    }
}

public class GameObject : Object
{
    public static List<GameObject> scene = new();
    public List<Component> components = new();
    public Transform transform = new();
    public bool kept;
    public GameObject(string name) { this.name = name; scene.Add(this); }
    public T AddComponent<T>() where T : Component, new() { T c = new T { gameObject = this }; components.Add(c); return c; }
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public void SendMessage(string methodName)
    {
        // Calls nothing and reports nothing when no component has the method, while Unity logs an
        // error by default.
        foreach (Component c in components)
        {
            MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (scene.Contains(this)) m?.Invoke(c, new object[m.GetParameters().Length]);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { public static void print(object message) => Debug.Log(message); }
public class Transform { public Vector3 position; }
public class Rigidbody2D : Component { public Vector2 velocity; }
public class SpriteRenderer : Component { public Color color; }
public class ParticleSystem : Component { public Color startColor; }
public class Collider2D { }
public class Collision2D { }
public class AudioClip : Object { }

public class AudioSource : Component
{
    public void Play() => Debug.Log("Play " + gameObject.name);
    public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Debug.Log("Play " + clip.name);
}

public record struct Vector2(float x, float y);
public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new(a.x - b.x, a.y - b.y, a.z - b.z);
}
public struct Quaternion { public static Quaternion identity; }
public record struct Color(float r, float g, float b, float a);

public static class Mathf { public static float Clamp(float value, float min, float max) => System.Math.Clamp(value, min, max); }
public static class Screen { public static int width; }
public static class Debug { public static void Log(object message) => System.Console.WriteLine(message); }
public static class Application { public static bool quitRequested; public static void Quit() => quitRequested = true; }
/// <summary>
/// Ignores the button number, which Unity checks.
/// </summary>
public static class Input { public static Vector3 mousePosition; public static bool mouseButtonDown; public static bool GetMouseButtonDown(int button) => mouseButtonDown; }
