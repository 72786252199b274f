// Replacements for three display assets the scripts switch: ProAboveDisplay (the health bar above an
// enemy), MiniMapComponent (an icon on the mini-map) and Outline (the highlight drawn round a target).
// Nothing is drawn; the outline, which a player sees, is traced when it changes.
using StandIn;
using UnityEngine;

public class ProAboveDisplay : MonoBehaviour
{
    public float m_health = 1f;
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
