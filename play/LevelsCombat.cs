// The combat content of the mission played in "Levels", as the editor would have it: the level's
// enemy tanks under their Complete root (E1health, EnemyShooting, navmeshagent), the enemy shell
// (EbulletExplusion), an obstacle ("OB"), the air-defence gun (AircraftGunShooting) where the level
// has one, the power-ups (PowerGenerator with its pickups and parachute crates), the air strike (MissileAttack and its missiles) and level 6's
// escort (ConveyControl, ActivateEnemiesInConveyMode, ConveyCompleteLevel and the convoy).
// Positions are the level's spawn point plus plain offsets (x across, z ahead): the first enemies
// stand 100 ahead at x 0, 80, -80, 160, -160; each sees and fires at the player within 40.
using System.Linq;
using DG.Tweening;
using StandIn;
using UnityEngine;
using UnityEngine.AI;
using Make = Play.Build;

namespace Play
{
    public static class LevelsCombat
    {
        /// <summary>Enemy tanks per level, as the objective counts them (GameManager.totaltargetamount).</summary>
        static readonly int[] enemyCount = { 0, 0, 2, 3, 4, 5, 4, 8, 3, 6, 5, 6, 9, 7, 8, 9 };

        static readonly int[] gunLevels = { 4, 5, 11, 14 };

        /// <summary>Where the enemies stand, from the spawn point.</summary>
        static readonly Vector3[] spots =
        {
            new Vector3(0, 0, 100), new Vector3(80, 0, 100), new Vector3(-80, 0, 100), new Vector3(160, 0, 100), new Vector3(-160, 0, 100),
            new Vector3(0, 0, -100), new Vector3(80, 0, -100), new Vector3(-80, 0, -100), new Vector3(160, 0, -100),
        };

        /// <summary>How far an enemy sees and fires at the player.</summary>
        public const float Range = 40f;

