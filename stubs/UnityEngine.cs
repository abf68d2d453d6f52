// A plain stand-in for the Unity engine, which is not rebuilt here.
using System;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x;
        public float y;

        public Vector2(float x, float y) => (this.x, this.y) = (x, y);
    }

    public class Transform { public Vector2 position; }

    public class MonoBehaviour
    {
        public Transform transform = new Transform();

        /// <summary>
        /// Only a non-public instance method on this object is found here. Unity also looks at the
        /// object's other components.
        /// </summary>
        public void SendMessage(string methodName, params object[] values) => GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, values);
    }

    public static class Random
    {
        public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
    }

    public static class Time { public static float deltaTime; }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public enum KeyCode { None, Space, Mouse0 }

    public static class Input
    {
        public static KeyCode keyDown;

        public static bool GetKeyDown(KeyCode key) => key == keyDown;
    }

    public class Rigidbody2D
    {
        public Vector2 velocity;

        /// <summary>
        /// Only the y part of the force changes the velocity here; Unity applies the x part as
        /// well.
        /// </summary>
        public void AddForce(Vector2 force) => velocity.y += force.y * 0.02f;
    }

    public class AudioSource
    {
        public string name;

        public void Play() => Console.WriteLine("Sound played: " + name);
    }

    public class Collider2D { }
}

namespace UnityEngine.UI
{
    public class Text { public string text; }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string sceneToLoad;

        /// <summary>
        /// This only records the name, and Game.Frame loads it after the frame; Unity loads the
        /// scene itself.
        /// </summary>
        public static void LoadScene(string sceneName) => sceneToLoad = sceneName;
    }
}
