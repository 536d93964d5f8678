// A plain stand-in for the Unity engine: only the members that src/ and example/ call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class SerializeField : System.Attribute { }

public record struct Vector2(float x, float y) { public static implicit operator Vector2(Vector3 v) => new(v.x, v.y); }

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
}

public struct Quaternion { public static Quaternion identity; }

public static class Random { public static int Range(int min, int max) => System.Random.Shared.Next(min, max); }

public static class Mathf { public static float Abs(float f) => System.Math.Abs(f); }

/// <summary>
/// deltaTime is a fixed 0.02f in this stub, unlike Unity, where it is the real time of the last
/// frame.
/// </summary>
public static class Time { public static float deltaTime => 0.02f; }

public static class Input
{
    public static Dictionary<string, float> axes = new();
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public class Transform { public Vector3 position; }

public class GameObject
{
    public static List<GameObject> scene = new();
    List<Component> components = new();
    public Transform transform { get; } = new();
    public string tag;

    public GameObject() => scene.Add(this);

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SendMessage(string methodName, object value = null)
    {
        foreach (var component in components)
            component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(component, value == null ? null : new[] { value });
    }

    public static GameObject[] FindGameObjectsWithTag(string tag) => scene.FindAll(o => o.tag == tag).ToArray();
    public static GameObject FindGameObjectWithTag(string tag) => scene.Find(o => o.tag == tag);
}

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public string tag => gameObject.tag;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public bool enabled = true;

    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);

    /// <summary>
    /// This stub's Instantiate copies only the tag and sets the position, with no components,
    /// unlike Unity, which clones the whole object.
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) => new() { tag = original.tag, transform = { position = position } };
}

public class Rigidbody2D : Component
{
    public Vector2 velocity;
    public float mass = 1;
}

public class Collider2D : Component { }
