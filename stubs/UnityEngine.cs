// A stand-in for the Unity engine.
using System.Reflection;

namespace UnityEngine;

public enum KeyCode { Space }

public enum ForceMode2D { Impulse }

public struct Quaternion { }

public record struct Vector3(float y)
{
    public static Vector3 operator *(Vector3 v, float f) => new(v.y * f);
}

public static class Input
{
    public static KeyCode? held;
    public static bool GetKey(KeyCode key) => held == key;
}

public static class Time
{
    public const float deltaTime = 0.02f;
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation;
    /// <summary>
    /// Fixed here, while Unity computes it from rotation.
    /// </summary>
    public Vector3 up => new(1);
}

public class Object
{
    public static GameObject Instantiate(GameObject original, Vector3 position = default, Quaternion rotation = default)
    {
        var clone = new GameObject(original.name + "(Clone)");
        clone.transform.position = position;
        foreach (var component in original.components)
        {
            clone.AddComponent((Component)component.MemberwiseClone());
        }
        GameObject.scene.Add(clone);
        return clone;
    }

    /// <summary>
    /// Removes at once, while Unity waits until the end of the frame.
    /// </summary>
    public static void Destroy(GameObject obj) => GameObject.scene.Remove(obj);
}

public class GameObject(string name) : Object
{
    public static List<GameObject> scene = new();
    public string name = name;
    public Transform transform = new();
    public List<Component> components = new();

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    public T AddComponent<T>(T component) where T : Component
    {
        component.gameObject = this;
        components.Add(component);
        (component as MonoBehaviour)?.Call("Start");
        return component;
    }

    public static void Step()
    {
        foreach (var behaviour in scene.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>()))
        {
            behaviour.Call("FixedUpdate");
        }
        foreach (var body in scene.SelectMany(o => o.components.OfType<Rigidbody2D>()))
        {
            body.transform.position.y += body.velocity.y * Time.deltaTime;
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
}

public class MonoBehaviour : Component
{
    internal void Call(string name) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public class Rigidbody2D : Component
{
    public Vector3 velocity;
    /// <summary>
    /// Mode and mass are ignored, while a Unity impulse divides by mass.
    /// </summary>
    public void AddForce(Vector3 force, ForceMode2D mode) => velocity.y += force.y;
}
