// Unity エンジンの代役（Unity ではない）。物理も描画もない
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class GameObject
{
    public string tag;
    public readonly Transform transform;
    readonly List<Component> components_ = new();

    public GameObject(Transform parent = null)
    {
        // Every object gets a RectTransform here, while in Unity a plain GameObject gets a
        // Transform and its constructor takes a name, not a parent.
        transform = AddComponent<RectTransform>();
        (transform.parent = parent)?.children_.Add(transform);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components_.Add(component);
        return component;
    }

    public T GetComponent<T>() => components_.OfType<T>().FirstOrDefault();

    public void SendMessage(string methodName, params object[] args)
    {
        foreach (Component component in components_)
        {
            component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(component, args);
        }
    }

    public void BroadcastMessage(string methodName)
    {
        foreach (Transform t in transform.Tree()) t.gameObject.SendMessage(methodName);
    }
}

public class Component
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();

    public T GetComponentInParent<T>() => GetComponent<T>() is T c ? c : transform.parent == null ? default : transform.parent.GetComponentInParent<T>();
    public T GetComponentInChildren<T>() => transform.Tree().Select(t => t.GetComponent<T>()).FirstOrDefault(c => c != null);
}

public class MonoBehaviour : Component
{
    /// <summary>
    /// Removes the object from the tree at once, unlike Unity, which destroys it after the current
    /// frame.
    /// </summary>
    public static void Destroy(GameObject obj) => obj.transform.parent?.children_.Remove(obj.transform);
}

public class Transform : Component
{
    public Transform parent { get; internal set; }
    internal readonly List<Transform> children_ = new();
    public Vector3 localPosition;
    public Vector3 localScale = new Vector3(1, 1, 1);

    public Vector3 position
    {
        // Ignores parent scale and rotation, unlike Unity.
        get => (parent?.position ?? default) + localPosition;
        set => localPosition = value - (parent?.position ?? default);
    }

    internal IEnumerable<Transform> Tree() => children_.SelectMany(c => c.Tree()).Prepend(this);
}

public class RectTransform : Transform
{
    public Vector2 anchoredPosition { get => localPosition; set => localPosition = value; }
}

public class Rigidbody2D : Component { public Vector2 velocity; }

public class Canvas : Component { }

public record Collision2D(GameObject gameObject);

public class SerializeField : Attribute { }

public record struct Vector2(float x, float y)
{
    /// <summary>
    /// A zero vector gives NaN here, while Unity returns zero.
    /// </summary>
    public Vector2 normalized => this * (1 / MathF.Sqrt(x * x + y * y));

    public static Vector2 operator *(Vector2 v, float d) => new Vector2(v.x * d, v.y * d);
    public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);
    public static implicit operator Vector2(Vector3 v) => new Vector2(v.x, v.y);
    public override string ToString() => $"({x:F1}, {y:F1})";
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 zero => default;

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
}

// z 軸まわりの回転だけ
public struct Quaternion
{
    float z_;

    public static Quaternion Euler(float x, float y, float z) => new Quaternion { z_ = z * MathF.PI / 180 };

    public static Vector3 operator *(Quaternion q, Vector3 v) =>
        new Vector3(v.x * MathF.Cos(q.z_) - v.y * MathF.Sin(q.z_), v.x * MathF.Sin(q.z_) + v.y * MathF.Cos(q.z_), v.z);
}

public static class Mathf
{
    public static float Clamp(float value, float min, float max) => Math.Clamp(value, min, max);
}
