// Base of the tests: a fresh engine, the scenes registered as play registers them, and the
// player's action lines run as play runs them.
using System;
using Play;
using StandIn;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
        Engine.Strict = true;
        UnityEngine.Random.InitState(1);
        Scenes.Register();
    }

    /// <summary>Loads the scene as play does (built, woken, one frame run).</summary>
    protected static void Start(string scene) => Assert.True(Scenes.Start(scene));

    /// <summary>Runs the player's action lines in order; each must run.</summary>
    protected static void Act(params string[] lines)
    {
        foreach (string line in lines) Assert.Null(Actions.Run(line));
    }

    protected static bool Saw(string part) => Trace.Has(part);

    protected static GameObject Obj(string name) => Actions.Find(name);
}
