// Plain stand-in for the Unity engine, which does not run here: only what the project calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
namespace UnityEngine;

public class Object {
    bool destroyed;
    public static implicit operator bool(Object o) => o != null && !o.destroyed;
    public static void Destroy(Object o) => o.destroyed = true;
    /// <summary>
    /// Returns a new empty object, not a copy of original as Unity's Instantiate does.
    /// </summary>
    public static GameObject Instantiate(GameObject original) => new GameObject();
}

public class GameObject : Object {
    readonly List<Component> components = new();
    public GameObject() => AddComponent<Transform>();
    public Transform transform => GetComponent<Transform>();
    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() {
        var c = new T { gameObject = this };
        components.Add(c);
        typeof(T).GetMethod("Awake", BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, null);
        return c;
    }
    public void SendMessage(string methodName, params object[] args) {
        // Finds only non-public instance methods, whereas Unity's SendMessage also calls public
        // ones.
        foreach (var c in components.ToList()) c.GetType().GetMethod(methodName, BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(c, args);
    }
}

public class Component : Object {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component { }
public class Collider : Component { }
public class AudioClip : Object { }
public class Transform : Component { public Vector3 position; }
public struct Vector3 { public float x, y, z; }
public struct Color { public float r, g, b, a; }
public class SerializeField : Attribute { }
public class RequireComponent : Attribute { public RequireComponent(Type type) { } }
public static class Time { public static float deltaTime; }
public static class AudioSource { public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume) { } }
