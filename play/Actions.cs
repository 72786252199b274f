// The player's action lines: a button's click ("<Script>.<method> [arg]"), "wait <seconds>",
// "move <object> <x> <y> <z>", "aim <object>", "fire", "slide <object> <value>", "touch <x1> <y1>
// [<x2> <y2>]", "untouch", "net on|off" and "prefs".
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using UnityEngine.UI;

namespace Play
{
    /// <summary>
    /// Every action reports failure as a returned message rather than an exception. Within Run,
    /// only a TargetInvocationException from a clicked script's method is caught and turned into
    /// such a message.
    /// </summary>
    public static class Actions
    {
        /// <summary>Runs one line; returns why it cannot be run, or null.</summary>
        public static string Run(string line)
        {
            // Splitting on null separators with RemoveEmptyEntries splits on any run of
            // whitespace, so "move  Tank 1 2 3" gives five words. A blank or all-space line gives
            // none and is accepted as a no-op.
            string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0) return null;
            try
            {
                // Any first word not listed below, such as "Menu.Play", leaves the switch and goes
                // to Click.
                switch (w[0])
                {
                    case "wait":
                        // A negative or unparseable time is rejected before Engine.Run is reached;
                        // "wait 0" is accepted.
                        if (w.Length != 2 || !TryFloat(w[1], out float s) || s < 0) return "wait takes seconds";
                        Engine.Run(s);
                        return null;
                    case "move":
                    {
                        if (w.Length != 5) return "move takes an object and x y z";
                        GameObject go = Find(w[1]);
                        if (go == null) return "no object " + w[1];
                        if (!TryFloat(w[2], out float x) || !TryFloat(w[3], out float y) || !TryFloat(w[4], out float z)) return "x y z must be numbers";
                        go.transform.position = new Vector3(x, y, z);
                        return null;
                    }
                    case "aim":
                    {
                        if (w.Length != 2) return "aim takes an object";
                        GameObject go = Find(w[1]);
                        if (go == null) return "no object " + w[1];
                        Camera cam = Camera.main;
                        if (cam == null) return "no player camera";
                        // This turns the main camera toward the object. Cannon.Fire shoots along
                        // that camera's forward, so "aim X" then "fire" hits X unless a collider
                        // lies in between.
                        cam.transform.LookAt(go.transform.position);
                        return null;
                    }
                    case "fire":
                        return w.Length == 1 ? Cannon.Fire() : "fire takes nothing";
                    case "slide":
                    {
                        if (w.Length != 3 || !TryFloat(w[2], out float v)) return "slide takes an object and a value";
                        // The null-conditional covers both a missing object and one without a
                        // Slider, so either case gives "no slider".
                        Slider slider = Find(w[1])?.GetComponent<Slider>();
                        if (slider == null) return "no slider " + w[1];
                        slider.value = v;
                        return null;
                    }
                    case "touch":
                    {
                        // Three words mean one point and five mean two. Each pair of numbers
                        // becomes one Vector2, so "touch 10 20 30 40" sets touches at (10,20) and
                        // (30,40).
                        if (w.Length != 3 && w.Length != 5) return "touch takes one or two points";
                        var p = new float[w.Length - 1];
                        for (int i = 1; i < w.Length; i++) if (!TryFloat(w[i], out p[i - 1])) return "points must be numbers";
                        Input.SetTouches(Enumerable.Range(0, p.Length / 2).Select(i => new Vector2(p[2 * i], p[2 * i + 1])).ToArray());
                        return null;
                    }
                    case "untouch":
                        Input.ClearTouches();
                        return null;
                    case "net":
                        if (w.Length != 2 || (w[1] != "on" && w[1] != "off")) return "net on|off";
                        // "on" reports the network as reachable over a local area network, and
                        // "off" as not reachable.
                        Application.internetReachability = w[1] == "on" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
                        Trace.Line("internet: " + w[1]);
                        return null;
                    case "prefs":
                        foreach (string p in PlayerPrefs.Dump()) Trace.Line("pref " + p);
                        return null;
                }
                return Click(w);
            }
            catch (TargetInvocationException e)
            {
                // Click invokes through reflection, which wraps whatever the script throws. The
                // inner exception's type and message are returned instead of ending the run.
                return "the script threw " + e.InnerException.GetType().Name + ": " + e.InnerException.Message;
            }
        }

        /// <summary>A button's click: the public method on that scene's script.</summary>
        static string Click(string[] w)
        {
            int dot = w[0].IndexOf('.');
            // The script name must not be empty, so ".Go" (dot at 0) and "Go" (no dot, -1) are
            // both unknown actions.
            if (dot <= 0) return "unknown action";
            // A button's string argument may hold spaces ("FIRE SPEED"): the rest of the line is one argument.
            if (w.Length > 2) w = new[] { w[0], string.Join(" ", w, 1, w.Length - 1) };
            // For "Menu.SetMode FIRE SPEED" the words are now ["Menu.SetMode", "FIRE SPEED"],
            // giving script "Menu" and method "SetMode".
            string script = w[0].Substring(0, dot), method = w[0].Substring(dot + 1);
            // Scripts are matched by the type's short name only. If the scene holds several of
            // that type, the first one listed wins.
            MonoBehaviour target = Engine.Scripts().FirstOrDefault(b => b.GetType().Name == script);
            if (target == null) return "no script " + script + " in this scene";
            // Because w has at most two words here, only public instance methods with zero or one
            // parameter can match. Among overloads with the same count, the first one returned is
            // used.
            MethodInfo m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == w.Length - 1);
            if (m == null) return "no public method " + method + (w.Length > 1 ? " taking an argument" : "") + " on " + script;
            object[] args = new object[m.GetParameters().Length];
            if (args.Length == 1)
            {
                Type t = m.GetParameters()[0].ParameterType;
                // Enums are parsed by name, case-sensitively. Other types go through
                // Convert.ChangeType with the invariant culture. A failure of either is reported
                // as a type mismatch.
                try { args[0] = t.IsEnum ? Enum.Parse(t, w[1]) : Convert.ChangeType(w[1], t, CultureInfo.InvariantCulture); }
                catch (Exception) { return "argument " + w[1] + " is not a " + t.Name; }
            }
            m.Invoke(target, args);
            return null;
        }

        /// <summary>The scene's object of that name, an active one first.</summary>
        public static GameObject Find(string name)
        {
            var all = Engine.Objects().Where(g => g.name == name).ToList();
            // An object active in the hierarchy is preferred, otherwise the first inactive one.
            // Null is returned when no object has that name.
            return all.FirstOrDefault(g => g.activeInHierarchy) ?? all.FirstOrDefault();
        }

        /// <summary>
        /// NumberStyles.Float allows a sign, a decimal point and an exponent but no thousands
        /// separator, read in the invariant culture, so "1.5e2" parses and "1,5" does not.
        /// </summary>
        static bool TryFloat(string s, out float f) => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out f);
    }
}