        public static void Build(GameManager gm, int level)
        {
            if (level < 1 || level >= gm.levels.Length) return;
            Transform root = Make.Obj("Combat", gm.levels[level].transform).transform;
            Vector3 at = gm.levelpos[level - 1].transform.position;
            int count = enemyCount[level];

            // The power-ups: pools of repairs, air strikes and parachute crates, and the banners.
            GameObject[] banners = { Make.Text("AirStrikeCollected", root, "Air strike collected", false).gameObject,
                Make.Text("RepairCollected", root, "Repair collected", false).gameObject };
            var powers = Make.Add<PowerGenerator>("PowerGenerator", root);
            powers.dumy = Make.Obj("DropPoint", root).transform;
            powers.player = gm.Rtc_Tank.transform;
            powers.Power1Parent = Make.Obj("RepairPool", powers.transform).transform;
            powers.Power2Parent = Make.Obj("StrikePool", powers.transform).transform;
            powers.SmokeBoxParent = Make.Obj("CratePool", powers.transform).transform;
            for (int i = 1; i <= System.Math.Max(count, 1); i++)
            {
                Pickup("Repair" + i, "powerHealth", powers.Power1Parent, gm, powers, banners).SetActive(false);
                Pickup("Strike" + i, "powerAirStrike", powers.Power2Parent, gm, powers, banners).SetActive(false);
                Crate("Crate" + i, powers.SmokeBoxParent);
            }

            // The air strike: a pool of missiles dropped on the aimed enemy.
            var strike = Make.Add<MissileAttack>("MissileAttack", root);
            strike.MissileParent = Make.Obj("Missiles", strike.transform).transform;
            for (int i = 1; i <= 3; i++) Missile("Missile" + i, strike.MissileParent);

            if (count == 0) return;

            // The enemy shell, copied for each shot.
            GameObject shell = Engine.Prefab(Make.Obj("EnemyShell"));
            shell.AddComponent<Rigidbody>().useGravity = false;
            Make.Sphere(shell, 0.5f, true);
            shell.AddComponent<MeshRenderer>().material = Make.Material("shell");
            shell.AddComponent<EbulletExplusion>().explosioneffect = Make.Obj("ShellBlast", shell.transform, false);
            Rigidbody projectile = shell.GetComponent<Rigidbody>();
            // A spent shell lying in the scene: EbulletExplusion.instance from the start, which
            // the level-12 countdown's fail calls.
            GameObject spent = Make.Obj("SpentShell", at, root);
            spent.AddComponent<EbulletExplusion>().explosioneffect = Make.Obj("SpentShellBlast", spent.transform, false);

            // A wall 24 short of the second enemy's spot: cover for a player 14 behind it.
            GameObject wall = Make.Obj("Wall", at + new Vector3(80, 0, 76), root);
            wall.tag = "OB";
            wall.AddComponent<BoxCollider>().size = new Vector3(12, 8, 2);
            wall.AddComponent<MeshRenderer>().material = Make.Material("wall");

            if (gunLevels.Contains(level))
            {
                // The air-defence gun, away to the left; its range lets the aim ray through (layer 8).
                GameObject gun = Make.Obj("AirGun", at + new Vector3(-120, 0, 40), root);
                gun.layer = 8;
                Make.Sphere(gun, 45f, true);
                gun.AddComponent<AudioSource>();
                var shooting = gun.AddComponent<AircraftGunShooting>();
                shooting.smoke = Make.Obj("AirGunSmoke", gun.transform, false);
                shooting.Bullet_Fire_Pos = Make.Obj("AirGunMuzzle", gun.transform).transform;
                shooting.Bullet_Fire_Pos.localPosition = new Vector3(0, 0, 3);
                shooting.projectile = projectile;
            }

            // The enemies, their Complete root counting them; Manager starts the victory.
            GameObject group = Make.Obj("Enemies", at, root);
            group.layer = 8;
            var complete = group.AddComponent<Complete>();
            complete.Manager = gm.gameObject;
            Material dying = Make.Material("dying");
            GameObject Unit(int n, Vector3 spot, bool active = true)
                => Enemy("Enemy" + n, group.transform, at + spot, projectile, dying, powers, active);

            GameObject[] shown;
            if (level == 6)
            {
                // The escort: the convoy drives 140 ahead to its end zone, the player stays in its
                // zone; each ambush tank wakes when the player leaves its zone round the start.
                Vector3[] ambush = { new Vector3(55, 0, 45), new Vector3(-55, 0, 70), new Vector3(55, 0, 95), new Vector3(-55, 0, 120) };
                shown = ambush.Select((spot, i) => Unit(i + 1, spot)).ToArray();
                Escort(root, at, shown);
            }
            else if (level == 9 || level == 12)
            {
                // Waves held back (EnemyIndex) that driving 40 ahead (Complete's trigger) starts:
                // all six of level 9, three of level 12's nine.
                int first = level == 9 ? 0 : 6;
                shown = Enumerable.Range(0, first).Select(i => Unit(i + 1, spots[i])).ToArray();
                complete.EnemyIndex = Enumerable.Range(first, count - first).Select(i => Unit(i + 1, spots[i], false)).ToArray();
                SphereCollider start = Make.Sphere(group, 15f, true);
                start.center = new Vector3(0, 0, 40);
                if (level == 9)
                {
                    // Level 9's victory hides the escort warning as level 6's does: its
                    // ConveyControl holds one, with no zone to leave.
                    Make.Add<ConveyControl>("ConvoyControl", root).WarningTxt =
                        Make.Text("ConvoyWarning", root, "Stay with the convoy!", false).gameObject;
                }
            }
            else if (level == 7)
            {
                // The castle: two more tanks inside it show when four are left; then the flag.
                shown = Enumerable.Range(0, 6).Select(i => Unit(i + 1, spots[i])).ToArray();
                complete.insideCastleEnemy = new[] { Unit(7, new Vector3(-30, 0, 130), false), Unit(8, new Vector3(30, 0, 130), false) };
                complete.CameraForFlagAnimation = Make.Obj("FlagCamera", root, false);
                complete.CameraForFlagAnimation.AddComponent<Camera>();
                complete.flagPirated = new[] { Make.Obj("PirateFlag", root), Make.Obj("PirateFlagLowered", root, false) };
                Make.Animation(complete.flagPirated[1], "lower").enabled = false;
                complete.flagvictory = Make.Obj("VictoryFlag", root, false);
                Make.Animation(complete.flagvictory, "raise").enabled = false;
            }
            else
                shown = Enumerable.Range(0, count).Select(i => Unit(i + 1, spots[i])).ToArray();
            gm.Enemies = gm.Enemies.Concat(shown).ToArray();
        }

        /// <summary>An enemy tank: its root (driven, outlined, destroyed at the end), the tank under
        /// it (health, gun, range) and the tank's parts (hull "E1" collider, tracks, gun).</summary>
        static GameObject Enemy(string name, Transform group, Vector3 at, Rigidbody projectile, Material dying, PowerGenerator powers, bool active)
        {
            GameObject unit = Make.Obj(name, at, group, active);
            NavMeshAgent agent = unit.AddComponent<NavMeshAgent>();
            agent.speed = 4f;
            agent.stoppingDistance = 20f;
            unit.AddComponent<navmeshagent>();
            unit.AddComponent<Outline>().enabled = false;

            GameObject tank = Make.Obj(name + "Tank", unit.transform);
            tank.layer = 8;
            tank.AddComponent<ProAboveDisplay>().m_health = 100f;
            Make.Sphere(tank, Range, true);
            var health = tank.AddComponent<E1health>();
            var shooting = tank.AddComponent<EnemyShooting>();

            Make.Sphere(Part(name + "Hull", tank), 3f, false, "E1");
            foreach (string track in new[] { "TrackL", "TrackR" })
                Part(name + track, tank).AddComponent<movingTankChain>().agent = agent;
            GameObject gun = Part(name + "Gun", tank);
            shooting.Bullet_Fire_Pos = Make.Obj(name + "Muzzle", gun.transform).transform;
            shooting.Bullet_Fire_Pos.localPosition = new Vector3(0, 0, 4);
            shooting.smoke = Make.Obj(name + "Smoke", gun.transform, false);
            shooting.projectile = projectile;

            health.e1health = 100f;
            health.E_Realtank = tank;
            health.E_ParentTank = unit;
            health.powerGen = powers.gameObject;
            health.dyingMat = dying;
            health.skullEnemy = Make.Obj(name + "Skull", unit.transform, false);
            health.skullEnemy.transform.localPosition = new Vector3(0, 6, 0);
            health.skullEnemy.AddComponent<DOTweenAnimation>();
            return unit;
        }

