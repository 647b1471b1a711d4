// Stand-in for Unity, the engine that hosts the scripts: it renders nothing and holds only what the
// scripts, the example and the tests call. Engine.Frame does the engine's part of a frame.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class TooltipAttribute : Attribute
{
    public TooltipAttribute(string tooltip) { }
}

public record struct Vector3(float x, float y, float z)
{
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
}

public record struct Vector4(float x, float y, float z, float w);

public static class Mathf
{
    public static float Sin(float f) => (float)Math.Sin(f);
}

public static class Time
{
    public static float deltaTime { get; internal set; }
}

public enum KeyCode { RightArrow, LeftArrow, Escape }

public static class Input
{
    internal static KeyCode[] keysDown;
    public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
}

public static class Application
{
    public static bool quitAsked { get; private set; }
    public static void Quit() { quitAsked = true; }
}

public class Material
{
    Dictionary<string, object> values = new();
    public Material() { }
    public Material(Material source) { values = new(source.values); }
    public void SetFloat(string name, float value) { values[name] = value; }
    public float GetFloat(string name) => (float)values[name];
    public void SetVector(string name, Vector4 value) { values[name] = value; }
    public Vector4 GetVector(string name) => (Vector4)values[name];
    public override string ToString() => string.Join(" ", values.Select(v => v.Key + " " + v.Value));
}

public class Transform
{
    // Adds the degrees, with no rotation maths.
    public Vector3 eulerAngles { get; private set; }
    public void Rotate(Vector3 eulers) { eulerAngles += eulers; }
}

public class GameObject
{
    List<Component> components = new();
    public string name;
    public Transform transform = new();
    public bool activeSelf { get; private set; } = true;

    public GameObject(string name) { this.name = name; }
    public void SetActive(bool value) { activeSelf = value; }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new() { gameObject = this };
        components.Add(component);
        if (component is MonoBehaviour behaviour) Engine.behaviours.Add(behaviour);
        return component;
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
}

public class Component
{
    public GameObject gameObject;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Renderer : Component
{
    Material sharedMaterial = new(), ownMaterial;
    // The first read gives this renderer its own copy of the material it shares.
    public Material material => ownMaterial ??= new(sharedMaterial);
}

public class MonoBehaviour : Component
{
    internal bool started;
    internal void Call(string method) =>
        GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, null);
}

public static class Engine
{
    internal static List<MonoBehaviour> behaviours = new();

    // Runs a frame: Start before a behaviour's first Update, only while its GameObject is active.
    public static void Frame(float deltaTime, params KeyCode[] keys)
    {
        Time.deltaTime = deltaTime;
        Input.keysDown = keys;
        foreach (MonoBehaviour behaviour in behaviours)
        {
            if (!behaviour.gameObject.activeSelf) continue;
            if (!behaviour.started) behaviour.Call("Start");
            behaviour.started = true;
            behaviour.Call("Update");
        }
    }
}
