// Replacement for the two classes the scripts use from the Realistic Tank Controller asset: the
// player's tank controller (its engine switch) and the aim button's drag controller (its static
// pressed flag). Driving is the host's "move" line.
using StandIn;
using UnityEngine;

public class RTC_TankController : MonoBehaviour
{
    bool running = true;
    public bool engineRunning
    {
        get => running;
        set { if (running != value) Trace.Line("engine " + (value ? "started" : "stopped") + ": " + name); running = value; }
    }
}

public class RTC_UIDragController : MonoBehaviour
{
    public static bool aimpressed;
}