        /// <summary>A visible part of a tank.</summary>
        static GameObject Part(string name, GameObject tank)
        {
            GameObject part = Make.Obj(name, tank.transform);
            part.AddComponent<MeshRenderer>().material = Make.Material("enemyTank");
            return part;
        }

        /// <summary>A pickup the player collects by driving over it.</summary>
        static GameObject Pickup(string name, string tag, Transform parent, GameManager gm, PowerGenerator powers, GameObject[] banners)
        {
            GameObject pickup = Make.Obj(name, parent);
            pickup.layer = 8;
            Make.Sphere(pickup, 2.5f, true, tag);
            pickup.AddComponent<MeshRenderer>().material = Make.Material(tag);
            pickup.AddComponent<DOTweenAnimation>();
            pickup.AddComponent<MiniMapComponent>();
            var up = pickup.AddComponent<PowerUps>();
            up.player = gm.Rtc_Tank.transform;
            up.power = pickup;
            up.powerGen = powers.gameObject;
            up.powersCollectedTexts = banners;
            return pickup;
        }

        /// <summary>A crate that falls by parachute: [0] landed, [1] canopy, [2] where its pickup rides.</summary>
        static void Crate(string name, Transform pool)
        {
            GameObject crate = Make.Obj(name, pool, false);
            crate.tag = "Parachute";
            crate.AddComponent<Rigidbody>().isKinematic = true;
            crate.AddComponent<parachute>();
            Make.Obj(name + "Landed", crate.transform, false).AddComponent<MeshRenderer>();
            Make.Obj(name + "Canopy", crate.transform, false).AddComponent<MeshRenderer>();
            Make.Obj(name + "Load", crate.transform).transform.localPosition = new Vector3(0, 1, 0);
        }

        /// <summary>A missile: it kills the "E1" it falls on, with its blasts and trail.</summary>
        static void Missile(string name, Transform pool)
        {
            GameObject missile = Make.Obj(name, pool, false);
            missile.AddComponent<Rigidbody>().useGravity = false;
            Make.Sphere(missile, 1f, true);
            missile.AddComponent<MeshRenderer>().material = Make.Material("missile");
            missile.AddComponent<AudioSource>();
            var blast = missile.AddComponent<Misile_explosion>();
            blast.explosioneffect = Make.Objs(name + "Blast", 2, missile.transform);
            blast.smoke = Make.Obj(name + "Trail", missile.transform);
        }

        /// <summary>Level 6: the convoy, its zone (60 wide, 40 behind the start to 160 ahead), the end
        /// zone 140 ahead, and a zone round the start for each ambush tank, reaching 20, 45, 70, 95 ahead.</summary>
        static void Escort(Transform root, Vector3 at, GameObject[] ambush)
        {
            GameObject convoy = Make.Obj("Convoy", at + new Vector3(10, 0, 0), root);
            convoy.AddComponent<Rigidbody>().isKinematic = true;
            Make.Sphere(convoy, 3f, false, "convey");
            NavMeshAgent drive = convoy.AddComponent<NavMeshAgent>();
            drive.speed = 2.5f;
            drive.SetDestination(at + new Vector3(10, 0, 140));
            GameObject lead = Make.Obj("ConvoyTruck1", convoy.transform);
            lead.transform.localPosition = new Vector3(0, 0, 4);
            lead.AddComponent<MeshRenderer>();
            lead.AddComponent<AudioSource>();
            Make.Obj("ConvoyTruck2", convoy.transform).AddComponent<MeshRenderer>();

            GameObject zone = Zone("ConvoyZone", root, at + new Vector3(0, 0, 60), new Vector3(60, 20, 200));
            zone.AddComponent<AudioSource>().enabled = false;
            var control = zone.AddComponent<ConveyControl>();
            control.WarningTxt = Make.Text("ConvoyWarning", root, "Stay with the convoy!", false).gameObject;
            control.conveyFisrtcar = lead;

            Zone("ConvoyDestination", root, at + new Vector3(10, 0, 140), new Vector3(20, 20, 20)).AddComponent<ConveyCompleteLevel>();
            for (int i = 0; i < ambush.Length; i++)
                Zone("AmbushZone" + (i + 1), root, at, new Vector3(60, 20, 40 + 50 * i)).AddComponent<ActivateEnemiesInConveyMode>().Enemy = ambush[i];
        }

        /// <summary>A trigger box the aim ray passes through (layer 8).</summary>
        static GameObject Zone(string name, Transform parent, Vector3 at, Vector3 size)
        {
            GameObject go = Make.Obj(name, at, parent);
            go.layer = 8;
            BoxCollider box = go.AddComponent<BoxCollider>();
            box.size = size;
            box.isTrigger = true;
            return go;
        }
    }
}
