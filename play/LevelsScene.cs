// The mission scene "Levels", as the editor would have it: GameManager and every field it reads,
// the player's tank (body collider "Player", hull collider "Ptank") with its camera, the HUD, the
// game menu, fail and reward panels, the sixteen level roots with each level's spawn point,
// triggers, hints and cut-scenes, LevelsFunctions, SoundMenager with its sources, and the
// singletons kept from "Main" (made here too, for a scene started directly: their Awake drops a
// duplicate). The combat content of the level played ("LevelNo") is LevelsCombat's.
using System.Linq;
using DG.Tweening;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Make = Play.Build;

namespace Play
{
    public static class LevelsScene
    {
        /// <summary>Missions 1..15; levels[0] is the root a missing "LevelNo" opens.</summary>
        public const int LevelCount = 15;

        /// <summary>Seconds from the start to each level's briefing: its loading time (and cut-scene) and a half.</summary>
        static readonly float[] briefingDelay = { 0, 2.5f, 1.5f, 10.5f, 5.5f, 15.5f, 15.5f, 12.5f, 32.5f, 8.5f, 5.5f, 5.5f, 20.5f, 5.5f, 5.5f, 5.5f };

        /// <summary>A level's spawn point; the levels lie apart on the map.</summary>
        public static Vector3 Spawn(int level) => new Vector3(500 * (level - 1), 0, 0);

        public static void Build()
        {
            int level = PlayerPrefs.GetInt("LevelNo");

            // Kept from "Main"; made here for a scene started directly (Awake drops a duplicate;
            // the achievements, which have no such check, only when none is kept).
            GameObject music = Make.Obj("BGMusic");
            music.AddComponent<AudioSource>();
            music.AddComponent<BGMusicScript>();
            Make.Add<Ads_Manager>("AdsManager");
            if (AchievementsScript.instance == null) Make.Add<AchievementsScript>("Achievements");
            Make.Sounds();

            var gm = Make.Add<GameManager>("GameManager");

            // World: environments, light, skies, spawn points and the level roots.
            gm.Environments = Make.Objs("Environment", 3);
            gm.directional_intensity = gm.DirectionalLight = Make.Add<Light>("DirectionalLight");
            gm.Skyboxes = Make.Materials("Skybox", 3);
            gm.skidMat = Make.Materials("SkidMat", 3);
            Transform spawns = Make.Obj("SpawnPoints").transform;
            gm.levelpos = Enumerable.Range(1, LevelCount).Select(n => Make.Obj("Spawn" + n, Spawn(n), spawns)).ToArray();
            Transform world = Make.Obj("Levels").transform;
            gm.levels = Enumerable.Range(0, LevelCount + 1).Select(n => Make.Obj("Level" + n, world, false)).ToArray();
            gm.Map = Make.Obj("MiniMap");
            gm.Enemies = new GameObject[0];

            Tank(gm);
            Ui(gm);
            var funcs = Make.Add<LevelsFunctions>("LevelsFunctions");
            for (int n = 1; n <= LevelCount; n++) Level(gm, n);
            Tutorial(gm, funcs);

            // Inspector values: level 12's countdown, and the targets shown per level (the enemies
            // LevelsCombat places), by the index CheckLevelno reads (level 2: [0] ... level 15: [13]).
            gm.TimeLeft = 5f;
            gm.totaltargetamount = new[] { 2, 3, 4, 5, 4, 8, 0, 6, 5, 6, 0, 7, 8, 9 };

            LevelsCombat.Build(gm, level);
        }

