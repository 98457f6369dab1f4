// a plain stand-in for unity, which cannot run here: only what is called
global using Vector3 = System.Numerics.Vector3;
global using Quaternion = System.Numerics.Quaternion;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine;

public static class VectorNames
{
    extension(Vector3 v)
    {
        public static Vector3 up => Vector3.UnitY;
        public float y => v.Y;
        public float magnitude => v.Length();
    }
}

public class Object
{
    public string name;

    /// <summary>
    /// Unity returns the clone, named with a "(Clone)" suffix; this returns nothing and keeps the
    /// name.
    /// </summary>
    public static void Instantiate(GameObject original, Vector3 position, Quaternion rotation)
    {
        var copy = new GameObject(original.name) { transform = new Transform { position = position, rotation = rotation } };
        copy.components = original.components.Select(part => (Component)part.MemberwiseClone()).ToList();
        foreach (var part in copy.components)
        {
            part.gameObject = copy;
            // a field that pointed into the prefab points into the copy
            foreach (var field in part.GetType().GetFields())
            {
                int index = original.components.IndexOf(field.GetValue(part) as Component);
                if (index >= 0)
                {
                    field.SetValue(part, copy.components[index]);
                }
            }
        }
        copy.Send("Awake");
    }
}

public class GameObject : Object
{
    public Transform transform = new();
    internal List<Component> components = new();

    public GameObject(string name)
    {
        this.name = name;
        Engine.scene.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        // Unity calls Awake on a component as it is added to an active object; here only
        // Instantiate sends Awake.
        components.Add(new T { gameObject = this });
        return (T)components.Last();
    }

    public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

    internal void Send(string message, params object[] arguments)
    {
        foreach (var part in components)
        {
            // Only non-public methods are found, whereas Unity calls these messages whether public
            // or private.
            part.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(part, arguments);
        }
    }
}

public class Component : Object
{
    public GameObject gameObject;

    public Transform transform => gameObject.transform;

    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class Transform
{
    public Vector3 position;
    public Quaternion rotation = Quaternion.Identity;

    public Vector3 up => Vector3.Transform(Vector3.UnitY, rotation);
    public Vector3 forward => Vector3.Transform(Vector3.UnitZ, rotation);
}

public class MonoBehaviour : Component
{
}

public class Collider : Component
{
}

public class Collision
{
}

public class AudioClip : Object
{
}

public enum ForceMode
{
    Impulse
}

public enum KeyCode
{
    Escape
}

public class Rigidbody : Component
{
    public Vector3 velocity;
    internal bool touching;

    /// <summary>
    /// The mode is ignored, and AddForceAtPosition ignores the position too, so no spin is added as
    /// Unity's would.
    /// </summary>
    public void AddForce(Vector3 force, ForceMode mode) => velocity += force;
    public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode) => velocity += force;
}

public class Animator : Component
{
    public void SetFloat(string name, float value)
    {
    }

    public void SetTrigger(string name) => Engine.Print(gameObject.name + " triggers " + name);
}

public class AudioSource : Component
{
    public AudioClip clip;

    public void Play() => Engine.Print(gameObject.name + " plays " + clip.name);
}

public class Camera : Component
{
    public bool enabled
    {
        get;
        set => Engine.Print(gameObject.name + ((field = value) ? " switches on" : " switches off"));
    } = true;
}

public static class Time
{
    public static float deltaTime = 0.02f, fixedDeltaTime = 0.02f;
}

public static class Input
{
    internal static string[] held = { }, before;

    public static bool GetButton(string name) => held.Contains(name);
    public static bool GetButtonDown(string name) => GetButton(name) && !before.Contains(name);
    public static bool GetButtonUp(string name) => !GetButton(name) && before.Contains(name);
    public static bool GetKeyDown(KeyCode key) => GetButtonDown(key.ToString());
}

public static class Random
{
    static System.Random random = new();

    static float Next() => random.NextSingle() - 0.5f;

    public static int Range(int min, int max) => random.Next(min, max);
    public static Vector3 insideUnitSphere => Vector3.Normalize(new Vector3(Next(), Next(), Next())) * random.NextSingle();
    public static Quaternion rotation => Quaternion.Normalize(new Quaternion(Next(), Next(), Next(), Next()));
}

public static class Application
{
    public static void Quit()
    {
        Engine.quit = true;
        Engine.Print("game quits");
    }
}

public static class Engine
{
    public static List<GameObject> scene = new();
    static int frame;
    static float nextStep;
    public static bool quit;

    public static void NewScene()
    {
        scene.Clear();
        frame = 0;
        quit = false;
    }

    public static void Frame(params string[] buttons)
    {
        Input.before = Input.held;
        Input.held = buttons;
        frame++;
        // Start is sent only on the first frame, whereas Unity sends it before any component's
        // first Update, so later copies would get it too.
        if (frame == 1)
        {
            scene.ForEach(o => o.Send("Start"));
        }
        for (nextStep -= Time.deltaTime; nextStep < 0; nextStep += Time.fixedDeltaTime)
        {
            scene.ToList().ForEach(o => o.Send("FixedUpdate"));
            foreach (var body in scene.SelectMany(o => o.components).OfType<Rigidbody>())
            {
                body.velocity.Y -= 9.81f * Time.fixedDeltaTime;
                body.transform.position += body.velocity * Time.fixedDeltaTime;
                bool touching = body.transform.position.Y <= 0;
                if (touching)
                {
                    body.transform.position.Y = 0;
                    body.velocity = Vector3.Zero;
                }
                if (touching != body.touching)
                {
                    body.touching = touching;
                    Print(body.gameObject.name + (touching ? " lands" : " leaves the floor"));
                    body.gameObject.Send(touching ? "OnTriggerEnter" : "OnTriggerExit", new Collider());
                    body.gameObject.Send(touching ? "OnCollisionEnter" : "OnCollisionExit", new Collision());
                }
            }
        }
        scene.ToList().ForEach(o => o.Send("Update"));
    }

    internal static void Print(string line) => System.Console.WriteLine(frame + " " + line);
}
