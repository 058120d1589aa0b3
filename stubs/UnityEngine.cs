// Stand-in for the Unity engine: only the members that the game's scripts use, with Unity's names.
// It is also the screen and the speaker: each change a player would see or hear prints one line
// through Debug.Log.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        bool destroyed;
        public virtual string name { get; set; }

        /// <summary>
        /// Marks the object destroyed at once; Unity destroys it only after the current frame's
        /// Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            Debug.Log(obj.name + " destroyed");
        }

        public static implicit operator bool(Object obj) => obj is not null && !obj.destroyed;
    }

    public class GameObject : Object
    {
        readonly List<Component> components = new List<Component>();
        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            AddComponent<Transform>();
        }

        // As in Unity, a component's Awake runs once its GameObject is active.
        public void SetActive(bool value)
        {
            activeSelf = value;
            Debug.Log(name + (value ? " shown" : " hidden"));
            if (value) foreach (Component component in components.ToArray()) component.Wake();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            if (activeSelf) component.Wake();
            return component;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        bool awoken;
        public GameObject gameObject;
        public Transform transform => gameObject.GetComponent<Transform>();
        public override string name => gameObject.name;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        internal void Wake()
        {
            if (awoken) return;
            awoken = true;
            GetType().GetMethod("Awake", MonoBehaviour.AnyInstance)?.Invoke(this, null);
        }
    }

    public class MonoBehaviour : Component
    {
        internal const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        // Calls the method at once rather than after the delay.
        public void Invoke(string methodName, float time) => GetType().GetMethod(methodName, AnyInstance).Invoke(this, null);
    }

    public class Transform : Component
    {
        /// <summary>
        /// Only prints; unlike Unity, it does not change the transform's parent.
        /// </summary>
        public void SetParent(Transform parent) => Debug.Log(name + " now under " + parent.name);
    }

    public class Camera : Component
    {
        public static Camera main;
    }

    public class AudioClip : Object { }

    public class AudioSource : Component
    {
        public void PlayOneShot(AudioClip clip) => Debug.Log(name + " plays " + clip.name);
    }

    public static class Time
    {
        static float scale = 1f;
        public static float timeScale { get => scale; set { scale = value; Debug.Log("Time.timeScale = " + value); } }
    }

    public static class Screen
    {
        public static int sleepTimeout;
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        static Scene active;

        public static Scene GetActiveScene() => active;

        /// <summary>
        /// Loads the scene named by the index's digits, such as 0, whereas Unity loads the scene at
        /// that build index.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex) => LoadScene(sceneBuildIndex.ToString());

        /// <summary>
        /// Only renames the active scene and keeps every object, unlike Unity, which unloads the
        /// current scene's objects.
        /// </summary>
        public static void LoadScene(string sceneName)
        {
            active.name = sceneName;
            Debug.Log("Scene " + sceneName + " loaded");
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Component { }

    public class Text : Component
    {
        public string text { set => Debug.Log(name + ": " + value); }
    }

    public class Dropdown : Component
    {
        public int value { set => Debug.Log(name + " = " + value); }
    }
}