        /// <summary>The player's tank: body, hull, meshes, flags, fire, skid marks, and the camera on its shake pivot.</summary>
        static void Tank(GameManager gm)
        {
            GameObject tank = Make.Obj("PlayerTank");
            tank.AddComponent<Rigidbody>();
            tank.AddComponent<RTC_TankController>();
            gm.Rtc_Tank = tank;
            GameObject body = Make.Obj("PlayerBody", tank.transform);
            body.layer = 8;
            Make.Sphere(body, 2f, false, "Player");
            body.AddComponent<analyticsConditions>();
            GameObject hull = Make.Obj("PlayerHull", tank.transform);
            hull.layer = 8;
            Make.Sphere(hull, 2f, false, "Ptank");

            GameObject[] meshes = { Make.Obj("TankBody", tank.transform), Make.Obj("TankTurret", tank.transform),
                Make.Obj("TrackLeft", tank.transform), Make.Obj("TrackRight", tank.transform) };
            for (int i = 0; i < 2; i++)
            {
                meshes[i].AddComponent<MeshRenderer>();
                meshes[i].AddComponent<MeshFilter>();
            }
            for (int i = 2; i < 4; i++) meshes[i].AddComponent<SkinnedMeshRenderer>();
            gm.OriginalMeshes = meshes;
            gm.AllTyresMeshes = Make.Objs("Tyre", 4, tank.transform, true);
            foreach (GameObject tyre in gm.AllTyresMeshes) tyre.AddComponent<MeshRenderer>();
            gm.skidMarks = Make.Objs("SkidMark", 2, tank.transform, true);
            foreach (GameObject mark in gm.skidMarks) mark.AddComponent<MeshRenderer>();
            gm.MeshesToBeChanged = Enumerable.Range(0, 14).Select(i => new Mesh { name = (i % 2 == 0 ? "TankBody" : "TankTurret") + "Mesh" + i / 2 }).ToArray();
            gm.TankMats = Make.Materials("TankMat", 10);
            gm.flags = Make.Objs("Flag", 3, tank.transform);
            gm.fireOnTank = Make.Obj("FireOnTank", tank.transform, false);
            Make.Obj("TankFlames", gm.fireOnTank.transform, false);

            // The player's camera, behind and above the tank; aiming turns it (HighlightEnemy's ray).
            gm.pivot_CamShake = Make.Obj("CameraPivot", tank.transform);
            Make.Animation(gm.pivot_CamShake, "shakeCam");
            GameObject cam = Make.Obj("PlayerCamera", gm.pivot_CamShake.transform);
            cam.transform.localPosition = new Vector3(0, 3, -8);
            cam.tag = "MainCamera";
            cam.AddComponent<Camera>().fieldOfView = 30f;
            cam.AddComponent<HighlightEnemy>();
            cam.AddComponent<PinchZoom>();
            gm.RtcCamera = cam;

            gm.failCamera = Make.Obj("FailCamera", tank.transform, false);
            gm.failCamera.transform.localPosition = new Vector3(12, 9, 12);
            gm.failCamera.AddComponent<Camera>();
            gm.failCamera.AddComponent<cameraFailRotation>().target = tank.transform;
            gm.victory_Camera = Make.Obj("VictoryCamera", tank.transform, false);
            gm.victory_Camera.transform.localPosition = new Vector3(0, 15, 25);
            gm.victory_Camera.AddComponent<Camera>();
            gm.victoriaJets = Make.Obj("VictoryJets", null, false);
        }

