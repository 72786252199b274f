// Combat in "Levels" (L3, L4, L6, L7, L10), played through play's scene builder and action lines,
// and the rules it rests on: damage by tank and armour tier, the cannon's hits by attack, the
// air-strike count, pickups, the escort's countdown.
using System.Linq;
using StandIn;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test starts a scene, drives it with action lines through Act and checks the result in the
/// trace (Saw, Trace.Lines), the stored prefs and the live objects; tests that check a window of
/// events clear the trace first, so earlier lines can't satisfy or break a check.
/// </summary>
public class CombatTests : SceneTest
{
    /// <summary>Starts mission n with these prefs (by default tank 1 chosen, as the menu keeps it) and runs its loading screens.</summary>
    static void Mission(int n, params (string key, int value)[] prefs)
    {
        PlayerPrefs.SetInt("LevelNo", n);
        // Tank 1 is stored only when no tank key is passed, so a test choosing tank N doesn't also
        // leave tank 1 set; the passed prefs are written afterwards, so they win on a shared key.
        if (!prefs.Any(p => p.key.StartsWith("tank"))) PlayerPrefs.SetInt("tank1", 1);
        foreach (var (key, value) in prefs) PlayerPrefs.SetInt(key, value);
        Start("Levels");
        // Levels 3 and 6 wait longer than the rest: Mission(3) acts "wait 10.5", Mission(6) "wait
        // 15.5", every other level "wait 5.5".
        Act("wait " + (n == 3 ? 10.5 : n == 6 ? 15.5 : 5.5));
    }

    /// <summary>The line driving the tank x across and z ahead of the level's spawn point.</summary>
    static string Drive(float x, float z)
    {
        // templvl counts from 1 here, hence the -1; with a spawn point at (10, 0, 20), Drive(60,
        // 70) gives "move PlayerTank 70 0 90", and y always stays at the spawn's height.
        Vector3 at = GameManager.instance.levelpos[GameManager.instance.templvl - 1].transform.position + new Vector3(x, 0, z);
        return $"move PlayerTank {at.x} {at.y} {at.z}";
    }

    /// <summary>
    /// 1 is full health; shell hits take it down in fixed steps set by the tank and its armour
    /// tier.
    /// </summary>
    static float Health => GameManager.instance.Player_health.fillAmount;

    [Fact]
    public void EnemiesInRangeTurnFireAndChaseAndStopOutOfRange()
    {
        Mission(4);
        Transform enemy = Obj("Enemy2").transform, tank = Obj("Enemy2Tank").transform, player = Obj("PlayerTank").transform;
        // Kept so the end of the chase can be shown, with the agent sent back to this guard point.
        Vector3 guard = enemy.position;
        Trace.Clear();
        // (60, 70) puts the player inside Enemy2's range; within 4.5 s it chases, then halts
        // between 19.9 and 20 units away and turns onto the player.
        Act(Drive(60, 70), "wait 4.5");
        Assert.True(Saw("moving: Enemy2") && Saw("stopped: Enemy2"));
        Assert.InRange(Vector3.Distance(enemy.position, player.position), 19.9f, 20f);
        // A dot above 0.99 means the tank's forward is within about 8 degrees of the line to the
        // player (cos 8.1° ≈ 0.99).
        Assert.True(Vector3.Dot(tank.forward, (player.position - tank.position).normalized) > 0.99f);
        Assert.True(Saw("shown: Enemy2Smoke") && Saw("sound played: enemytankfire"));

        // 300 behind the spawn is out of Enemy2's range: the territory flag drops and the agent is
        // sent back to its guard point.
        Act(Drive(0, -300), "wait 6");
        Assert.False(EnemyShooting.enemyTeritory);
        Assert.Equal(guard, enemy.GetComponent<UnityEngine.AI.NavMeshAgent>().destination);
        Trace.Clear();
        // The trace is cleared first, so only the quiet 8 s are checked: no shot and no chase once
        // the player is out of range.
        Act("wait 8");
        Assert.False(Saw("enemytankfire") || Saw("moving: Enemy"));

        // The air-defence gun: it turns and fires while the player is in its range.
        Act(Drive(-120, 0), "wait 3.1");
        Transform gun = Obj("AirGun").transform;
        Assert.True(Saw("shown: AirGunSmoke") && Saw("sound played: AirGun"));
        Assert.True(Vector3.Dot(gun.forward, (player.position - gun.position).normalized) > 0.99f);
        // The short wait lets the player leave before the trace is cleared, so the 8 s window sees
        // only what follows.
        Act(Drive(0, -300), "wait 0.1");
        Trace.Clear();
        Act("wait 8");
        Assert.False(AircraftGunShooting.enemyTeritory);
        Assert.False(Saw("sound played: AirGun"));
    }

