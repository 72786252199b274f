// The menu scene "Main", as the editor holds it, in code: MainManager (menu, levels, hangar, shop,
// upgrades, special offer, tutorial; parts MainManager.2-6) with its inspector fields, SoundMenager
// and its sources, the music, the ads, the offer countdown, the game-service screens, the effects
// setting and the achievements.
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Make = Play.Build;

namespace Play
{
    public static class MainScene
    {
        const int LevelCount = 15;            // the game's missions; "LockOpened" runs 1..15
        const int ComingSoonLevel = 21;       // the last level button: levelLoad 21
        const int TankCount = 8;
        static readonly string[] Stats = { "Armour", "Attack", "Speed", "FireSpeed" };

        public static void Build()
        {
            // The music and the ads are kept across scene loads (the copy built when the menu is
            // loaded again drops itself); so are the achievements.
            AudioSource music = Make.Sound("BGMusic");
            music.gameObject.AddComponent<BGMusicScript>();
            Make.Add<Ads_Manager>("AdsManager");
            Make.Add<AchievementsScript>("Achievements");
            Make.Add<LeaderBoardManager>("LeaderBoard");
            Make.Sounds();

            Transform ui = Make.Obj("Canvas").transform;
            MainManager m = Make.Add<MainManager>("MainManager");

            // Panels: 0 menu, 1 levels, 2 hangar, 3 settings, 4 loading, 5 exit, 6 shop,
            // 7 / 8 the settings pages, 9 the welcome reward.
            GameObject menu = Make.Obj("MenuPanel", ui);
            GameObject levels = Make.Obj("LevelsPanel", ui, false);
            GameObject hangar = Make.Obj("HangarPanel", ui, false);
            GameObject settings = Make.Obj("SettingsPanel", ui, false);
            GameObject loading = Make.Obj("LoadingPanel", ui, false);
            GameObject settingsMain = Make.Obj("SettingsMainPage", settings.transform);
            m.AllMainPOannels = new[]
            {
                menu, levels, hangar, settings, loading, Make.Obj("ExitPanel", ui, false),
                Make.Obj("ShopPanel", ui, false), Make.Obj("SettingsExtraPage", settings.transform, false),
                settingsMain, Make.Obj("WelcomePanel", ui, false),
            };
            Make.Add<Slider>("EffectsSlider", settingsMain.transform).gameObject.AddComponent<othersound>();
            m.loadingStuff = new[] { Make.Obj("LoadingScreen1", loading.transform, false), Make.Obj("LoadingScreen2", loading.transform, false) };

            Transform top = Make.Obj("TopBar", ui).transform;
            m.coinsText = Make.Text("coinsText", top);
            m.gemsText = Make.Text("gemsText", top);

            Levels(m, levels);
            Tanks(m, ui, hangar, levels);
            Upgrades(m, hangar);
            Tutorial(m, ui, menu, hangar, levels);
            Shop(m, ui, menu);
        }

        /// <summary>The level list (buttons with their number and lock), the level details and the play panel.</summary>
        static void Levels(MainManager m, GameObject levels)
        {
            GameObject scroll = Make.Obj("LevelScroll", levels.transform);
            m.scrollbar = scroll.AddComponent<ScrollRect>();
            m.allLevelImg = new Image[LevelCount];
            m.allLevelNotxts = new Text[LevelCount];
            m.locks = new GameObject[LevelCount];
            for (int i = 0; i < LevelCount; i++)
            {
                string n = (i + 1).ToString();
                Image button = Make.Image("Level" + n + "Button", scroll.transform);
                m.allLevelImg[i] = button;
                m.allLevelNotxts[i] = Make.Text("Level" + n + "Number", button.transform, n);
                m.locks[i] = Make.Obj("Level" + n + "Lock", button.transform);
                // Levels 1 and 2 pulse while the tutorial points at them; off until it does.
                if (i < 2) Make.Animation(button.gameObject, "pulse").enabled = false;
            }
            m.locksforTanks = new GameObject[0];
            m.alllevelDetail = Enumerable.Range(1, ComingSoonLevel)
                .Select(n => Make.Add<DOTweenAnimation>("LevelDetail" + n, levels.transform, false).gameObject).ToArray();
            m.red_ribbon = Make.Image("RedRibbon", levels.transform);
            m.red_ribbon.enabled = false;
            GameObject playPanel = Make.Obj("PlayPanel", levels.transform, false);
            m.objs_ActiveForTut = new[] { playPanel };
            m.levelNoTxt = Make.Text("LevelNumberText", playPanel.transform);
            m.PlaybtnComingsoon = new[] { Make.Obj("PlayButton", playPanel.transform) };
        }

