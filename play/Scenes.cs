// The scenes in build order, as the Unity player has them: "Main" (the menu) first, then "Levels"
// (the missions), then "DummyMain" (the three-tank menu). Each is built in code by its builder.
using System.Linq;
using StandIn;

namespace Play
{
    public static class Scenes
    {
        public static readonly string[] Names = { "Main", "Levels", "DummyMain" };

        public static void Register()
        {
            Engine.RegisterScene("Main", MainScene.Build);
            Engine.RegisterScene("Levels", LevelsScene.Build);
            Engine.RegisterScene("DummyMain", DummyScene.Build);
        }

        /// <summary>Loads the scene and runs its first frame, so each script has had Start.</summary>
        public static bool Start(string name)
        {
            if (!Names.Contains(name)) return false;
            Engine.Load(name);
            Engine.Frame();
            return true;
        }
    }
}
