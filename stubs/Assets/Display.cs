// Replacements for three display assets the scripts switch: ProAboveDisplay (the health bar above an
// enemy), MiniMapComponent (an icon on the mini-map) and Outline (the highlight drawn round a target).
// Nothing is drawn; the health bar and the outline, which a player sees, are traced when they change.
using StandIn;
using UnityEngine;

public class ProAboveDisplay : MonoBehaviour
{
    float health = 1f;
    public float m_health
    {
        get => health;
        set { if (value != health) Show("health bar", (health = value).ToString(System.Globalization.CultureInfo.InvariantCulture)); }
    }
    public float Hide_Distance;
    public float HideTextureSize;
}

public class MiniMapComponent : MonoBehaviour
{
}

public class Outline : MonoBehaviour
{
    protected override void OnEnabledChanged() => Trace.Line("outline " + (enabled ? "on: " : "off: ") + name);
}