        /// <summary>The canvas: HUD, controls, boards, loading screens, game menu, fail and reward panels, hints.</summary>
        static void Ui(GameManager gm)
        {
            Transform canvas = Make.Obj("Canvas").transform;
            gm.LoadingPannel = new[] { Make.Obj("LoadingScreen", canvas, false), Make.Obj("LoadingTip", canvas, false) };

            // The controls the mission hides and shows; [3] is the joystick.
            Transform hud = Make.Obj("HUD", canvas).transform;
            gm.ObjsTo_DeActive = Make.Objs("Hud", 22, hud, true);
            gm.ObjsTo_DeActive[3].name = "Joystick";
            var joystick = gm.ObjsTo_DeActive[3].AddComponent<JoystickManager>();
            joystick.joystick = Make.Obj("JoystickKnob", joystick.transform);
            gm.ObjsToActive = Make.Objs("MissionItem", 16, hud);
            gm.ObjsToActive[14].name = "ObjectivePanel";
            gm.ObjsToActive[15].name = "TargetsPanel";
            gm.gunRotationnBtn = Make.Obj("GunRotationButton", hud);
            gm.Powers = Make.Obj("Powers", hud);
            gm.Player_health = Make.Image("HealthBar", hud);
            gm.Player_health.gameObject.AddComponent<DOTweenAnimation>();
            gm.Player_healthMain = Make.Image("HealthBarMain", hud);
            gm.reloader = Make.Image("Reloader", hud);
            gm.reloaderMain = Make.Image("ReloaderMain", hud);
            gm.repairhealth_text = Make.Text("RepairCount", gm.Powers.transform);
            gm.airStrikes_text = Make.Text("AirStrikeCount", gm.Powers.transform);
            Make.Add<Coin_board>("CoinBoard", hud).gameObject.AddComponent<Text>();
            Make.Add<Gems_Board>("GemsBoard", hud).gameObject.AddComponent<Text>();
            gm.skull_anim = Make.Obj("SkullAnim", hud, false);

            // Objective texts, shown by the level that uses them.
            Text Off(Text t) { t.enabled = false; return t; }
            gm.LevelObjsText = new[] { Off(Make.Text("ObjectiveReach", hud, "Get into position")), Off(Make.Text("ObjectiveDestroy", hud, "Destroy the targets")) };
            gm.totalObjs = Off(Make.Text("TargetsTotal", gm.ObjsToActive[15].transform));
            gm.slash = Off(Make.Text("TargetsSlash", gm.ObjsToActive[15].transform, "/"));
            gm.objsremaining = Off(Make.Text("TargetsDestroyed", gm.ObjsToActive[15].transform, "0"));
            gm.timerText = Off(Make.Text("CountdownText", hud));

            // Game menu, reward, fail and hit-flash panels.
            gm.AllPannels = new[] { "PausePanel", "RewardPanel", "FailPanel", "HitFlash" }.Select(n => Make.Obj(n, canvas, false)).ToArray();
            gm.PausePannel = gm.AllPannels[0];
            gm.victory_text = Make.Obj("VictoryBanner", canvas, false);
            gm.internetConnectivityPannel = Make.Obj("NoInternetPanel", canvas, false);
            Transform reward = gm.AllPannels[1].transform;
            gm.MissionCompletionReward_Panel = new[] { "BaseRow", "UnitsRow", "HealthRow", "BonusRow", "DoubleCoinsPanel" }
                .Select(n => Make.Obj(n, reward, false)).ToArray();
            string[] rows = { "Base", "Units", "Health", "Bonus", "Total" };
            gm.MissionCompletionReward = rows.Select((n, i) => Make.Text(n + "Reward", i < 4 ? gm.MissionCompletionReward_Panel[i].transform : reward)).ToArray();
            gm.MissionCompleteCoinAnim = rows.Select((n, i) => Make.Image(n + "Coin", i < 4 ? gm.MissionCompletionReward_Panel[i].transform : reward)).ToArray();
            foreach (Component c in gm.MissionCompletionReward.Cast<Component>().Concat(gm.MissionCompleteCoinAnim)) c.gameObject.AddComponent<DOTweenAnimation>();
            gm.animCoins = Make.Objs("AnimCoin", 5, reward);
            gm.GamePlay_MainTut = new[] { Make.Obj("HangarTutorialPrompt", reward, false) };
        }

