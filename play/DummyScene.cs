// The three-tank menu scene "DummyMain", as the editor would have it: DummyyyyyMainn and its
// panels, levels, tanks, hangar upgrade controls, power shop and volume slider, SoundMenager with
// its sources, and the music (BGMusicScript, whose AudioSource is the menu's Bg_Sound) and
// Ads_Manager that the mission scene "Levels" finds when play loads it.
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using Make = Play.Build;

namespace Play
{
    public static class DummyScene
    {
        const int LevelCount = 15;            // the level list: the missions of "Levels"

        public static void Build()
        {
            // Kept across loads: the music (the volume slider's Bg_Sound) and the ads.
            AudioSource bgSound = Make.Sound("BGMusic");
            bgSound.gameObject.AddComponent<BGMusicScript>();
            Make.Add<Ads_Manager>("AdsManager");
            Make.Sounds();

            var menu = Make.Add<DummyyyyyMainn>("DummyMenu");
            Transform canvas = Make.Obj("Canvas").transform;
            menu.AllMainPOannels = new[] { "mainMenuPanel", "levelsPanel", "hangarPanel", "settingsPanel", "loadingPanel", "exitPanel", "shopPanel" }
                .Select((n, i) => Make.Obj(n, canvas, i == 0)).ToArray();
            Transform levels = menu.AllMainPOannels[1].transform, hangar = menu.AllMainPOannels[2].transform;
            menu.coinsText = Make.Text("coinsText", canvas);
            menu.gemsText = Make.Text("gemsText", canvas);
            menu.MainMenuCam = Make.Obj("MainMenuCam");
            menu.ObjectsForHangerandMainMenu = new[] { Make.Obj("menuStage"), Make.Obj("hangarStage", null, false) };
            menu.slideVolume = Make.Add<Slider>("volumeSlider", menu.AllMainPOannels[3].transform);
            menu.slideVolume.value = 0.5f;
            menu.Bg_Sound = bgSound;

            // Level list: a scroll of level buttons, each with its lock; one detail panel per level.
            ScrollRect scroll = Make.Add<ScrollRect>("levelScroll", levels);
            menu.scrollbar = scroll;
            menu.allLevelImg = Enumerable.Range(1, LevelCount).Select(n => Make.Image("level" + n, scroll.transform)).ToArray();
            foreach (Image level in menu.allLevelImg.Take(2)) Make.Animation(level.gameObject).enabled = false;
            menu.locks = menu.allLevelImg.Select((l, i) => Make.Obj("lock" + (i + 1), l.transform)).ToArray();
            menu.alllevelDetail = Enumerable.Range(1, LevelCount).Select(n => Make.Obj("levelDetail" + n, levels, false)).ToArray();
            foreach (GameObject detail in menu.alllevelDetail) detail.AddComponent<DOTweenAnimation>();
            menu.levelNoTxt = Make.Text("levelNoText", levels);

            // Tanks: three on the menu stage, three in the hangar with their upgrade panels, and the
            // lock / buy markers ([6] and [7] are the level list's back buttons to menu and hangar).
            menu.TanksInMainMenu = Make.Objs("menuTank", 3, menu.ObjectsForHangerandMainMenu[0].transform);
            menu.TanksInHanger = Make.Objs("hangarTank", 3, menu.ObjectsForHangerandMainMenu[1].transform);
            menu.upgarde_Pannels = Make.Objs("upgradePanel", 3, hangar);
            menu.tanksUnlocking = Make.Objs("tankMarker", 6, hangar)
                .Concat(new[] { Make.Obj("backToMenuBtn", levels, false), Make.Obj("backToHangarBtn", levels, false) }).ToArray();
            menu.upgradeToUnlocktext = Make.Obj("upgradeToUnlockText", hangar, false);
            menu.Upgrade_Items = Make.Objs("upgradeItem", 12, hangar);
            menu.armourBuyBtnsTank1 = Make.Objs("t1BuyBtn", 12, hangar);
            menu.armourBuyBtnsTank2 = Make.Objs("t2BuyBtn", 12, hangar);
            menu.armourBuyBtnsTank3 = Make.Objs("t3BuyBtn", 12, hangar);
            menu.armourRefillTank1 = Make.Images("t1Bar", 4, hangar);
            menu.armourRefillTank2 = Make.Images("t2Bar", 4, hangar);
            menu.armourRefillTank3 = Make.Images("t3Bar", 4, hangar);
            menu.PlusBtnsTank1 = Make.Objs("t1Plus", 4, hangar, true);
            menu.PlusBtnsTank2 = Make.Objs("t2Plus", 4, hangar, true);
            menu.PlusBtnsTank3 = Make.Objs("t3Plus", 4, hangar, true);

            // Powers: name, price and icon of the chosen power, its buy controls, and the four bars
            // of the shown tank; prices per level 0..2, bars' base value per tank.
            Transform powers = Make.Obj("powerPanel", hangar).transform;
            menu.powerText = Make.Text("powerName", powers);
            menu.powerStufHolder = Make.Obj("powerBuy", powers, false);
            menu.buyamoutText = Make.Text("powerPrice", menu.powerStufHolder.transform);
            menu.powerIcons = Make.Image("powerIcon", menu.powerStufHolder.transform);
            menu.allPowerSprite = new[] { "armourIcon", "attackIcon", "speedIcon", "fireSpeedIcon" }.Select(n => new Sprite { name = n }).ToArray();
            menu.armourBuyAmout = new[] { 1000, 2000, 3000 };
            menu.attackBuyAmout = new[] { 1200, 2400, 3600 };
            menu.speedbuyAmout = new[] { 800, 1600, 2400 };
            menu.fireSpeedBuyAmout = new[] { 1500, 3000, 4500 };
            menu.amourFillAmout = Make.Image("armourBar", powers);
            menu.attackFillAmount = Make.Image("attackBar", powers);
            menu.speedFillAmout = Make.Image("speedBar", powers);
            menu.fireSpeedFillAmout = Make.Image("fireSpeedBar", powers);
            menu.armourInitValue = new[] { 0.4f, 0.55f, 0.7f };
            menu.attackInitValue = new[] { 0.4f, 0.5f, 0.6f };
            menu.speedInitValue = new[] { 0.5f, 0.6f, 0.4f };
            menu.fireSpeedInitValue = new[] { 0.4f, 0.5f, 0.55f };

            // First-run tutorial: the steps and arrows, what it holds back ([0] the level scroll, [3] a
            // button, [4] and [5] shown once "enableScroll" is 1) and what it shows.
            Transform tut = Make.Obj("Tutorial", canvas).transform;
            menu.ObjsForMainTut = Make.Objs("tutStep", 20, tut);
            menu.ArrowsForTut = Make.Objs("tutArrow", 14, tut);
            menu.objs_deactiveForTut = new[] { scroll.gameObject }.Concat(Enumerable.Range(1, 5).Select(i => Make.Obj("tutOff" + i, canvas, i < 4))).ToArray();
            menu.objs_deactiveForTut[3].AddComponent<Button>().interactable = false;
            menu.objs_ActiveForTut = Make.Objs("tutOn", 2, levels, true);
        }
    }
}
