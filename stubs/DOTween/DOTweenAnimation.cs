// Replacement for DOTween Pro's DOTweenAnimation component (DG.Tweening), small and working: the
// component's own tween restarts or pauses and is advanced by the frames; a restart is traced.
using StandIn;
using UnityEngine;

namespace DG.Tweening
{
    public class DOTweenAnimation : MonoBehaviour
    {
        public float duration = 1f;
        public float delay;
        public bool isPlaying { get; private set; }
        public float elapsed { get; private set; }

        public void DORestart() => DORestart(false);
        public void DORestart(bool fromHere)
        {
            elapsed = 0f;
            isPlaying = true;
            Trace.Line("tween restarted: " + name);
        }

        public void DOPause()
        {
            if (isPlaying) Trace.Line("tween paused: " + name);
            isPlaying = false;
        }

        void Update()
        {
            if (!isPlaying) return;
            elapsed += Time.deltaTime;
            if (elapsed >= delay + duration) isPlaying = false;
        }
    }
}