    [Fact]
    public void AnEnemyKeepsAimingWhileThePlayerLeavesAnothersRange()
    {
        // Both enemies chase into range; the player then leaves Enemy1's range and moves within Enemy2's.
        Mission(4);
        // Drive(100, 70) and then Drive(95, 60) take the player out of Enemy1's range but keep it
        // within 40 units of Enemy2, which must still face it even though the static enemyTeritory
        // flag is now false.
        Act(Drive(60, 70), "wait 12", Drive(100, 70), "wait 0.5", Drive(95, 60), "wait 0.5");
        Assert.False(EnemyShooting.enemyTeritory);
        Transform tank = Obj("Enemy2Tank").transform, player = Obj("PlayerTank").transform;
        Assert.True(Vector3.Distance(tank.position, player.position) < 40f);
        Assert.True(Vector3.Dot(tank.forward, (player.position - tank.position).normalized) > 0.99f);
    }

    [Fact]
    public void EnemyShellExplodesOnAWallAndDamagesFlashesAndShakesOnThePlayer()
    {
        // Behind the wall the shell hits it ("OB"): it explodes and is gone, the tank is not hit.
        Mission(4);
        Trace.Clear();
        // (80, 62) puts the tank behind the wall, so the shell is spent on it: a blast, no shell
        // left in the scene, no HitFlash, and health still 1.
        Act(Drive(80, 62), "wait 4.5");
        Assert.True(Saw("sound played: enemytankfire") && Saw("shown: ShellBlast(Clone)"));
        Assert.Null(Obj("EnemyShell(Clone)"));
        Assert.False(Saw("HitFlash"));
        Assert.Equal(1f, Health);

        // In the open the next shell hits the tank.
        Act(Drive(60, 70), "wait 7");
        // The hit count varies with timing, so the expected health is derived from it: two hits
        // give 1 − 2 × 0.168 = 0.664.
        int hits = Trace.Lines.Count(l => l == "shown: HitFlash");
        Assert.True(hits > 0);
        Assert.Equal(1 - 0.168f * hits, Health, 3);
        // The main health bar must mirror the in-game one.
        Assert.Equal(Health, GameManager.instance.Player_healthMain.fillAmount);
        Assert.True(Saw("shown: HitFlash") && Saw("hidden: HitFlash"));
        Assert.True(Saw("animation played: CameraPivot shakeCam"));
    }

    [Fact]
    public void ShellAtNoHealthRunsTheFailSequence()
    {
        Mission(4);
        // 0.15 is below one tank 1 shell (0.168), so the first hit ends at 0, not at −0.018.
        GameManager.instance.Player_health.fillAmount = 0.15f;
        Trace.Clear();
        Act(Drive(60, 70), "wait 4.5");
        Assert.Equal(0f, Health);
        Assert.True(Obj("FireOnTank").activeSelf && Obj("TankFlames").activeSelf);
        Assert.True(Saw("hidden: Enemy1") && Saw("hidden: Enemy4"));
        Assert.True(Saw("sound played: fail") && Saw("shown: FailCamera") && Saw("hidden: PlayerCamera") && Saw("shown: FailPanel"));
        Assert.True(GameManager.instance.Rtc_Tank.GetComponent<Rigidbody>().isKinematic);
        // The analytics event and the ad banner come after the fail screen, so they are checked
        // only after a further 0.5 s.
        Act("wait 0.5");
        Assert.True(Saw("analytics: LevelFail 4") && Saw("ad banner shown"));
    }

