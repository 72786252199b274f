// Replacement for DOTween Pro's DOTweenAnimation component (DG.Tweening), small and working: the
// component's own tween restarts or pauses; no time passes in it. A restart is traced, and so is
// the pause of a tween that plays.
using StandIn;
using UnityEngine;

namespace DG.Tweening
{
    public class DOTweenAnimation : MonoBehaviour
    {
        bool playing;

        public void DORestart() => DORestart(false);
        public void DORestart(bool fromHere)
        {
            playing = true;
            Trace.Line("tween restarted: " + name);
        }

        public void DOPause()
        {
            if (playing) Trace.Line("tween paused: " + name);
            playing = false;
        }
    }
}
