// Stand-in for Unity's Social API and the platform's game service (UnityEngine.Social,
// UnityEngine.SocialPlatforms and .GameCenter): sign-in is not rebuilt. The local player signs in
// only while the internet is reachable; reports and the leaderboard and achievement screens are
// traced.
using StandIn;
using UnityEngine.SocialPlatforms;

namespace UnityEngine.SocialPlatforms
{
    public interface ILocalUser
    {
        bool authenticated { get; }
        void Authenticate(System.Action<bool> callback);
    }

    class LocalUser : ILocalUser
    {
        public bool authenticated { get; internal set; }
        public void Authenticate(System.Action<bool> callback)
        {
            authenticated = Application.internetReachability != NetworkReachability.NotReachable;
            Trace.Line("social: sign-in " + (authenticated ? "succeeded" : "failed"));
            callback?.Invoke(authenticated);
        }
    }
}

namespace UnityEngine.SocialPlatforms.GameCenter
{
    // Imported by a script, nothing in it used; C# needs a type for the namespace to exist.
    internal static class NamespaceOnly { }
}

namespace UnityEngine
{
    public static class Social
    {
        static LocalUser user = new LocalUser();
        public static ILocalUser localUser => user;
        /// <summary>Signs the local player out: a fresh start for a test.</summary>
        public static void Reset() => user = new LocalUser();

        public static void ReportProgress(string achievementID, double progress, System.Action<bool> callback)
        {
            bool ok = user.authenticated;
            if (ok) Trace.Line("social: progress " + achievementID + " " + progress);
            callback?.Invoke(ok);
        }

        public static void ShowLeaderboardUI() => Trace.Line("social: leaderboard screen shown");
        public static void ShowAchievementsUI() => Trace.Line("social: achievements screen shown");
    }
}
