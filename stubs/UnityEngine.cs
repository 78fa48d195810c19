// stand-in for the Unity engine, which is not rebuilt here
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;
    private float destroyTime = float.PositiveInfinity;

    /// <summary>
    /// This stub only records the earliest due time, after which the object tests false; Unity
    /// actually removes the object once the delay passes.
    /// </summary>
    public static void Destroy(Object obj, float t)
    {
        obj.destroyTime = Math.Min(obj.destroyTime, Time.time + t);
    }

    public static implicit operator bool(Object obj)
    {
        return obj != null && Time.time < obj.destroyTime;
    }
}

public static class Time
{
    /// <summary>
    /// Here this is a writable field that the caller advances, unlike Unity's read-only Time.time,
    /// which the engine moves forward each frame.
    /// </summary>
    public static float time;
}

public class GameObject : Object
{
    public string tag;
    /// <summary>
    /// A new object starts inactive here, while a new GameObject in Unity is active at once.
    /// </summary>
    public bool activeSelf;
    private bool awoken;
    internal List<Component> components = new();

    /// <summary>
    /// Sends no Awake here, unlike Unity, which calls Awake on a component added to an active
    /// object.
    /// </summary>
    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public void SetActive(bool value)
    {
        if (value != activeSelf)
        {
            if (!awoken)
            {
                awoken = true;
                SendMessage("Awake", null);
            }
            activeSelf = value;
            SendMessage(value ? "OnEnable" : "OnDisable", null);
        }
    }

    /// <summary>
    /// Finds only non-public instance methods, whereas Unity's SendMessage also reaches public
    /// ones.
    /// </summary>
    public void SendMessage(string methodName, object value)
    {
        foreach (Component component in components)
        {
            MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic);
            method?.Invoke(component, method.GetParameters().Length == 0 ? null : [value]);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;

    public T GetComponent<T>() where T : Component
    {
        return gameObject.components.Find(c => c is T) as T;
    }
}

public class MonoBehaviour : Component
{
}

public class HingeJoint2D : Component
{
    public bool useLimits = true;
}

public class AudioClip : Object
{
}

public class AudioSource : Component
{
    public float volume { get; set { field = Math.Clamp(value, 0f, 1f); } } = 1f;

    // stands in for the speaker
    public void PlayOneShot(AudioClip clip)
    {
        Console.WriteLine("plays " + clip.name + " at volume " + volume);
    }
}

public class Collision2D
{
    public GameObject gameObject;
    public Vector2 relativeVelocity;
}

public struct Vector2
{
    public float x, y;
    public float magnitude { get { return MathF.Sqrt(x * x + y * y); } }
}

public static class Random
{
    public static int Range(int min, int max)
    {
        return System.Random.Shared.Next(min, max);
    }
}

/// <summary>
/// Does nothing here, while in Unity, adding a component with this attribute also adds the named
/// component.
/// </summary>
public class RequireComponent : Attribute
{
    public RequireComponent(Type type)
    {
    }
}
