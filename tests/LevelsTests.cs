using System;
using System.Linq;
using Play;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The mission scene "Levels": start, game menu, repair, victory and reward, level
/// triggers, HUD and controls, moving parts (JOBS.md L1, L2, L5, L8, L9, L11, L12).</summary>
public class LevelsTests : SceneTest
{
    /// <summary>Starts the mission as the menu's play leaves it ("LevelNo" and the given prefs),
    /// with the statics the scene's own Start leaves alone reset.</summary>
    static void Mission(int level, params (string key, int value)[] prefs)
    {
        Complete.final_destroyedunits = 0;
        Complete.EnemyCount = 0;
        EnemyShooting.enemyTeritory = false;
        GameManager.PlayerAttack = 0;
        PlayerPrefs.SetInt("LevelNo", level);
        foreach (var p in prefs) PlayerPrefs.SetInt(p.key, p.value);
        Start("Levels");
    }

    static GameManager Gm => GameManager.instance;

    /// <summary>Drives the player's tank to this offset from the level's spawn point, and runs a frame.</summary>
    static void Drive(int level, float x, float z)
    {
        Vector3 p = LevelsScene.Spawn(level) + new Vector3(x, 0, z);
        Act(FormattableString.Invariant($"move PlayerTank {p.x} {p.y} {p.z}"), "wait 0.02");
    }

    static void Wait(float seconds) => Act(FormattableString.Invariant($"wait {seconds}"));

    static string Text(string name) => Obj(name).GetComponent<Text>().text;

    static bool Shown(string name) => Obj(name).activeInHierarchy;

    static int Pref(string key) => PlayerPrefs.GetInt(key);

    // L1: each level number takes its own branch: spawn point, sky, fog, loading time, targets.
    [Theory]
    [InlineData(1, "Skybox1", true, 2f, "")]
    [InlineData(2, "Skybox1", true, 1f, "2")]
    [InlineData(7, "Skybox2", false, 12f, "8")]
    [InlineData(13, "Skybox0", true, 5f, "7")]
    public void MissionStartSetsTheLevelFromLevelNo(int level, string sky, bool fog, float loading, string targets)
    {
        Mission(level);
        Assert.Equal(LevelsScene.Spawn(level), Gm.Rtc_Tank.transform.position);
        Assert.Equal(sky, RenderSettings.skybox.name);
        Assert.Equal(fog, RenderSettings.fog);
        Assert.Equal(targets, Gm.totalObjs.text);
        Assert.True(Shown("LoadingScreen"));

        Wait(loading - 0.1f);
        Assert.True(Shown("LoadingScreen"));
        Wait(3.2f);
        Assert.False(Shown("LoadingScreen"));
        Assert.True(Shown("MiniMap"));
        Assert.True(Saw(level == 1 ? "sound played: getPos" : "sound played: orderrecieved"));
        Assert.Equal(level == 1, Shown("DemoPlane0") && Gm.LevelObjsText[0].enabled);
        Assert.Single(Trace.Lines, l => l == "analytics: LevelStart " + level);
        Assert.True(Saw("sound played: BGMusic"));
    }

    // L1: the chosen tank's materials, meshes, flag and attack from its upgrade.
    [Fact]
    public void MissionStartDressesAndArmsTheChosenTank()
    {
        Mission(1, ("presentTankPlayed", 2), ("tank3", 3), ("Attack2", 8));
        Assert.True(Saw("material: TankBody TankMat1") && Saw("material: TrackLeft TankMat3") && Saw("mesh: TankTurret TankTurretMesh1"));
        Assert.True(Shown("Flag2"));
        Assert.Equal(60, GameManager.PlayerAttack);

        Mission(1, ("presentTankPlayed", 0), ("tank1", 1), ("Attack", 3));
        Assert.Equal("TankMat0", Gm.OriginalMeshes[0].GetComponent<Renderer>().material.name);
        Assert.True(Shown("Flag1"));
        Assert.Equal(34, GameManager.PlayerAttack);
    }

