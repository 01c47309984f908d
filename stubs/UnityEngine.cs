// Plain stand-in for the Unity engine, not Unity: only the members that src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class SerializeField : Attribute { }

    public record struct Vector2(float x, float y)
    {
        public override string ToString() => $"({x:0.##}, {y:0.##})";
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 zero => new(0, 0, 0);
        public static Vector3 operator *(Vector3 v, float f) => new(v.x * f, v.y * f, v.z * f);
        public override string ToString() => $"({x:0.##}, {y:0.##}, {z:0.##})";
    }

    public record struct Color(float r, float g, float b, float a = 1)
    {
        public static Color white => new(1, 1, 1);
        public override string ToString() => $"({r:0.##}, {g:0.##}, {b:0.##})";
    }

    public class GameObject
    {
        readonly List<Component> components = new();
        public string tag;
        public bool activeSelf = true;
        public Transform transform { get; }

        public GameObject() => transform = AddComponent<Transform>();

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        // Calls the named method, public or private, on each component that has it.
        public void SendMessage(string methodName, object value = null)
        {
            foreach (var component in components.ToArray())
                component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                    ?.Invoke(component, value == null ? null : new[] { value });
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
    }

    public class Transform : Component { public Vector3 position, eulerAngles, localScale = new(1, 1, 1); }

    public class MonoBehaviour : Component { }

    public class Rigidbody2D : Component
    {
        public float gravityScale;
        public Vector2 velocity;
    }

    public class Collision { }

    public class Collision2D { public GameObject gameObject; }

    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }

    public static class Input
    {
        public static float horizontal;

        /// <summary>
        /// Ignores axisName and returns the one static value that example/ sets, for any name,
        /// unlike Unity, which reads the named input axis.
        /// </summary>
        public static float GetAxisRaw(string axisName) => horizontal;
    }
}

namespace UnityEngine.UI
{
    public class Image : MonoBehaviour { public Color color = Color.white; }
}

namespace UnityEngine.SceneManagement
{
    public record struct Scene(string name);

    public static class SceneManager
    {
        static Scene active;
        // example/'s scene builder.
        public static Action<string> loader;

        public static Scene GetActiveScene() => active;

        public static void LoadScene(string sceneName)
        {
            // Loads at once, setting the active scene and building it before returning, unlike
            // Unity, which finishes the load in the next frame.
            active = new Scene(sceneName);
            loader(sceneName);
        }
    }
}
