// Stand-in for Unity's sound, animation and rendering components. Nothing is drawn or heard: each
// change a player would notice (a sound played or stopped, its volume, an animation played, a
// camera switched, a renderer shown or hidden) is one line of the trace.
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
    public class AudioSource : Behaviour
    {
        float level = 1f;
        public float volume
        {
            get => level;
            set { if (level != value) Show("volume", value.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)); level = value; }
        }
        public float spatialBlend;
        public bool isPlaying { get; private set; }
        public void Play()
        {
            isPlaying = enabled;
            if (enabled) Trace.Line("sound played: " + name);
        }
        public void Stop()
        {
            if (!isPlaying) return;
            isPlaying = false;
            Trace.Line("sound stopped: " + name);
        }
        protected override void OnEnabledChanged()
        {
            Trace.Line("sound " + (enabled ? "on: " : "off: ") + name);
            if (!enabled) isPlaying = false;
        }
    }

    public class Animation : Behaviour
    {
        /// <summary>The clips this object has, set in the scene.</summary>
        public readonly List<string> clips = new List<string>();
        public bool Play(string clip)
        {
            if (!clips.Contains(clip)) return false;
            Trace.Line("animation played: " + name + " " + clip);
            return true;
        }
        protected override void OnEnabledChanged() => Trace.Line("animation " + (enabled ? "on: " : "off: ") + name);
    }

    public class Sprite : Object { }
    public class Mesh : Object { }

    public class Material : Object
    {
        public Vector2 mainTextureOffset;
        public readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();
        public Material(string name) { this.name = name; }
        public void SetColor(string property, Color value) => colors[property] = value;
        public Color GetColor(string property) => colors.TryGetValue(property, out Color c) ? c : Color.white;
        /// <summary>
        /// Keyword calls do nothing in this stub, while Unity switches the shader variant for the
        /// keyword.
        /// </summary>
        public void EnableKeyword(string keyword) { }
        public void DisableKeyword(string keyword) { }
        /// <summary>
        /// Ignored here, so mainTextureOffset stays as it was; Unity sets the named texture's
        /// offset.
        /// </summary>
        public void SetTextureOffset(string property, Vector2 offset) { }
    }

    public class Renderer : Component
    {
        bool on = true;
        public bool enabled
        {
            get => on;
            set { if (on != value) Trace.Line("renderer " + (value ? "on: " : "off: ") + name); on = value; }
        }
        Material mat;
        public Material material
        {
            // Returns the stored material itself, possibly null, unlike Unity, whose getter gives
            // the renderer its own copy of the material on first access.
            get => mat;
            set { if (mat != value && value != null) Trace.Line("material: " + name + " " + value.name); mat = value; }
        }
    }

    public class MeshRenderer : Renderer { }
    public class SkinnedMeshRenderer : Renderer { }

    public class MeshFilter : Component
    {
        Mesh m;
        public Mesh mesh
        {
            get => m;
            set { if (m != value && value != null) Trace.Line("mesh: " + name + " " + value.name); m = value; }
        }
    }

    public class Light : Behaviour
    {
        public float intensity = 1f;
    }

    public class Camera : Behaviour
    {
        public bool orthographic;
        public float orthographicSize = 5f;
        float fov = 60f;
        public float fieldOfView
        {
            get => fov;
            set { if (fov != value) Show("field of view", value.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture)); fov = value; }
        }
        /// <summary>The enabled camera tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.AllObjects())
                    if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
                return null;
            }
        }
        protected override void OnEnabledChanged() => Trace.Line("camera " + (enabled ? "on: " : "off: ") + name);
    }
}
