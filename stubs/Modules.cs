// The stand-in's SceneManagement, UI, EventSystems and Audio parts: see UnityEngine.cs.
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.next = sceneName;
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        readonly Dictionary<string, float> values = new();
        public void SetFloat(string name, float value) => values[name] = value;
        /// <summary>
        /// Unset names give false and 0 here; Unity returns any exposed parameter's current value.
        /// </summary>
        public bool GetFloat(string name, out float value) => values.TryGetValue(name, out value);
    }
}
