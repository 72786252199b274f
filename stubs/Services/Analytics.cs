// Stand-in for Unity Analytics (UnityEngine.Analytics.AnalyticsEvent): not a service here; each
// event a script sends is one line of the trace.
using System.Collections.Generic;
using System.Linq;
using StandIn;

namespace UnityEngine.Analytics
{
    public enum AnalyticsResult { Ok }

    public static class AnalyticsEvent
    {
        /// <summary>
        /// Each event here is only traced and always returns Ok, whereas Unity's AnalyticsEvent
        /// sends it to the analytics service and can also return other results, such as
        /// NotInitialized.
        /// </summary>
        static AnalyticsResult Send(string line)
        {
            Trace.Line("analytics: " + line);
            return AnalyticsResult.Ok;
        }
        public static AnalyticsResult GameStart() => Send("GameStart");
        public static AnalyticsResult GameOver() => Send("GameOver");
        public static AnalyticsResult AdStart(bool rewarded) => Send("AdStart " + rewarded);
        public static AnalyticsResult AdComplete(bool rewarded) => Send("AdComplete " + rewarded);
        public static AnalyticsResult LevelStart(int index) => Send("LevelStart " + index);
        public static AnalyticsResult LevelComplete(int index) => Send("LevelComplete " + index);
        public static AnalyticsResult LevelFail(int index) => Send("LevelFail " + index);
        public static AnalyticsResult LevelQuit(int index) => Send("LevelQuit " + index);
        public static AnalyticsResult TutorialStart(string id) => Send("TutorialStart " + id);
        public static AnalyticsResult TutorialComplete(string id) => Send("TutorialComplete " + id);
        public static AnalyticsResult TutorialStep(int step) => Send("TutorialStep " + step);
        public static AnalyticsResult Custom(string eventName, IDictionary<string, object> data)
            => Send("Custom " + eventName + (data == null ? "" : " " + string.Join(", ", data.Select(p => p.Key + "=" + p.Value))));
    }
}
