// A stand-in of the Unity engine, not the engine: the objects, components and values that the
// scripts and the start call, and the engine's frame loop with triggers and a text screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public class Object
{
    public string name;

    // A copy of a GameObject in the scene, with copies of its components and their public fields.
    public static T Instantiate<T>(T original) where T : Object
    {
        var from = original as GameObject;
        var copy = new GameObject(from.name + "(Clone)");
        foreach (var part in from.parts)
        {
            var made = part is Transform ? copy.transform : copy.AddComponent(part.GetType());
            foreach (var field in part.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
                field.SetValue(made, field.GetValue(part));
        }
        return copy as T;
    }

    public static void Destroy(Object obj) => Engine.scene.Remove(obj as GameObject);
}

public class GameObject : Object
{
    internal readonly List<Component> parts = new List<Component>();
    public Transform transform { get; }

    // A new object joins the scene.
    public GameObject(string name)
    {
        this.name = name;
        transform = (Transform)AddComponent(typeof(Transform));
        Engine.scene.Add(this);
    }

    public Component AddComponent(Type type)
    {
        var part = (Component)Activator.CreateInstance(type);
        part.gameObject = this;
        parts.Add(part);
        return part;
    }

    public T GetComponent<T>() => parts.OfType<T>().FirstOrDefault();

    public static GameObject Find(string name) => Engine.scene.FirstOrDefault(o => o.name == name);
}

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    internal bool started;
}

public class Transform : Component
{
    public Vector3 position;
    public Quaternion rotation;
    // No object has a parent here, so the local position is the position.
    public Vector3 localPosition => position;
    public void Rotate(Vector3 eulers) => rotation.eulerAngles += eulers;
}

// An axis-aligned box centred on its object.
public class Collider : Component
{
    public Vector3 size = new Vector3(1, 1, 1);

    internal bool Overlaps(Collider other)
    {
        Vector3 a = transform.position, b = other.transform.position;
        return Math.Abs(a.x - b.x) * 2 < size.x + other.size.x && Math.Abs(a.y - b.y) * 2 < size.y + other.size.y
            && Math.Abs(a.z - b.z) * 2 < size.z + other.size.z;
    }
}

public static class Engine
{
    public static readonly List<GameObject> scene = new List<GameObject>();
    static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

    public static void Frame()
    {
        StartNew();
        foreach (var behaviour in Behaviours())
            if (scene.Contains(behaviour.gameObject)) Call(behaviour, "Update");
        StartNew();
        var colliders = scene.Select(o => o.GetComponent<Collider>()).Where(c => c != null).ToList();
        var now = new HashSet<(Collider, Collider)>();
        for (int i = 0; i < colliders.Count; i++)
            for (int j = i + 1; j < colliders.Count; j++)
                if (colliders[i].Overlaps(colliders[j])) now.Add((colliders[i], colliders[j]));
        // A trigger is entered once a touch, when the two start to overlap.
        foreach (var (a, b) in now.Except(touching))
        {
            Enter(a, b);
            Enter(b, a);
        }
        touching = now;
    }

    // What a player would see after a frame.
    public static string Screen() => string.Join("\n", scene.Select(o => o.name + " " + o.transform.position
        + (o.GetComponent<Renderer>() is Renderer r
            ? " texture " + (r.material.mainTexture?.name ?? "none") + " offset " + r.material.offset : "")
        + (o.GetComponent<LineRenderer>() is LineRenderer l ? " line " + l.positions[0] + " to " + l.positions[1] : "")
        + (o.GetComponent<UI.Text>() is UI.Text t ? " \"" + t.text + "\"" : "")));

    static List<MonoBehaviour> Behaviours() => scene.SelectMany(o => o.parts.OfType<MonoBehaviour>()).ToList();

    static void StartNew()
    {
        foreach (var behaviour in Behaviours().Where(b => !b.started))
        {
            behaviour.started = true;
            Call(behaviour, "Start");
        }
    }

    static void Enter(Collider self, Collider other)
    {
        foreach (var behaviour in self.gameObject.parts.OfType<MonoBehaviour>().ToList())
            Call(behaviour, "OnTriggerEnter", other);
    }

    static void Call(MonoBehaviour behaviour, string method, params object[] args) => behaviour.GetType()
        .GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)?.Invoke(behaviour, args);
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
    public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:0.####}, {1:0.####}, {2:0.####})", x, y, z);
}

// A rotation, kept as its Euler angles in degrees.
public struct Quaternion
{
    public Vector3 eulerAngles;
    public static Quaternion Euler(float x, float y, float z) => new Quaternion { eulerAngles = new Vector3(x, y, z) };
}

public struct Color
{
    public float r, g, b, a;
    public static Color black => new Color { a = 1 };
}

public static class Random
{
    static readonly System.Random source = new System.Random();
    public static int Range(int min, int max) => source.Next(min, max);
}

public static class Time
{
    public const float deltaTime = 0.02f; // a fixed 50 frames a second
}

public static class Input
{
    public static Vector3 mousePosition; // in screen pixels, set by the start each frame
}

// The default perspective camera: 60 degrees of vertical view, looking along +z, unrotated.
public class Camera : Component
{
    public const int width = 800, height = 600;

    public static Camera main => Engine.scene.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);

    // A pixel and a distance in front of the camera to the world point there.
    public Vector3 ScreenToWorldPoint(Vector3 pixel)
    {
        float unitsAPixel = pixel.z * (float)Math.Tan(Math.PI / 6) / (height / 2f);
        return transform.position + new Vector3((pixel.x - width / 2f) * unitsAPixel, (pixel.y - height / 2f) * unitsAPixel, pixel.z);
    }
}

public class Texture2D : Object
{
}

// One texture a material, so one offset.
public class Material
{
    public Texture2D mainTexture;
    public Vector3 offset;
    public void SetTextureOffset(string name, Vector3 offset) => this.offset = offset;
}

public class Renderer : Component
{
    public Material material = new Material();
}

public class LineRenderer : Component
{
    public Vector3[] positions = new Vector3[2];
    public void SetColors(Color start, Color end) { } // nothing is drawn, so the colours are not kept
    public void SetPosition(int index, Vector3 position) => positions[index] = position;
}

public static class Resources
{
    // The asset of that name, without extension, from the Resources folder copied with the build;
    // all of them are textures.
    public static Object Load(string path) =>
        Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*").Any() ? new Texture2D { name = path } : null;
}