        /// <summary>A level's root: its spawn point is set on GameManager; here its triggers, hints and cut-scenes.</summary>
        static void Level(GameManager gm, int n)
        {
            Transform root = gm.levels[n].transform;
            Vector3 at = Spawn(n);

            // The briefing, shown once the level has loaded.
            Text briefing = Hint("L" + n + "_Briefing", root, "Mission " + n);
            var start = Make.Add<LevelStarter>("L" + n + "_Start", root);
            start.deactivator = start.activator = start.deactivatorDelayed = start.deactivatorOnTrig = start.activatorOnTrig = new GameObject[0];
            start.activatorDelayed = new[] { briefing.gameObject };
            start.timeOfStartdelay = briefingDelay[n];

            // The edge of the level's ground: its wall shows while the player is at it.
            GameObject wall = Make.Obj("L" + n + "_Boundary", at + new Vector3(0, 0, 150), root);
            wall.layer = 8;
            wall.AddComponent<MeshRenderer>().enabled = false;
            wall.AddComponent<BoxCollider>().size = new Vector3(300, 20, 4);
            wall.GetComponent<BoxCollider>().isTrigger = true;
            wall.AddComponent<BoundaryHighlighting>();

            if (n == 1)
            {
                // The demo flight, and the position to reach: it ends the mission and holds the tank.
                gm.demoPlanes = Make.Objs("DemoPlane", 2, root);
                LevelStarter goal = Trigger<LevelStarter>("L1_Destination", root, at + new Vector3(60, 0, -15));
                goal.colliderTag = "Player";
                goal.islast = goal.shouldStopTrig = goal.shouldselfDest = true;
                goal.deactivator = goal.activator = goal.deactivatorDelayed = goal.activatorDelayed = new GameObject[0];
                goal.deactivatorOnTrig = new[] { briefing.gameObject };
                goal.activatorOnTrig = new[] { Hint("L1_Reached", root, "Position reached").gameObject };
            }
            if (n == 2 || n == 3)
            {
                // The tutorial checkpoints the player's body (analyticsConditions) drives through.
                var info = gm.Rtc_Tank.GetComponentInChildren<analyticsConditions>();
                if (n == 2)
                {
                    Zone("L2_Check1", root, at + new Vector3(0, 0, 30)).tag = "check1";
                    Zone("L2_Check2", root, at + new Vector3(0, 0, 55)).tag = "check2";
                    info.infoL2 = new[] { Hint("Hint_Aim", root, "Aim at the tank").gameObject };
                    info.infoL2B = new[] { Hint("Hint_SecondEnemy", root, "Another tank ahead").gameObject };
                    info.EnemyL2 = info.EnemyL2B = Make.Obj("L2_SecondWave", root, false);
                }
                else
                {
                    Zone("L3_Check3", root, at + new Vector3(0, 0, 40)).tag = "check3";
                    info.infoL3 = new[] { Hint("Hint_Pickup", root, "Drive over the pickup").gameObject };
                    info.EnemyL3 = Make.Obj("L3_LastWave", root, false);
                }
            }
            if (n == 4)
            {
                // An ambush zone: its marker shows after the loading, entering it warns.
                var ambush = Trigger<activatorDeactivator>("L4_Ambush", root, at + new Vector3(0, 0, 50));
                GameObject marker = Make.Obj("L4_Marker", root, false);
                ambush.colliderTag = "Player";
                ambush.activator = new[] { marker };
                ambush.deactivator = new GameObject[0];
                ambush.timeDelayStart = 6f;
                ambush.activatorTrig = new[] { Hint("L4_Warning", root, "Ambush ahead").gameObject };
                ambush.deactivatorTrig = new[] { marker };
            }
            if (n == 8)
            {
                // The cut-scene: its camera and the convoy rolling on its tracks and wheels.
                GameObject cam = Make.Obj("L8_CutsceneCamera", root, false);
                cam.AddComponent<Camera>();
                GameObject convoy = Make.Obj("L8_Convoy", root, false);
                var chain = convoy.AddComponent<MoveChain_L8_Anim>();
                chain.agent = Make.Obj("L8_ConvoyTracks", convoy.transform);
                chain.agent.AddComponent<MeshRenderer>().material = Make.Material("TrackMat");
                foreach (GameObject wheel in Make.Objs("L8_ConvoyWheel", 2, convoy.transform, true))
                {
                    Make.Animation(wheel, "roll").enabled = false;
                    wheel.AddComponent<movingWheels>();
                }
                gm.objs_L8_animation = new[] { cam, convoy };
            }
            if (n == 10)
            {
                // The completion box: shown late in the level, reaching it ends the mission.
                LevelStarter box = Trigger<LevelStarter>("L10_CompletionBox", root, at + new Vector3(0, 0, 140));
                box.gameObject.SetActive(false);
                box.colliderTag = "Player";
                box.islast = box.shouldselfDest = true;
                box.deactivator = box.activator = box.deactivatorDelayed = box.activatorDelayed = box.activatorOnTrig = new GameObject[0];
                box.deactivatorOnTrig = new[] { briefing.gameObject };
                gm.CompletionBox = box.gameObject;
            }
            if (n == 12)
            {
                // The cut-scene ([0] camera, [1] the reinforcements, 5 by 5) and what stays after it.
                GameObject[] scene = { Make.Obj("L12_CutsceneCamera", root, false), Make.Obj("L12_Reinforcements", root, false),
                    Make.Obj("L12_Jets", root, false), Make.Obj("L12_CountdownPanel", root, false), Make.Obj("L12_HoldTheLine", root, false) };
                scene[0].AddComponent<Camera>();
                GameObject tank = Engine.Prefab(Make.Obj("ReinforcementTank"));
                tank.AddComponent<MeshRenderer>();
                scene[1].AddComponent<Instantiation>().tank = tank;
                gm.objs_L12_animation = scene;
            }
        }