        /// <summary>The eight tanks in the menu and the hangar, their lock and buy markers.</summary>
        static void Tanks(MainManager m, Transform ui, GameObject hangar, GameObject levels)
        {
            GameObject menuStage = Make.Obj("MenuStage");
            GameObject hangarStage = Make.Obj("HangarStage", null, false);
            m.ObjectsForHangerandMainMenu = new[] { menuStage, hangarStage };
            m.MainMenuCam = Make.Obj("MenuCamera");
            m.TanksInMainMenu = Enumerable.Range(1, TankCount).Select(n => Make.Obj("MenuTank" + n, menuStage.transform, n == 1)).ToArray();
            m.TanksInHanger = Enumerable.Range(1, TankCount).Select(n => Make.Obj("HangarTank" + n, hangarStage.transform, n == 1)).ToArray();
            m.upgarde_Pannels = Enumerable.Range(1, TankCount).Select(n => Make.Obj("UpgradePanelTank" + n, hangar.transform, n == 1)).ToArray();
            m.fullyupgrade = Enumerable.Range(1, TankCount).Select(n => Make.Obj("FullUpgradeTank" + n, hangar.transform, n == 1)).ToArray();
            m.upgradeToUnlocktext = Make.Obj("UpgradeToUnlockText", hangar.transform, false);

            // 0 / 2: the pair any unlocked tank shows; then each locked tank's lock and buy button
            // (tank 3 and tank 8 are bought in the store only); 6 / 7: the level panel's back buttons.
            Transform markers = Make.Obj("TankMarkers", ui).transform;
            string[] names =
            {
                "SelectTankButton", "Tank2Lock", "UpgradeTankButton", "BuyTank2Button", "BuyTank3Button", "Tank3Lock",
                "LevelsBackToMenu", "LevelsBackToHangar", "Tank4Lock", "Tank5Lock", "Tank6Lock", "Tank7Lock", "Tank8Lock",
                "BuyTank4Button", "BuyTank5Button", "BuyTank6Button", "BuyTank7Button", "BuyTank8Button",
            };
            m.tanksUnlocking = names.Select((n, i) => Make.Obj(n, i == 6 || i == 7 ? levels.transform : markers, i == 0 || i == 2)).ToArray();
        }

