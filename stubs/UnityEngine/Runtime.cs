// Stand-in for Unity's runtime statics: Time, Application, SceneManager, PlayerPrefs (in memory
// for the run), Debug (traced), Input (touches the host sets) and RenderSettings.
using System.Collections.Generic;
using System.Globalization;
using StandIn;

namespace UnityEngine
{
    public static class Time
    {
        static float scale = 1f;
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float timeScale
        {
            get => scale;
            set
            {
                if (scale == value) return;
                scale = value;
                Trace.Line("time scale: " + value.ToString(CultureInfo.InvariantCulture));
            }
        }
        internal static void Advance(float step)
        {
            deltaTime = step * scale;
            time += deltaTime;
        }
        internal static void Reset() { scale = 1f; time = deltaTime = 0f; }
    }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>Read by the scripts; the host's "net on|off" sets it.</summary>
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
        /// <summary>
        /// Only traced here; Unity's OpenURL hands the address to the system to open.
        /// </summary>
        public static void OpenURL(string url) => Trace.Line("url opened: " + url);
        public static void Quit()
        {
            Trace.Line("application quit");
            // Here only a flag is set and the run goes on; Unity's Quit ends the player.
            Engine.QuitRequested = true;
        }
        public static void LoadLevel(int index) => SceneManagement.SceneManager.LoadScene(Engine.SceneAt(index));
        public static int loadedLevel => Engine.SceneIndex;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key) => GetInt(key, 0);
        public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static float GetFloat(string key) => GetFloat(key, 0f);
        public static float GetFloat(string key, float defaultValue) => values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static bool HasKey(string key) => values.ContainsKey(key);
        public static void DeleteKey(string key) => values.Remove(key);
        public static void DeleteAll() => values.Clear();
        /// <summary>
        /// Writes nothing here; Unity's Save writes the prefs to disk.
        /// </summary>
        public static void Save() { }
        /// <summary>The host's "prefs" line: every key and value, sorted by key.</summary>
        public static IEnumerable<string> Dump()
        {
            var keys = new List<string>(values.Keys);
            keys.Sort(System.StringComparer.Ordinal);
            foreach (string k in keys)
                yield return k + " = " + System.Convert.ToString(values[k], CultureInfo.InvariantCulture);
        }
    }

    public static class Debug
    {
        public static void Log(object message) => Trace.Line("log: " + message);
        public static void LogWarning(object message) => Trace.Line("warning: " + message);
        public static void LogError(object message) => Trace.Line("error: " + message);
    }

    public struct Touch
    {
        public Vector2 position;
        public Vector2 deltaPosition;
    }

    public static class Input
    {
        static Touch[] touches = new Touch[0];
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
        /// <summary>The host's "touch" line: fingers at these points, moved from where they were.</summary>
        public static void SetTouches(params Vector2[] points)
        {
            var next = new Touch[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                bool had = i < touches.Length;
                // The delta is measured from the last SetTouches call and stays until the next
                // one, unlike Unity, where it is the movement since the last frame.
                next[i] = new Touch
                {
                    position = points[i],
                    deltaPosition = had ? points[i] - touches[i].position : Vector2.zero
                };
            }
            touches = next;
        }
        public static void ClearTouches() => touches = new Touch[0];
    }

    public static class RenderSettings
    {
        static bool fogOn;
        public static bool fog { get => fogOn; set { if (fogOn != value) Trace.Line("fog: " + (value ? "on" : "off")); fogOn = value; } }
        public static float fogDensity { get; set; }
        public static Color fogColor { get; set; }
        static Material sky;
        public static Material skybox { get => sky; set { if (sky != value) Trace.Line("skybox: " + value?.name); sky = value; } }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Loads at the end of the current frame, as Unity does.</summary>
        public static void LoadScene(string sceneName) => Engine.RequestLoad(sceneName);
    }
}