    // Each row takes its own branch of CheckArmourConTankN; tanks 4-8 read the tiers the shop stores,
    // 3(N-1)+1 .. 3(N-1)+3 (8 is an old, unstored value for tank 4: the base damage).
    [Theory]
    [InlineData(1, "Armour", 0, 0.168f)]
    [InlineData(2, "Armour1", 5, 0.135f)]
    [InlineData(3, "Armour2", 7, 0.135f)]
    [InlineData(4, "Armour3", 8, 0.135f)]
    [InlineData(4, "Armour3", 10, 0.12f)]
    [InlineData(4, "Armour3", 11, 0.11f)]
    [InlineData(4, "Armour3", 12, 0.091f)]
    [InlineData(5, "Armour4", 13, 0.11f)]
    [InlineData(5, "Armour4", 15, 0.085f)]
    [InlineData(6, "Armour5", 17, 0.085f)]
    [InlineData(7, "Armour6", 20, 0.078f)]
    [InlineData(8, "Armour7", 22, 0.078f)]
    [InlineData(8, "Armour7", 24, 0.069f)]
    public void ShellDamageFollowsTheTankAndItsArmourTier(int tank, string armour, int tier, float damage)
    {
        // presentTankPlayed takes the zero-based tank index, tankN its 1-based number, and the
        // armour key the tier; for the row (5, Armour4, 15), health ends at 1 − 0.085 = 0.915.
        Mission(4, ("presentTankPlayed", tank - 1), ("tank" + tank, tank), (armour, tier));
        Act(Drive(60, 70), "wait 4.5");
        Assert.Equal(1 - damage, Health, 4);
    }

    [Fact]
    public void AimingHighlightsAndTheAirStrikeKillsTheEnemy()
    {
        // Four stored strikes, so the spend (4 → 3) shows in both the pref and the AirStrikeCount
        // text.
        Mission(4, ("Airstrikes", 4));
        Trace.Clear();
        Act("aim Enemy1", "wait 0.1");
        Assert.True(Saw("outline on: Enemy1"));
        Trace.Clear();
        Act("MissileAttack.fire", "wait 2");
        Assert.Equal(3, PlayerPrefs.GetInt("Airstrikes"));
        Assert.True(Saw("sound played: missileattack") && Saw("text: AirStrikeCount = 3"));
        Assert.True(Saw("shown: Missile1") && Saw("shown: Missile1Blast0") && Saw("sound played: Missile1"));
        Assert.True(Saw("material: Enemy1Hull dying") && Saw("shown: Enemy1Skull") && Saw("tween restarted: Enemy1Skull"));
        // One kill lowers the remaining enemy count to 3.
        Assert.Equal(3, Complete.EnemyCount);
        Assert.True(Saw("text: TargetsDestroyed = 1"));
        Assert.False(Obj("Enemy1Tank").GetComponent<SphereCollider>().enabled);
        // Taken now, while Enemy1 still exists, so its tint can be read after the object is
        // destroyed.
        Material dying = Obj("Enemy1Tank").GetComponent<E1health>().dyingMat;
        Act("wait 1.5");
        Assert.True(Saw("hidden: Missile1") && Saw("hidden: Enemy1Skull"));
        // An alpha below 1 means the dying fade is under way 1.5 s later.
        Assert.True(dying.GetColor("_TintColor").a < 1f);
        Act("wait 5");
        Assert.Null(Obj("Enemy1"));
        // Once Enemy1 is destroyed, the same material's alpha is back at 1.
        Assert.Equal(1f, dying.GetColor("_TintColor").a);
    }

