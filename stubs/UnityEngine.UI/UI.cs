// Stand-in for Unity's UI (UnityEngine.UI): Text, Image (fillAmount clamped to 0..1), Button,
// ScrollRect and Slider. Changes a player would see are traced, never while a scene is built.
using System.Globalization;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        Color tint = Color.white;
        public Color color
        {
            get => tint;
            set { if (tint != value) Show("colour", value.ToString()); tint = value; }
        }
        protected override void OnEnabledChanged() => Show("graphic", enabled ? "on" : "off");
    }

    public class Text : Graphic
    {
        string value = "";
        public string text
        {
            get => value;
            set { if (this.value != value) Show("text", value); this.value = value; }
        }
    }

    public class Image : Graphic
    {
        float fill = 1f;
        public float fillAmount
        {
            get => fill;
            set
            {
                float v = Mathf.Clamp01(value);
                if (System.Math.Round(v, 2) != System.Math.Round(fill, 2)) Show("fill", v.ToString("0.00", CultureInfo.InvariantCulture));
                fill = v;
            }
        }
        Sprite image;
        public Sprite sprite
        {
            get => image;
            set { if (image != value) Show("sprite", value?.name); image = value; }
        }
    }

    public class Button : Behaviour
    {
        bool on = true;
        public bool interactable
        {
            get => on;
            set { if (on != value) Show("interactable", value ? "on" : "off"); on = value; }
        }
    }

    public class ScrollRect : Behaviour
    {
        float position;
        public float horizontalNormalizedPosition
        {
            get => position;
            set { if (position != value) Show("scroll position", value.ToString("0.00", CultureInfo.InvariantCulture)); position = value; }
        }
        protected override void OnEnabledChanged() => Show("scroll", enabled ? "on" : "off");
    }

    public class Slider : Behaviour
    {
        float current;
        /// <summary>The host's "slide" line sets it; nothing else listens, the scripts read it.</summary>
        public float value
        {
            get => current;
            // This stub always clamps to 0..1 and raises no event, whereas Unity's Slider clamps
            // to its minValue..maxValue and invokes onValueChanged when the value changes.
            set => current = Mathf.Clamp01(value);
        }
    }
}