        /// <summary>The tutorial's steps (LevelsFunctions) and hints, and what victory hides of them.</summary>
        static void Tutorial(GameManager gm, LevelsFunctions funcs)
        {
            var info = gm.Rtc_Tank.GetComponentInChildren<analyticsConditions>();
            GameObject fire = Hint("Hint_Fire", funcs.transform, "Fire!").gameObject;
            GameObject strike = Hint("Hint_AirStrike", funcs.transform, "Call an air strike").gameObject;
            GameObject repair = Hint("Hint_Repair", funcs.transform, "Repair your tank").gameObject;
            // [1]: aiming on level 2 (HighlightEnemy) or the repair drop on level 3; [3]: level 2's last
            // enemy (E1health); [0]: level 3's air-strike drop (PowerGenerator).
            funcs.levelFunc = Make.Objs("LevelFunc", 4, funcs.transform);
            Step(funcs.levelFunc[1], 0.5f, new[] { fire }, info.infoL2);
            Step(funcs.levelFunc[3], 1f, new[] { strike }, new[] { fire });
            // Level 3, last enemy: [0] shows, [1..3] hide.
            var highlight = gm.RtcCamera.GetComponent<HighlightEnemy>();
            highlight.deactive_activator_deactivater = new[] { repair, info.infoL3[0], fire, strike };
            highlight.missileAttackebtn = gm.ObjsTo_DeActive[4];
            gm.OnVictoryTutObjs = new[] { fire, strike, repair }.Concat(info.infoL2).Concat(info.infoL2B).Concat(info.infoL3).ToArray();
        }

        /// <summary>A LevelStarterArg on a tutorial step: after the delay, shows and hides the hints.</summary>
        static void Step(GameObject step, float delay, GameObject[] show, GameObject[] hide)
        {
            var arg = step.AddComponent<LevelStarterArg>();
            arg.timer = delay;
            arg.activator = show;
            arg.deactivator = hide;
        }

        /// <summary>A hidden hint text that pops in (DOTweenAnimation) when shown.</summary>
        static Text Hint(string name, Transform parent, string text)
        {
            Text t = Make.Text(name, parent, text, false);
            t.gameObject.AddComponent<DOTweenAnimation>();
            return t;
        }

        /// <summary>A trigger zone 10 units wide, which the aim ray passes through (layer 8).</summary>
        static GameObject Zone(string name, Transform parent, Vector3 at)
        {
            GameObject go = Make.Obj(name, at, parent);
            go.layer = 8;
            BoxCollider box = go.AddComponent<BoxCollider>();
            box.size = new Vector3(10, 10, 10);
            box.isTrigger = true;
            return go;
        }

        static T Trigger<T>(string name, Transform parent, Vector3 at) where T : Component => Zone(name, parent, at).AddComponent<T>();
    }
}