        /// <summary>
        /// Each tank's upgrade panel: per stat a bar, its value, a plus button and the stat's upgrade
        /// item (Upgrade_Items[(tank-1)*4 + stat]) holding its three buy buttons (stat*3 + tier).
        /// </summary>
        static void Upgrades(MainManager m, GameObject hangar)
        {
            m.Upgrade_Items = new GameObject[TankCount * 4];
            var buy = new GameObject[TankCount][];
            var bars = new Image[TankCount][];
            var plus = new GameObject[TankCount][];
            var values = new Text[TankCount][];
            var amounts = new int[TankCount][];
            for (int t = 0; t < TankCount; t++)
            {
                Transform panel = m.upgarde_Pannels[t].transform;
                string tank = "T" + (t + 1);
                // The stat values shown: four levels a stat, a later tank starting higher.
                amounts[t] = Enumerable.Range(0, 16).Select(i => 100 + 20 * t + 25 * (i % 4)).ToArray();
                buy[t] = new GameObject[12];
                bars[t] = new Image[4];
                plus[t] = new GameObject[4];
                values[t] = new Text[4];
                for (int s = 0; s < 4; s++)
                {
                    string stat = tank + Stats[s];
                    bars[t][s] = Make.Image(stat + "Bar", panel);
                    bars[t][s].fillAmount = 0.2f;
                    values[t][s] = Make.Text(stat + "Value", panel, amounts[t][s * 4].ToString());
                    plus[t][s] = Make.Obj(stat + "Plus", panel);
                    GameObject item = Make.Obj(stat + "Upgrade", panel, false);
                    m.Upgrade_Items[t * 4 + s] = item;
                    for (int tier = 0; tier < 3; tier++)
                        buy[t][s * 3 + tier] = Make.Obj(stat + "Buy" + (tier + 1), item.transform, tier == 0);
                }
            }
            (m.BuyBtnsTank1, m.RefillTank1, m.PlusBtnsTank1, m.T1CurrentValue, m.CurrentAmounts) = (buy[0], bars[0], plus[0], values[0], amounts[0]);
            (m.BuyBtnsTank2, m.RefillTank2, m.PlusBtnsTank2, m.T2CurrentValue, m.CurrentAmountsT2) = (buy[1], bars[1], plus[1], values[1], amounts[1]);
            (m.BuyBtnsTank3, m.RefillTank3, m.PlusBtnsTank3, m.T3CurrentValue, m.CurrentAmountsT3) = (buy[2], bars[2], plus[2], values[2], amounts[2]);
            (m.BuyBtnsTank4, m.RefillTank4, m.PlusBtnsTank4, m.T4CurrentValue, m.CurrentAmountsT4) = (buy[3], bars[3], plus[3], values[3], amounts[3]);
            (m.BuyBtnsTank5, m.RefillTank5, m.PlusBtnsTank5, m.T5CurrentValue, m.CurrentAmountsT5) = (buy[4], bars[4], plus[4], values[4], amounts[4]);
            (m.BuyBtnsTank6, m.RefillTank6, m.PlusBtnsTank6, m.T6CurrentValue, m.CurrentAmountsT6) = (buy[5], bars[5], plus[5], values[5], amounts[5]);
            (m.BuyBtnsTank7, m.RefillTank7, m.PlusBtnsTank7, m.T7CurrentValue, m.CurrentAmountsT7) = (buy[6], bars[6], plus[6], values[6], amounts[6]);
            (m.BuyBtnsTank8, m.RefillTank8, m.PlusBtnsTank8, m.T8CurrentValue, m.CurrentAmountsT8) = (buy[7], bars[7], plus[7], values[7], amounts[7]);
        }

        /// <summary>
        /// The first-run and hangar tutorial: hints (ObjsForMainTut) and arrows, the objects it
        /// locks (the level scroll, the hangar button) and the hangar's missions button (20, 21).
        /// </summary>
        static void Tutorial(MainManager m, Transform ui, GameObject menu, GameObject hangar, GameObject levels)
        {
            Transform tut = Make.Obj("Tutorial", ui).transform;
            m.ObjsForMainTut = Enumerable.Range(0, 23).Select(i =>
                i == 20 ? Make.Obj("MissionsButton", hangar.transform)
                : i == 21 ? Make.Obj("MissionsButtonGlow", hangar.transform)
                : Make.Obj("TutorialStep" + i, tut, false)).ToArray();
            m.ArrowsForTut = Make.Objs("TutorialArrow", 14, tut);
            GameObject hangarButton = Make.Obj("HangarButton", menu.transform);
            hangarButton.AddComponent<Button>();
            m.objs_deactiveForTut = new[]
            {
                m.scrollbar.gameObject, Make.Obj("TutorialBlocker", tut, false), Make.Obj("FirstMissionHint", menu.transform),
                hangarButton, Make.Obj("ScrollLeftButton", levels.transform, false), Make.Obj("ScrollRightButton", levels.transform, false),
            };
        }

        /// <summary>The shop's pages, the special offer (button with its countdown, three offers) and the no-internet notice.</summary>
        static void Shop(MainManager m, Transform ui, GameObject menu)
        {
            Transform shop = m.AllMainPOannels[6].transform;
            GameObject offers = Make.Obj("SpecialOfferPanel", ui, false);
            m.Shop_objs = new[]
            {
                Make.Obj("CoinsShop", shop, false), Make.Obj("PowersShop", shop, false), Make.Obj("MegaShop", shop, false), offers,
            };
            m.RandomSpecialOffers = Enumerable.Range(1, 3).Select(n => Make.Obj("SpecialOffer" + n, offers.transform, false)).ToArray();
            m.specialofferbtn = Make.Obj("SpecialOfferButton", menu.transform);
            // The offer lasts one minute of menu time, counted down on the button.
            m.timertxt = Make.Text("OfferTimer", m.specialofferbtn.transform, "1:00");
            specialofferTimerText countdown = m.timertxt.gameObject.AddComponent<specialofferTimerText>();
            countdown.minutes = 1;
            countdown.seconds = 0;
            m.internetConnectivityPannel = Make.Obj("NoInternetPanel", ui, false);
        }
    }
}
