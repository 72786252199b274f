// The start: does the Unity player's part. Registers the scenes in build order, loads the first
// (or the one named as the argument), then runs the player's action lines from standard input and
// prints what a player would see and hear. End of input quits.
using System;
using StandIn;

namespace Play
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            Scenes.Register();
            Trace.Echo = true;
            string first = args.Length > 0 ? args[0] : Engine.SceneAt(0);
            if (!Scenes.Start(first))
            {
                Console.Error.WriteLine("no scene named " + first + "; scenes: " + string.Join(", ", Scenes.Names));
                return 2;
            }
            string line;
            while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
            {
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#")) continue;
                Console.WriteLine("> " + line.Trim());
                string problem = Actions.Run(line);
                if (problem != null) Console.WriteLine("cannot run: " + line.Trim() + " (" + problem + ")");
            }
            return 0;
        }
    }
}