    [Fact]
    public void TwoStrikesInQuickSuccessionBothReturnToThePool()
    {
        Mission(4, ("Airstrikes", 2));
        // The second strike fires while the first missile is still out; after 3 s the pool must
        // still hold three distinct missiles, and both used ones must be inactive.
        Act("aim Enemy1", "wait 0.1", "MissileAttack.fire", "wait 0.5", "MissileAttack.fire", "wait 3");
        var pool = Obj("MissileAttack").GetComponent<MissileAttack>().allMissiles;
        Assert.Equal(3, pool.Distinct().Count());
        Assert.False(Obj("Missile1").activeSelf || Obj("Missile2").activeSelf);
    }

    [Fact]
    public void TheCannonTakesTheEnemysHealthAndItsOwnDeathPathRuns()
    {
        // Level 2 from the menu: the tutorial's attack is 100 while two enemies are left, 50 at the last.
        Start("Main");
        // Level 2 is picked in the menu and played; 12 s covers the load, and 1.6 s after aiming
        // the fire hint is up.
        Act("MainManager.levelLoad 2", "MainManager.play", "wait 12", "aim Enemy1", "wait 1.6");
        Assert.True(Saw("shown: Hint_Fire"));
        Trace.Clear();
        Act("fire", "wait 0.1");
        // The attack of 100 takes Enemy1 from 100 to 0 in one shot.
        Assert.True(Saw("cannon shot: Enemy1Hull") && Saw("health bar: Enemy1Tank = 0"));
        Assert.True(Saw("shown: Enemy1Skull") && Saw("text: TargetsDestroyed = 1"));
        Assert.False(Obj("Enemy1Tank").GetComponent<SphereCollider>().enabled);
        // After 1.1 s the tutorial moves from the fire hint to the air-strike hint.
        Act("wait 1.1");
        Assert.True(Obj("Hint_AirStrike").activeSelf);
        Assert.False(Obj("Hint_Fire").activeSelf);

        Act("aim Enemy2", "wait 0.1", "fire", "wait 0.1");
        // Enemy2 is the last enemy, so the attack drops to 50: 100 → 50, and the count stays 1
        // until the second shot.
        Assert.True(Saw("health bar: Enemy2Tank = 50"));
        Assert.Equal(1, Complete.EnemyCount);
        Act("fire", "wait 0.1");
        Assert.Equal(0, Complete.EnemyCount);
    }

    [Fact]
    public void AnAttackUpgradeBoughtInTheMenuCutsTheShotsNeeded()
    {
        // Tank 1's base attack, 20: four shots leave the enemy at 20, the fifth destroys it.
        PlayerPrefs.SetInt("coins", 10000);
        Start("Main");
        Act("MainManager.AllPannelBtns hanger", "MainManager.levelLoad 4", "MainManager.play", "wait 12");
        // At 20 a shot: 100 → 80 → 60 → 40 → 20 after four.
        Act("aim Enemy1", "wait 0.1", "fire", "fire", "fire", "fire", "wait 0.1");
        Assert.True(Saw("health bar: Enemy1Tank = 20"));
        Act("fire", "wait 0.1");
        Assert.True(Saw("shown: Enemy1Skull"));

        // Attack tier 3 bought in the menu: 34, three shots.
        Act("GameManager.AllGPFunctions home", "wait 12", "MainManager.AllPannelBtns hanger", "MainManager.AllUpgrades t1attack",
            "MainManager.AllUpgrades attack1000", "MainManager.AllUpgrades attack2000", "MainManager.AllUpgrades attack3000",
            "MainManager.levelLoad 4", "MainManager.play", "wait 12");
        Trace.Clear();
        Act("aim Enemy1", "wait 0.1", "fire", "fire", "wait 0.1");
        // Two shots at 34 give 100 − 68 = 32; the third would go below 0 and destroys the enemy.
        Assert.True(Saw("health bar: Enemy1Tank = 32"));
        Act("fire", "wait 0.1");
        Assert.True(Saw("shown: Enemy1Skull"));
    }

