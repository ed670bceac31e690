// Stand-in for the Unity engine, not the engine itself: the UI, scene, event and event-system
// members that the game's scripts use.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Prints and records the scene; the running scene's objects leave at the end of the frame.</summary>
        public static void LoadScene(string sceneName)
        {
            Console.WriteLine($"[engine] LoadScene {sceneName}");
            Engine.loadedScenes.Add(sceneName);
            Engine.sceneChanging = true;
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        private Action listeners;

        public void AddListener(Action call)
        {
            listeners += call;
        }

        public void Invoke()
        {
            listeners?.Invoke();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }
}