    // L1, L12: level 8's cut-scene rolls the convoy (tracks and wheels); level 12's brings the
    // 5 by 5 reinforcements, then its countdown.
    [Fact]
    public void CutScenesRollTheConvoyAndBringReinforcements()
    {
        Mission(8);
        Wait(15.1f);
        Assert.False(Gm.RtcCamera.GetComponent<Camera>().enabled);
        Assert.True(Shown("L8_Convoy"));
        Wait(0.1f);
        Assert.True(Obj("L8_ConvoyWheel0").GetComponent<Animation>().enabled);
        Assert.True(Obj("L8_ConvoyTracks").GetComponent<MeshRenderer>().material.mainTextureOffset.y > 0);
        Wait(17f);
        Assert.True(Gm.RtcCamera.GetComponent<Camera>().enabled);
        Assert.False(Shown("L8_Convoy"));
        Assert.Equal("3", Gm.totalObjs.text);

        Mission(12);
        Wait(10.1f);
        Assert.True(Shown("L12_Reinforcements"));
        var copies = Engine.Objects().Where(g => g.name == "ReinforcementTank(Clone)").Select(g => g.transform.position).ToList();
        Assert.Equal(25, copies.Count);
        Assert.Contains(new Vector3(4, 4, 0), copies);
        Wait(10.1f);
        Assert.True(Gm.timerText.enabled);
        Assert.False(Shown("L12_CutsceneCamera"));
        Wait(2.1f);
        Assert.Contains("text: CountdownText = 4.5", Trace.Lines);
        Assert.DoesNotContain("text: CountdownText = 4", Trace.Lines);
        Wait(2f);
        Assert.Contains("text: CountdownText = 4", Trace.Lines);
        // Nine enemies left when it runs out: the level fails, once.
        Wait(20f);
        Assert.Single(Trace.Lines, l => l == "analytics: LevelFail 12");
    }