    [Fact]
    public void ACannonShotStopsAtAWallAndPassesLayerEight()
    {
        Mission(4);
        // Behind the wall, aimed at the second enemy: the wall takes the shot.
        Act(Drive(80, 62), "wait 0.1", "aim Enemy2", "wait 0.1", "fire", "wait 0.1");
        Assert.True(Saw("cannon shot: Wall"));
        // At the air-defence gun (layer 8), with nothing behind it.
        Act(Drive(0, 0), "wait 0.1", "aim AirGun", "wait 0.1", "fire", "wait 0.1");
        Assert.True(Saw("cannon shot: nothing hit"));
        // Neither shot reached an enemy: every E1health in the scene still holds 100, and no
        // health bar changed.
        Assert.All(Engine.Scripts().OfType<E1health>(), e => Assert.Equal(100f, e.e1health));
        Assert.False(Saw("health bar:"));
    }

    [Fact]
    public void FireSpendsAStrikeOnlyOnATargetAndWhileStrikesLast()
    {
        // Aimed at an enemy, then away where the aim hits nothing: no target is left.
        Mission(4, ("Airstrikes", 1));
        // Aiming at the air-defence gun, which cannon shots pass through (layer 8), leaves no
        // target; firing then spends nothing.
        Act("aim Enemy1", "wait 0.1", "aim AirGun", "wait 0.1", "MissileAttack.fire", "wait 2");
        Assert.True(Saw("outline off: Enemy1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Airstrikes"));
        Assert.False(Saw("shown: Missile"));

        // With a target, the last strike is spent (1 → 0) and the counter text turns white.
        Act("aim Enemy1", "wait 0.1", "MissileAttack.fire", "wait 2");
        Assert.Equal(0, PlayerPrefs.GetInt("Airstrikes"));
        Assert.Equal(Color.white, GameManager.instance.airStrikes_text.color);
        Assert.True(Saw("shown: Enemy1Skull"));

        Trace.Clear();
        // With no strikes left, aiming still outlines Enemy2, but firing plays nothing and kills
        // nothing: three enemies remain.
        Act("aim Enemy2", "wait 0.1", "MissileAttack.fire", "wait 2");
        Assert.True(Saw("outline on: Enemy2"));
        Assert.False(Saw("missileattack") || Saw("shown: Missile"));
        Assert.Equal(3, Complete.EnemyCount);
    }

