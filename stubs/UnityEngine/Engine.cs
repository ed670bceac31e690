// Stand-in for the Unity engine, not the engine itself: the engine's side that a host (the example
// or the tests) drives in place of a running player. It holds the running scene and steps frames.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>The objects of the running scene; a new GameObject joins it.</summary>
        public static readonly List<GameObject> scene = new();
        public static readonly List<string> loadedScenes = new();
        public static readonly List<string> openedUrls = new();
        internal static readonly HashSet<Object> destroyed = new();
        internal static bool sceneChanging;

        /// <summary>
        /// A mouse click that lasts one frame; the event system hands the press to the button, if one
        /// is given, before that frame's Updates.
        /// </summary>
        public static void Click(GameObject button = null)
        {
            Input.mouseButtons[0] = true;
            if (button != null)
            {
                foreach (var handler in button.components.OfType<IPointerDownHandler>())
                {
                    handler.OnPointerDown(new PointerEventData());
                }
            }
            Frame();
            Input.mouseButtons[0] = false;
        }

        /// <summary>
        /// Frames of 1/60 s: Start once and Update on each live behaviour, then physics, sound and
        /// animation advance; destroyed objects, and after a scene load all objects, leave at the end.
        /// </summary>
        public static void Frame(int count = 1)
        {
            for (int i = 0; i < count; i++)
            {
                Step(1f / 60);
            }
        }

        private static void Step(float deltaTime)
        {
            var behaviours = scene.SelectMany(go => go.components).OfType<MonoBehaviour>().ToList();
            foreach (var behaviour in behaviours)
            {
                if (!behaviour.started)
                {
                    behaviour.started = true;
                    Call(behaviour, "Start");
                }
            }
            foreach (var behaviour in behaviours)
            {
                Call(behaviour, "Update");
            }
            foreach (var component in scene.SelectMany(go => go.components))
            {
                component.Step(deltaTime);
            }
            foreach (var go in scene.Where(destroyed.Contains))
            {
                Console.WriteLine($"[engine] Destroy {go.name} at x = {go.transform.position.x:F2}");
            }
            scene.RemoveAll(destroyed.Contains);
            destroyed.Clear();
            if (sceneChanging)
            {
                scene.Clear();
                sceneChanging = false;
            }
        }

        /// <summary>Calls a behaviour's method by name, private ones included, as the engine's messages do.</summary>
        internal static void Call(MonoBehaviour behaviour, string method)
        {
            behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(behaviour, null);
        }
    }
}