    // L2 and the rule under it: pause stops time, so the loading and its coroutines wait.
    [Fact]
    public void PauseFreezesTheMissionUntilResume()
    {
        Mission(5);
        Act("GameManager.AllGPFunctions pause");
        Assert.Equal(0f, Time.timeScale);
        Assert.True(Shown("PausePanel"));
        Assert.False(Shown("Joystick"));
        Assert.True(Saw("ad banner shown"));
        Wait(20f);
        Assert.True(Shown("LoadingScreen"));
        Assert.False(Saw("analytics: LevelStart"));

        Act("GameManager.AllGPFunctions resume");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Shown("PausePanel"));
        Assert.True(Shown("Joystick"));
        Wait(15.1f);
        Assert.False(Shown("LoadingScreen"));
        Assert.True(Saw("analytics: LevelStart 5"));
    }

    // L2: retry reloads the level, next the following one (after 15: the menu), home and hanger
    // go to the menu; hanger also sets the double-coins offer for the next mission.
    [Fact]
    public void RetryNextHomeAndHangerLeaveTheMission()
    {
        Mission(3);
        Act("GameManager.AllGPFunctions retry", "wait 0.02");
        Assert.Equal("Levels", Engine.SceneName);
        Assert.Equal(3, Gm.templvl);
        Act("GameManager.AllGPFunctions next", "wait 0.02");
        Assert.Equal(4, Pref("LevelNo"));
        Assert.Equal(4, Gm.templvl);
        Act("GameManager.AllGPFunctions home", "wait 0.02");
        Assert.Equal("Main", Engine.SceneName);
        Assert.True(Saw("analytics: LevelQuit 4"));

        Mission(15);
        Act("GameManager.AllGPFunctions next", "wait 0.02");
        Assert.Equal("Main", Engine.SceneName);
        Assert.Equal(15, Pref("LevelNo"));

        Mission(2);
        Act("GameManager.AllGPFunctions hanger", "wait 0.02");
        Assert.Equal("Main", Engine.SceneName);
        Assert.Equal(1, Pref("2xcoins"));
        Assert.Equal(1, Pref("hasCPDisplayed"));
    }

    // L5: a repair is spent and restores health; with none left nothing is restored.
    [Fact]
    public void RepairSpendsARepairAndRestoresHealth()
    {
        Mission(4, ("Healths", 2));
        Assert.Equal("2", Gm.repairhealth_text.text);
        Assert.Equal(Color.green, Gm.repairhealth_text.color);
        Gm.Player_health.fillAmount = Gm.Player_healthMain.fillAmount = 0.3f; // as shells leave it
        Act("GameManager.repairPlayerHealth");
        Assert.Equal(1f, Gm.Player_health.fillAmount);
        Assert.Equal(1f, Gm.Player_healthMain.fillAmount);
        Assert.Equal("1", Gm.repairhealth_text.text);
        Assert.Equal(1, Pref("Healths"));
        Assert.True(Saw("sound played: buttonclick"));

        Act("GameManager.repairPlayerHealth");
        Assert.Equal(Color.white, Gm.repairhealth_text.color);
        Gm.Player_health.fillAmount = 0.5f;
        Act("GameManager.repairPlayerHealth");
        Assert.Equal(0.5f, Gm.Player_health.fillAmount);
        Assert.Equal(0, Pref("Healths"));
    }

    // L8, L9: reaching level 1's position (LevelStarter, last) holds the tank and wins; the reward
    // screen counts, coins are stored, progress raised, achievements reported; the rewarded ad
    // doubles the reward, a second press only shows the no-internet panel.
    [Fact]
    public void ReachingTheDestinationWinsAndDoubleCoinsDoublesTheReward()
    {
        Social.localUser.Authenticate(null);
        Mission(1, ("coins", 500));
        Wait(2.1f);
        Drive(1, 60, -15);
        Assert.True(Gm.Rtc_Tank.GetComponent<Rigidbody>().isKinematic);
        Assert.True(Shown("VictoryCamera"));
        Assert.False(Shown("PlayerCamera"));
        Assert.False(Gm.Rtc_Tank.GetComponent<RTC_TankController>().engineRunning);
        Wait(0.3f);
        Assert.True(Shown("L1_Reached"));
        Assert.False(Shown("L1_Destination"));

        Wait(12f);
        Assert.True(Shown("RewardPanel"));
        Assert.Equal("1300", Text("TotalReward"));
        Assert.Equal("1300", Text("CoinBoard"));
        Assert.Equal(1800, Pref("coins"));
        Assert.Equal(2, Pref("LockOpened"));
        Assert.Equal(1, Pref("Levelcompleted"));
        Assert.True(Saw("social: progress ACHIEVEMENT_ID_MISSION_1 100"));
        Assert.True(Shown("HangarTutorialPrompt"));

        Act("GameManager.Doublecoins");
        Assert.True(Saw("ad shown: rewardedVideo"));
        Assert.Equal("2600", Text("TotalReward"));
        Assert.Equal(3100, Pref("coins"));
        Wait(1f);
        Assert.Equal(3100, Pref("coins"));
        Act("GameManager.Doublecoins");
        Assert.True(Shown("NoInternetPanel"));
        Wait(2.1f);
        Assert.False(Shown("NoInternetPanel"));
    }

    // The reward sum: the screen counts base, destroyed units and health, and the stored coins
    // hold the same sum (with health) on top of the coins held before. "LockOpened" and
    // "Levelcompleted" only rise: replaying an earlier level keeps them; the double-coins offer set
    // by the hangar shows with the reward; offline the ad is not asked for.
    [Fact]
    public void ReplayingALevelStoresTheRewardItCountsKeepsProgressAndOfflineDoubleCoinsShowsThePanel()
    {
        Mission(3, ("coins", 100), ("LockOpened", 9), ("Levelcompleted", 8), ("2xcoins", 1));
        Complete.final_destroyedunits = 300; // two kills
        Gm.Player_health.fillAmount = 0.63f; // health 63, counted in steps of 5 to 60
        Act("GameManager.startVictoryWork");
        Wait(12f);
        Assert.Equal("300", Text("UnitsReward"));
        Assert.Equal("60", Text("HealthReward"));
        Assert.Equal("1560", Text("TotalReward"));
        Assert.Equal("1560", Text("CoinBoard"));
        Assert.Equal(100 + 1560, Pref("coins"));
        Assert.Equal(9, Pref("LockOpened"));
        Assert.Equal(8, Pref("Levelcompleted"));
        Assert.True(Shown("DoubleCoinsPanel"));

        Act("net off", "GameManager.Doublecoins");
        Assert.False(Saw("ad shown: rewardedVideo"));
        Assert.True(Shown("NoInternetPanel"));
        Assert.True(Shown("DoubleCoinsPanel"));
    }

    // L9: level 2's checkpoints (analyticsConditions) show hints and the second enemy; aiming at an
    // enemy opens the fire step (LevelsFunctions, LevelStarterArg); the briefing (LevelStarter).
    [Fact]
    public void Level2TutorialCheckpointsAndAimStep()
    {
        Mission(2);
        Wait(1.6f);
        Assert.True(Shown("L2_Briefing"));
        Drive(2, 0, 30);
        Assert.True(Shown("Hint_Aim"));
        Assert.True(Saw("analytics: TutorialStep 1"));
        Drive(2, 0, 55);
        Assert.True(Shown("L2_SecondWave") && Shown("Hint_SecondEnemy"));
        Assert.True(Saw("analytics: TutorialStep 6"));

        Act("aim Enemy1Hull");
        Wait(1.6f);
        Assert.True(Shown("LevelFunc1") && Shown("Hint_Fire"));
        Assert.False(Shown("Hint_Aim"));
        Assert.True(Saw("tween restarted: Hint_Fire"));
    }

    // L9: level 9's waves: driving into Complete's trigger shows the first and starts one countdown,
    // however often the player drives out and in again.
    [Fact]
    public void Level9WavesCountDownOnceWhateverTheTriggerEntries()
    {
        Mission(9);
        Wait(8.1f);
        Drive(9, 0, 40);
        Assert.True(Shown("Enemy1"));
        Drive(9, 0, 0);
        Drive(9, 0, 40);
        Wait(3.1f);
        Assert.Equal(29, Obj("Enemies").GetComponent<Complete>().timeLeft);
    }

    // L9: level 4's ambush zone (activatorDeactivator) and level 3's checkpoint; level 10's
    // completion box shows when two enemies are left and reaching it wins.
    [Fact]
    public void AmbushZoneCheckpointAndCompletionBox()
    {
        Mission(4);
        Wait(6.1f);
        Assert.True(Shown("L4_Marker"));
        Drive(4, 0, 50);
        Wait(0.1f);
        Assert.True(Shown("L4_Warning"));
        Assert.False(Shown("L4_Marker"));
        Assert.True(Saw("tween restarted: L4_Warning"));

        Mission(3);
        Drive(3, 0, 40);
        Assert.True(Shown("L3_LastWave") && Shown("Hint_Pickup"));

        Mission(10);
        Wait(10.1f);
        Assert.False(Shown("L10_CompletionBox"));
        foreach (E1health e in Engine.Scripts().OfType<E1health>().Take(3)) e.e1health = 0; // three kills
        Wait(10.1f);
        Assert.True(Shown("L10_CompletionBox"));
        Drive(10, 0, 140);
        Assert.True(Shown("VictoryCamera"));
    }

    // L11: the coin and gem boards, pinch zoom (clamped), the joystick, the boundary, and the fail
    // camera turned to the tank (level 6's escort left).
    [Fact]
    public void HudBoardsZoomJoystickBoundaryAndFailCamera()
    {
        Mission(4);
        Assert.Equal("0", Text("CoinBoard"));
        Assert.Equal("0", Text("GemsBoard"));
        Camera cam = Gm.RtcCamera.GetComponent<Camera>();
        Act("touch 100 100 300 100", "wait 0.02", "touch 95 100 305 100", "wait 0.02");
        Assert.Equal(25f, cam.fieldOfView, 3);
        Act("touch 145 100 255 100", "wait 0.02", "untouch", "wait 0.02");
        Assert.Equal(34.2f, cam.fieldOfView, 3);

        var joystick = Engine.Scripts().OfType<JoystickManager>().Single();
        Act("JoystickManager.joyPress", "move JoystickKnob 30 0 0");
        Assert.True(joystick.isjoypressed);
        Act("JoystickManager.joysticrelease");
        Assert.False(joystick.isjoypressed);
        Assert.Equal(Vector3.zero, joystick.joystick.transform.localPosition);

        Drive(4, 0, 150);
        Assert.True(Obj("L4_Boundary").GetComponent<MeshRenderer>().enabled);
        Drive(4, 0, 0);
        Assert.False(Obj("L4_Boundary").GetComponent<MeshRenderer>().enabled);

        Mission(6);
        Wait(15.1f);
        Drive(6, 50, 0);
        Wait(10.5f);
        Assert.True(Shown("FailCamera"));
        Transform fail = Gm.failCamera.transform;
        Assert.True(Vector3.Dot(fail.forward, (Gm.Rtc_Tank.transform.position - fail.position).normalized) > 0.99f);
    }
}
