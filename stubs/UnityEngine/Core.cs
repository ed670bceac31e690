// Stand-in for the Unity engine, not the engine itself: objects, components and the engine's
// static services, with only the members that the game's scripts and the host use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        /// <summary>The object leaves the scene at the end of the frame.</summary>
        public static void Destroy(Object obj) => Engine.destroyed.Add(obj);
    }

    public class GameObject : Object
    {
        public string name;
        public readonly Transform transform;
        internal readonly List<Component> components = new();

        /// <summary>Makes the object with a Transform and the given components, in the running scene.</summary>
        public GameObject(string name, params Type[] componentTypes)
        {
            this.name = name;
            transform = new Transform();
            foreach (var component in componentTypes.Select(Activator.CreateInstance).Cast<Component>().Prepend(transform))
            {
                component.gameObject = this;
                components.Add(component);
            }
            Engine.scene.Add(this);
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        /// <summary>The component's own work in each frame, after the Updates.</summary>
        internal virtual void Step(float deltaTime) { }
    }

    public class MonoBehaviour : Component
    {
        internal bool started;
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public record struct Vector2(float x, float y);

    public record struct Vector3(float x, float y, float z = 0f);

    public class Rigidbody2D : Component
    {
        public Vector2 velocity;
        public float drag;

        internal override void Step(float deltaTime)
        {
            float damping = 1f / (1f + deltaTime * drag);
            velocity = new Vector2(velocity.x * damping, velocity.y * damping);
            transform.position.x += velocity.x * deltaTime;
            transform.position.y += velocity.y * deltaTime;
        }
    }

    public class SpriteRenderer : Component
    {
        public bool flipX;
    }

    public class Animator : Component
    {
        /// <summary>Set by the host: each state's clip length and the method its end event calls, if any.</summary>
        public readonly Dictionary<string, (float length, string endEvent)> clips = new();
        public string state { get; private set; }
        private float time;

        /// <summary>Switches to the state; its clip restarts only when the state changes.</summary>
        public void Play(string stateName)
        {
            if (stateName == state)
            {
                return;
            }
            Console.WriteLine($"[engine] {gameObject.name} plays {stateName}");
            state = stateName;
            time = 0f;
        }

        internal override void Step(float deltaTime)
        {
            if (state == null || !clips.TryGetValue(state, out var clip))
            {
                return;
            }
            bool running = time < clip.length;
            time += deltaTime;
            if (running && time >= clip.length && clip.endEvent != null)
            {
                foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>())
                {
                    Engine.Call(behaviour, clip.endEvent);
                }
            }
        }
    }

    public class AudioSource : Component
    {
        /// <summary>Seconds the clip plays; the host may set it.</summary>
        public float clipLength = 0.5f;
        private float remaining;

        public bool isPlaying => remaining > 0f;

        /// <summary>Plays the clip from its start.</summary>
        public void Play()
        {
            Console.WriteLine($"[engine] {gameObject.name} plays its sound");
            remaining = clipLength;
        }

        internal override void Step(float deltaTime) => remaining = Math.Max(0f, remaining - deltaTime);
    }

    public static class Random
    {
        private static readonly System.Random generator = new System.Random();

        public static float value => (float)generator.NextDouble();

        public static float Range(float min, float max) => min + value * (max - min);

        /// <summary>The max is excluded.</summary>
        public static int Range(int min, int max) => generator.Next(min, max);
    }

    /// <summary>Set by the host.</summary>
    public static class Input
    {
        public static bool anyKey { get; set; }
        public static readonly bool[] mouseButtons = new bool[3];

        public static bool GetMouseButton(int button) => mouseButtons[button];
    }

    public enum RuntimePlatform
    {
        LinuxPlayer,
        WebGLPlayer
    }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.LinuxPlayer;

        /// <summary>Prints and records the address; no browser is opened.</summary>
        public static void OpenURL(string url)
        {
            Console.WriteLine($"[engine] OpenURL {url}");
            Engine.openedUrls.Add(url);
        }
    }

    public enum DeviceType
    {
        Unknown,
        Handheld,
        Desktop
    }

    public static class SystemInfo
    {
        public static DeviceType deviceType { get; set; } = DeviceType.Desktop;
    }
}
