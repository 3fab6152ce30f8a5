// A plain stand-in for the Unity engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public bool destroyed;

    /// <summary>
    /// Only sets a flag; Unity removes the object after the frame.
    /// </summary>
    public static void Destroy(Object obj) => obj.destroyed = true;
    public static void DestroyObject(Object obj) => Destroy(obj);
    public static void DontDestroyOnLoad(Object target) { }
}

public class GameObject : Object
{
    public string tag;
    List<Component> components = new();

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        components.Add(component);
        component.Call("Awake", null);
        return component;
    }

    /// <summary>
    /// Unity also reaches public methods and by default logs an error if none receives; here only
    /// non-public methods run, silently.
    /// </summary>
    public void SendMessage(string methodName, object value = null)
    {
        foreach (Component component in components)
            if (!destroyed)
                component.Call(methodName, value);
    }
}

public class Component : Object
{
    public GameObject gameObject;
    public string tag => gameObject.tag;

    // A message (a private method).
    public void Call(string methodName, object value)
    {
        GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, value == null ? null : new[] { value });
    }
}

public class Collider : Component { }

public class MonoBehaviour : Component
{
    static List<IEnumerator> running = new();

    public void StartCoroutine(IEnumerator routine)
    {
        if (routine.MoveNext())
            running.Add(routine);
    }

    // One frame; false once none is left.
    public static bool RunFrame()
    {
        foreach (IEnumerator routine in running.ToArray())
            if ((routine.Current as WaitUntil)?.done() != false && !routine.MoveNext())
                running.Remove(routine);
        return running.Count > 0;
    }
}

public class WaitUntil
{
    public Func<bool> done;
    public WaitUntil(Func<bool> predicate) => done = predicate;
}

public class WaitForSeconds
{
    public WaitForSeconds(float seconds) { } // one frame
}

public enum KeyCode { None, Escape }

public static class Input
{
    public static KeyCode pressed;
    public static bool GetKeyDown(KeyCode key) => key == pressed;
}

public enum NetworkReachability { ReachableViaLocalAreaNetwork, NotReachable }

public static class Application
{
    public static NetworkReachability internetReachability; // reachable by default
    public static event Action quitting;
    /// <summary>
    /// Only raises quitting; Unity's Quit also stops the player.
    /// </summary>
    public static void Quit() => quitting?.Invoke();
}

public static class Debug
{
    public static void LogError(object message) => Console.Error.WriteLine(message);
}