    [Fact]
    public void KillDropsAPickupByParachuteWhereTheLevelSaysAndDrivingOverCollectsIt()
    {
        // Level 3: the first kill (the cannon's, at the tutorial's attack of 50) drops an air strike
        // where the enemy stood, the second a repair by parachute.
        Mission(3);
        // Two shots at 50 each destroy Enemy1 (100 → 50 → 0).
        Act("aim Enemy1", "wait 0.1", "fire", "fire", "wait 0.1");
        Assert.True(Saw("shown: Strike1"));
        Assert.False(Saw("Crate"));
        // Driving over the drop point collects the strike into the stored count and hides it.
        Act(Drive(0, 100), "wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("Airstrikes"));
        Assert.True(Saw("hidden: Strike1") && Saw("shown: AirStrikeCollected"));

        Trace.Clear();
        // The second kill, by air strike, drops the repair crate under a canopy; it starts above
        // 50 with the repair's renderer off.
        Act("aim Enemy2", "wait 0.1", "MissileAttack.fire", "wait 3");
        Transform crate = Obj("Crate1").transform;
        Assert.True(Saw("shown: Crate1Canopy") && Saw("renderer off: Repair1"));
        Assert.True(crate.position.y > 50);
        // Within 9 s the crate lands at y 0, the canopy goes and the landed crate shows.
        Act("wait 9");
        Assert.Equal(0f, crate.position.y);
        Assert.True(Saw("sound played: inforcementarrived") && Saw("hidden: Crate1Canopy") && Saw("shown: Crate1Landed"));

        Act(Drive(80, 100), "wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("Healths"));
        Assert.True(Saw("hidden: Crate1") && Saw("text: RepairCount = 1") && Saw("shown: RepairCollected"));
        Assert.Equal("CratePool", crate.parent.name);
        Assert.Equal("RepairPool", Obj("Repair1").transform.parent.name);
    }

    [Fact]
    public void PickupsAddToTheStoredCountsAndTheirBannersHide()
    {
        // An air strike and a repair dropped ahead of the tank.
        Mission(4, ("Airstrikes", 2), ("Healths", 1));
        foreach (string name in new[] { "Strike1", "Repair1" })
        {
            GameObject up = Obj(name);
            // Each pickup is activated, taken out of its pool and set 30 units along z from the
            // tank, so the drive below passes over both.
            up.SetActive(true);
            up.transform.SetParent(null);
            up.transform.position = Obj("PlayerTank").transform.position + new Vector3(0, 0, 30);
        }
        Act(Drive(0, 30), "wait 0.1");
        // Strikes go 2 → 3 and repairs 1 → 2, the strike returns to its pool, and both banners
        // show.
        Assert.Equal(3, PlayerPrefs.GetInt("Airstrikes"));
        Assert.Equal("3", GameManager.instance.airStrikes_text.text);
        Assert.Equal(2, PlayerPrefs.GetInt("Healths"));
        Assert.Equal("StrikePool", Obj("Strike1").transform.parent.name);
        Assert.True(Obj("RepairCollected").activeSelf && Obj("AirStrikeCollected").activeSelf);
        // Within 3 s both collected banners hide again.
        Act("wait 3");
        Assert.False(Obj("RepairCollected").activeSelf || Obj("AirStrikeCollected").activeSelf);
    }

    [Fact]
    public void EscortLeavingWarnsWakesTheAmbushAndFailsAfterTenSeconds()
    {
        Mission(6);
        // The ambush starts inactive; (0, 30) wakes only Enemy1.
        Assert.False(Obj("Enemy1").activeSelf);
        Trace.Clear();
        Act(Drive(0, 30), "wait 0.1");
        Assert.True(Saw("shown: Enemy1"));
        Assert.False(Saw("shown: Enemy2"));

        // (−60, 0) takes the escort out of the convoy zone: the warning, the zone sound and the
        // next ambush enemy appear.
        Act(Drive(-60, 0), "wait 0.1");
        Assert.True(Saw("shown: ConvoyWarning") && Saw("sound on: ConvoyZone") && Saw("shown: Enemy4"));
        // Timing: 0.1 + 9.8 = 9.9 s outside shows no fail; 0.2 s more, 10.1 s, does.
        Act("wait 9.8");
        Assert.False(Saw("shown: FailPanel"));
        Act("wait 0.2");
        Assert.True(Saw("shown: FailPanel") && Saw("sound played: fail") && Saw("analytics: LevelFail 6"));
        Assert.True(Saw("shown: FailCamera") && Saw("hidden: ConvoyWarning") && Saw("hidden: Enemy1"));
    }

    [Fact]
    public void EscortReturningCancelsTheCountdownAndTheConvoyWinsAtItsEndZone()
    {
        Mission(6);
        // Five seconds out, then back: the warning hides, and 6 s later there is still no fail.
        Act(Drive(-60, 0), "wait 5", Drive(0, 0), "wait 6");
        Assert.True(Saw("hidden: ConvoyWarning") && Saw("sound off: ConvoyZone"));
        Assert.False(Saw("shown: FailPanel"));

        // Out again: a new countdown of its own.
        Act(Drive(-60, 0), "wait 9", Drive(0, 0), "wait 2");
        Assert.False(Saw("shown: FailPanel"));

        // Within 25 s the convoy reaches its end zone and stops, and the player's rigidbody is
        // made kinematic as in the fail sequence.
        Act("wait 25");
        Assert.True(Saw("stopped: Convoy") && Saw("shown: VictoryCamera"));
        Assert.True(GameManager.instance.Rtc_Tank.GetComponent<Rigidbody>().isKinematic);
        Assert.False(Saw("shown: FailPanel"));
    }
}
