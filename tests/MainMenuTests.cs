// The menu scene "Main" (JOBS.md M1-M11): each job run as a player runs it, through play's scene
// builder and action lines, then the rules the jobs rest on. PlayerPrefs set here stand for what
// earlier play left behind (coins won, levels cleared); a purchase flag is set only by a test.
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test builds the menu scene with Start and drives it through action lines. Assertions read
/// trace lines through Saw, or PlayerPrefs values. PlayerPrefs outlive a Start within a test, so a
/// second Start shows what the first one stored.
/// </summary>
public class MainMenuTests : SceneTest
{
    /// <summary>
    /// Appends the key after one space to the AllPannelBtns action, so Btn("hanger") runs the same
    /// line as Act("MainManager.AllPannelBtns hanger"). Unlike Shows, it leaves the trace as it
    /// was.
    /// </summary>
    static void Btn(string key) => Act("MainManager.AllPannelBtns " + key);
    /// <summary>
    /// An absent key reads as 0, PlayerPrefs.GetInt's default. Tests that must prove a key was
    /// never written use HasKey instead.
    /// </summary>
    static int Pref(string key) => PlayerPrefs.GetInt(key);

    /// <summary>Runs the lines with a fresh trace and asserts each part was seen.</summary>
    static void Shows(string line, params string[] parts)
    {
        // Clearing first means each part checked below comes from this one line, so a part logged
        // by an earlier step cannot satisfy the assertion.
        Trace.Clear();
        Act(line);
        // With no parts, Shows only clears the trace and runs the line. The wait checks in M7 and
        // M8 use it that way, then assert absence afterwards.
        foreach (string p in parts) Assert.True(Saw(p), line + ": no \"" + p + "\"");
    }

    [Fact]
    public void M1_FirstStartPlaysMusicShowsWelcomeBonusBannerAndTutorial_ClaimPaysOnce()
    {
        Start("Main");
        // The first start, with no prefs, logs music, the welcome panel, the banner, zero coin and
        // gem texts and tutorial step 0. The level scroll and the hangar button are locked.
        foreach (string p in new[] { "sound played: BGMusic", "shown: WelcomePanel", "analytics: GameStart", "ad banner shown",
                     "text: coinsText = 0", "text: gemsText = 0", "shown: TutorialArrow0", "shown: TutorialStep0", "animation on: Level1Button",
                     "scroll: LevelScroll = off", "interactable: HangarButton = off" })
            Assert.True(Saw(p), p);

        // Claiming pays 3000 coins and stores claim = 1. The restart below reads that flag to skip
        // the welcome panel, and the coin text comes from the kept 3000.
        Shows("MainManager.claim", "text: coinsText = 3000", "hidden: WelcomePanel", "sound played: buttonclick");
        Assert.Equal(1, Pref("claim"));

        // The trace is cleared before the restart so the assertions below cannot match lines from
        // the first start.
        Trace.Clear();
        Start("Main");
        Assert.False(Saw("shown: WelcomePanel"));
        Assert.True(Saw("text: coinsText = 3000"));
    }

    [Fact]
    public void StartUnlocksTheLevelScrollAndScrollsToTheLastLevelCompleted()
    {
        // enableScroll unlocks the list and Levelcompleted = 6 sets its target. The expected 0.20
        // is the position the scene logs for that count.
        PlayerPrefs.SetInt("enableScroll", 1);
        PlayerPrefs.SetInt("Levelcompleted", 6);
        Start("Main");
        Assert.True(Obj("LevelScroll").GetComponent<ScrollRect>().enabled);
        Assert.True(Saw("scroll position: LevelScroll = 0.20"));
        Assert.True(Obj("HangarButton").GetComponent<Button>().interactable);
        Assert.True(Saw("shown: ScrollLeftButton") && Saw("shown: ScrollRightButton"));
    }

    [Fact]
    public void M2_EveryPanelButtonOpensAndClosesItsPanelWithTheButtonSound()
    {
        Start("Main");
        // Each panel line must also play the click. The final yes line is checked only for the
        // quit and the GameOver analytics.
        const string click = "sound played: buttonclick";
        Shows("MainManager.AllPannelBtns levels", "shown: LevelsPanel", "hidden: MenuPanel", "shown: LevelsBackToMenu", click);
        Shows("MainManager.AllPannelBtns backFromLevels", "hidden: LevelsPanel", "shown: MenuPanel", click);
        Shows("MainManager.AllPannelBtns hanger", "shown: HangarPanel", "hidden: MenuCamera", "shown: HangarStage", click);
        Shows("MainManager.AllPannelBtns missions", "hidden: HangarPanel", "shown: LevelsPanel", "shown: LevelsBackToHangar", click);
        Shows("MainManager.AllPannelBtns backToHanger", "hidden: LevelsPanel", "shown: HangarPanel", click);
        Shows("MainManager.AllPannelBtns backFromHanger", "hidden: HangarPanel", "shown: MenuPanel", "shown: MenuCamera", click);
        Shows("MainManager.AllPannelBtns shop", "shown: ShopPanel", click);
        Shows("MainManager.AllPannelBtns coinsShop", "shown: CoinsShop", click);
        Shows("MainManager.AllPannelBtns backfromcoinsP", "hidden: CoinsShop", click);
        Shows("MainManager.AllPannelBtns powersshop", "shown: PowersShop", click);
        Shows("MainManager.AllPannelBtns backfrompowersP", "hidden: PowersShop", click);
        Shows("MainManager.AllPannelBtns megashop", "shown: MegaShop", click);
        Shows("MainManager.AllPannelBtns backfrommegaP", "hidden: MegaShop", click);
        Shows("MainManager.AllPannelBtns backFromShop", "hidden: ShopPanel", click);
        Shows("MainManager.AllPannelBtns settings", "shown: SettingsPanel", click);
        Shows("MainManager.AllPannelBtns quitSoundPannel", "hidden: SettingsPanel", click);
        // The two link buttons are checked only by the URL the scene logs as opened.
        Shows("MainManager.AllPannelBtns moregames", "url opened: https://play.google.com/", click);
        Shows("MainManager.AllPannelBtns privacypolicy", "url opened: https://studio.example/p/privacy-policy.html", click);
        Shows("MainManager.AllPannelBtns exit", "shown: ExitPanel", click);
        Shows("MainManager.AllPannelBtns no", "hidden: ExitPanel", click);
        // QuitRequested has to stay false after no, so that the yes line below is the one that
        // requests the quit.
        Assert.False(Engine.QuitRequested);
        Shows("MainManager.AllPannelBtns yes", "application quit", "analytics: GameOver");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void M3_PickingALevelShowsItsDetailAndPlayLoadsTheMissionAfterTheLoadingScreens()
    {
        // LockOpened 3 makes level 3 selectable. hasTPDisplayed 1 skips the first-run tutorial,
        // which otherwise holds PlayPanel back after levelLoad.
        PlayerPrefs.SetInt("LockOpened", 3);
        PlayerPrefs.SetInt("hasTPDisplayed", 1);
        Start("Main");
        Btn("levels");
        Shows("MainManager.levelLoad 3", "shown: LevelDetail3", "tween restarted: LevelDetail3", "text: LevelNumberText = Level3",
            "graphic: RedRibbon = on", "shown: PlayPanel");
        // levelLoad stores the chosen level as LevelNo, the pref the Levels scene reads when it
        // starts.
        Assert.Equal(3, Pref("LevelNo"));
        Shows("MainManager.play", "shown: LoadingPanel");
        Shows("wait 0.1", "shown: LoadingScreen1");
        Shows("wait 1", "hidden: LoadingScreen1", "shown: LoadingScreen2");
        // The scene is still Main after about 1.1 seconds of loading screens. The Levels scene
        // loads within the following 2-second wait, and LevelNo is unchanged by the load.
        Assert.Equal("Main", Engine.SceneName);
        Shows("wait 2", "scene loaded: Levels");
        Assert.Equal("Levels", Engine.SceneName);
        Assert.Equal(3, Pref("LevelNo"));
    }

    [Fact]
    public void LevelListColoursClearedCurrentAndLockedLevels_Level21IsComingSoon()
    {
        // With LockOpened 3, levels 1 and 2 share one colour pair, level 3 gets the green pair
        // with its lock hidden, and level 4 gets the grey pair.
        PlayerPrefs.SetInt("LockOpened", 3);
        Start("Main");
        Shows("MainManager.AllPannelBtns levels", "colour: Level1Button = #02282DFF", "colour: Level1Number = #0AC8E1FF",
            "colour: Level2Button = #02282DFF", "colour: Level3Button = #022D02FF", "colour: Level3Number = #39BA39FF",
            "colour: Level4Button = #222222FF", "colour: Level4Number = #AAAAAAFF", "hidden: Level3Lock");
        // activeSelf reads the lock's own flag, whether or not its parent panel is active.
        Assert.True(Obj("Level4Lock").activeSelf);
        Assert.False(Obj("Level3Lock").activeSelf);
        // Level 21 opens a detail panel but has no mission: its title reads Coming Soon and the
        // play button is hidden.
        Shows("MainManager.levelLoad 21", "shown: LevelDetail21", "text: LevelNumberText = Coming Soon", "hidden: PlayButton");
    }

    [Fact]
    public void M4_NextTankShowsTheTankWithItsLockAndKeepsIt()
    {
        Start("Main");
        // One nextTank from index 0 shows tank 2 in the menu, hangar and upgrade panel, locked and
        // with its buy button.
        Shows("MainManager.nextTank", "shown: MenuTank2", "shown: HangarTank2", "shown: UpgradePanelTank2", "shown: Tank2Lock",
            "shown: BuyTank2Button", "hidden: SelectTankButton", "sound played: buttonclick");
        // presentTankPlayed is zero-based and the tankN key one-based: index 1 stores tank2 = 2.
        // No tank1 key is written for the tank left behind.
        Assert.Equal(1, Pref("presentTankPlayed"));
        Assert.Equal(2, Pref("tank2"));
        Assert.False(PlayerPrefs.HasKey("tank1"));
    }

    [Fact]
    public void TanksWrapBothWaysAndTheChoiceIsShownAtTheNextStart()
    {
        Start("Main");
        // prevTank from index 0 wraps to index 7, tank 8. The next call wraps back to index 0,
        // tank 1, which is owned, so Select and its full-upgrade offer show.
        Shows("MainManager.prevTank", "shown: MenuTank8", "shown: Tank8Lock", "shown: BuyTank8Button");
        Assert.Equal(7, Pref("presentTankPlayed"));
        Assert.Equal(8, Pref("tank8"));
        Shows("MainManager.nextTank", "shown: MenuTank1", "shown: SelectTankButton", "shown: FullUpgradeTank1");
        Assert.Equal(0, Pref("presentTankPlayed"));
        // Moving to tank 1 removes the tank8 key, so only the shown tank's key is present.
        Assert.False(PlayerPrefs.HasKey("tank8"));

        // Two prevTank calls from index 0 go to 7 and then 6, so the restart shows MenuTank7,
        // index 6.
        Act("MainManager.prevTank", "MainManager.prevTank");
        Trace.Clear();
        Start("Main");
        Assert.True(Saw("shown: MenuTank7"));
    }

    [Fact]
    public void M5_TanksAreBoughtWithCoinsAndTheirUpgradesOpen()
    {
        PlayerPrefs.SetInt("coins", 50000);
        Start("Main");
        Act("MainManager.nextTank");
        // Tank 2 costs 3000, so 50000 falls to 47000. The purchase sets buy_neverActiveT2, which
        // the restart below reads to show tank 2 without its lock.
        Shows("MainManager.UnlockTanks buyT2", "log: buyTank2", "text: coinsText = 47000", "shown: SelectTankButton",
            "hidden: Tank2Lock", "shown: FullUpgradeTank2");
        Assert.Equal(1, Pref("buy_neverActiveT2"));
        // Once bought, tank 2's armour button opens its upgrade panel instead of the unlock prompt
        // seen in M6.
        Shows("MainManager.AllUpgrades t2armor", "shown: T2ArmourUpgrade");

        Trace.Clear();
        Start("Main");
        Assert.True(Saw("shown: MenuTank2") && !Saw("shown: Tank2Lock"));
    }

    [Theory]
    [InlineData("buyT2", 3000, 2)]
    [InlineData("buyT4", 6000, 4)]
    [InlineData("buyT5", 8000, 5)]
    [InlineData("buyT6", 10000, 6)]
    [InlineData("buyT7", 15000, 7)]
    public void ATankIsRefusedAtExactlyItsPriceAndBoughtAboveIt(string key, int price, int tank)
    {
        // With coins exactly equal to the price, the purchase is refused: only the click plays,
        // and coins and the buy flag stay as they were.
        PlayerPrefs.SetInt("coins", price);
        Start("Main");
        Shows("MainManager.UnlockTanks " + key, "sound played: buttonclick");
        Assert.Equal(price, Pref("coins"));
        Assert.Equal(0, Pref("buy_neverActiveT" + tank));

        // get100coins adds 1000 through the rewarded video, so the purchase leaves exactly 1000.
        // For buyT7: 15000 + 1000 - 15000 = 1000.
        Btn("get100coins");
        Act("MainManager.UnlockTanks " + key);
        Assert.Equal(1000, Pref("coins"));
        Assert.Equal(1, Pref("buy_neverActiveT" + tank));
        // A purchase sets both buy_neverActiveT<n> and is_T<n>Unlock to 1.
        Assert.Equal(1, Pref("is_T" + tank + "Unlock"));
    }

    [Fact]
    public void M6_UpgradesSpendCoinsAndTheHangarShowsEachLevelUpToTheMax()
    {
        PlayerPrefs.SetInt("coins", 10000);
        Start("Main");
        Btn("hanger");
        Shows("MainManager.AllUpgrades t1armor", "shown: T1ArmourUpgrade", "sound played: buttonclick");
        // armour1000 charges 1000 and raises Armour to 1. The hangar view updates one frame later,
        // hence the wait, showing a 0.40 bar and a value of 125.
        Shows("MainManager.AllUpgrades armour1000", "text: coinsText = 9000", "sound played: tankupgrade");
        Assert.Equal(1, Pref("Armour"));
        Shows("wait 0.02", "hidden: T1ArmourBuy1", "shown: T1ArmourBuy2", "fill: T1ArmourBar = 0.40", "text: T1ArmourValue = 125");
        Act("MainManager.AllUpgrades armour2000", "MainManager.AllUpgrades armour3000");
        // The three armour steps cost 1000, 1500 and 2000, so 10000 leaves 5500. At the third
        // level the buy and plus buttons hide, and the bar is full at 175.
        Assert.Equal(10000 - 1000 - 1500 - 2000, Pref("coins"));
        Shows("wait 0.02", "hidden: T1ArmourUpgrade", "hidden: T1ArmourPlus", "fill: T1ArmourBar = 1.00", "text: T1ArmourValue = 175");

        // Tank 2 is not owned in this test, so its armour button shows the unlock prompt and not
        // its upgrade panel.
        Shows("MainManager.AllUpgrades t2armor", "shown: UpgradeToUnlockText");
        Assert.False(Saw("shown: T2ArmourUpgrade"));
    }

    [Fact]
    public void AnUpgradeIsRefusedAtExactlyItsPrice()
    {
        // As with tanks, coins equal to the price are refused. The upgrade sound still plays, but
        // nothing is spent or stored.
        PlayerPrefs.SetInt("coins", 1000);
        Start("Main");
        Shows("MainManager.AllUpgrades armour1000", "sound played: tankupgrade");
        Assert.Equal(1000, Pref("coins"));
        Assert.Equal(0, Pref("Armour"));
    }

    [Theory]
    [InlineData(2)]
    [InlineData(3)]
    [InlineData(4)]
    [InlineData(5)]
    [InlineData(6)]
    [InlineData(7)]
    [InlineData(8)]
    public void EachTanksFirstUpgradesAreStoredAsTheHangarReadsThem(int tank)
    {
        PlayerPrefs.SetInt("coins", 10000);
        Start("Main");
        Btn("hanger");
        Act("wait 0.02");
        // The upgrade keys are the two-letter stat, T, the tank number and 1000. Four first
        // upgrades at 1000 each take 10000 down to 6000.
        string[] keys = { "ar", "at", "sp", "fs" }, stats = { "Armour", "Attack", "Speed", "FireSpeed" };
        foreach (string k in keys) Act("MainManager.AllUpgrades " + k + "T" + tank + "1000");
        Assert.Equal(6000, Pref("coins"));
        Trace.Clear();
        // The trace is cleared and one frame run, so the lines checked below come from the
        // hangar's refresh.
        Act("wait 0.02");
        foreach (string s in stats)
        {
            // Stats for tank n are stored under the stat name plus n-1, and a first upgrade stores
            // 3*(n-1)+1. Tank 2 stores Armour1 = 4; tank 8 stores Armour7 = 22.
            Assert.Equal(3 * (tank - 1) + 1, Pref(s + (tank - 1)));
            Assert.True(Saw("shown: T" + tank + s + "Buy2") && Saw("fill: T" + tank + s + "Bar"), s);
        }
    }

    [Fact]
    public void M7_TheRewardedVideoPays1000CoinsOnline_OfflineTheNoticeShowsForTwoSeconds()
    {
        Start("Main");
        // Online, the rewarded video pays 1000 coins at once.
        Shows("MainManager.AllPannelBtns get100coins", "ad shown: rewardedVideo", "text: coinsText = 1000");
        Assert.Equal(1000, Pref("coins"));

        Start("Main");
        // Offline, the button shows the notice and no ad. The notice hides between 1.9 and 2.1
        // seconds, and the 1000 coins kept from before the restart stay.
        Act("net off");
        Shows("MainManager.AllPannelBtns get100coins", "shown: NoInternetPanel");
        Assert.False(Saw("ad shown"));
        Shows("wait 1.9");
        Assert.False(Saw("hidden: NoInternetPanel"));
        Shows("wait 0.2", "hidden: NoInternetPanel");
        Assert.Equal(1000, Pref("coins"));
    }

    [Fact]
    public void M8_TheSpecialOfferShowsOneOfferAndItsCountdownHidesTheButtonAt0_00()
    {
        Start("Main");
        // Each open shows one of three offer panels. Its name is the one shown line other than the
        // panel, with the 7-character "shown: " prefix cut off. Each back button in turn must hide
        // whichever offer was shown.
        foreach (string back in new[] { "backfromoffer1", "backfromoffer2", "backfromoffer3" })
        {
            Shows("MainManager.SpecialOffer", "shown: SpecialOfferPanel");
            string offer = Trace.Lines.Single(l => l.StartsWith("shown: SpecialOffer") && l != "shown: SpecialOfferPanel").Substring(7);
            Shows("MainManager.AllPannelBtns " + back, "hidden: " + offer, "hidden: SpecialOfferPanel");
        }
        // The timer starts from one minute: 0:59 after 1 second and 0:01 at 59.9. Only reaching
        // 0:00 at 60 hides the button.
        Shows("wait 1", "text: OfferTimer = 0:59");
        Shows("wait 58.9", "text: OfferTimer = 0:01");
        Assert.False(Saw("hidden: SpecialOfferButton"));
        Shows("wait 0.1", "text: OfferTimer = 0:00", "hidden: SpecialOfferButton");
    }

    [Fact]
    public void M9_TheEffectsSliderAtZeroSilencesButtonsAndIsKept()
    {
        Start("Main");
        Btn("settings");
        // With the effects slider at 0, later effect sounds are silent: the next tank and upgrade
        // actions after closing settings log no sound.
        Act("wait 0.1", "slide EffectsSlider 0", "wait 0.1");
        Shows("MainManager.AllPannelBtns quitSoundPannel", "hidden: SettingsPanel");
        Act("MainManager.nextTank", "MainManager.AllUpgrades armour1000");
        Assert.False(Saw("sound played"));

        // The value survives a restart: the slider reads 0 and opening settings plays nothing.
        // Raising it to 1 brings the click back.
        Start("Main");
        Trace.Clear();
        Btn("settings");
        Act("wait 0.1");
        Assert.Equal(0f, Obj("EffectsSlider").GetComponent<Slider>().value);
        Assert.False(Saw("sound played"));
        Act("slide EffectsSlider 1", "wait 0.1");
        Shows("MainManager.AllPannelBtns quitSoundPannel", "sound played: buttonclick");
    }

    [Fact]
    public void M10_LeaderboardAndAchievementScreens_TheLeaderboardOnlyOnline()
    {
        Start("Main");
        // Sign-in happens on start. Offline, the leaderboard button still clicks but opens no
        // screen.
        Assert.True(Saw("social: sign-in succeeded"));
        Shows("MainManager.AllPannelBtns leaderboards", "social: leaderboard screen shown", "sound played: buttonclick");
        Shows("MainManager.AllPannelBtns achievments", "social: achievements screen shown", "sound played: buttonclick");
        Act("net off");
        Shows("MainManager.AllPannelBtns leaderboards", "sound played: buttonclick");
        Assert.False(Saw("leaderboard screen"));
    }

    [Fact]
    public void M11_NothingIsGrantedWithoutAPurchase_APurchasedCoinPackIsGrantedOnce()
    {
        Start("Main");
        Act("wait 1");
        // A fresh start grants nothing: coins are 0, the power and purchase keys are never
        // written, and only level 1 is open.
        Assert.Equal(0, Pref("coins"));
        foreach (string key in new[] { "Healths", "Airstrikes", "removeadds", "Armour" }) Assert.False(PlayerPrefs.HasKey(key), key);
        Assert.Equal(1, Pref("LockOpened"));

        // Within a frame the flag adds 1000 coins and is reset to 0, so later frames add nothing;
        // coins are still 1000 a second later.
        PlayerPrefs.SetInt("get1000coins", 1);
        Shows("wait 0.02", "text: coinsText = 1000");
        Act("wait 1");
        Assert.Equal(1000, Pref("coins"));
        Assert.Equal(0, Pref("get1000coins"));
    }

    [Fact]
    public void PurchasesGrantPowersUnlocksUpgradesAndNoAds()
    {
        Start("Main");
        // These flags are set after start, and the running menu grants them within 0.1 seconds.
        // The coins are 5000 plus 3000, giving 8000, with 10 airstrikes and 10 repairs.
        PlayerPrefs.SetInt("get10str_10rep_5000c", 1);
        PlayerPrefs.SetInt("3000coins_rem_ads", 1);
        PlayerPrefs.SetInt("tank1_up_succeed", 1);
        PlayerPrefs.SetInt("buy_tank8", 1);
        PlayerPrefs.SetInt("unlockalllevels", 1);
        Act("wait 0.1");
        Assert.Equal(8000, Pref("coins"));
        Assert.Equal(10, Pref("Airstrikes"));
        Assert.Equal(10, Pref("Healths"));
        // unlockalllevels opens all 15 levels. tank1_up_succeed maxes tank 1 (FireSpeed 3, full
        // armour bar) and hides its full-upgrade offer. buy_tank8 shows tank 8's offer.
        Assert.Equal(15, Pref("LockOpened"));
        Assert.Equal(3, Pref("FireSpeed"));
        Assert.True(Saw("fill: T1ArmourBar = 1.00") && Saw("hidden: FullUpgradeTank1"));
        Assert.True(Saw("shown: FullUpgradeTank8"));

        Trace.Clear();
        // After the restart, the no-ads purchase keeps the banner off, and level 15 shows in the
        // green colour of the current level with its lock hidden.
        Start("Main");
        Assert.False(Saw("ad banner shown"));
        Shows("MainManager.AllPannelBtns levels", "colour: Level15Button = #022D02FF", "hidden: Level15Lock");
    }

    [Fact]
    public void FirstRunTutorialLeadsFromTheLevelsButtonToPlay()
    {
        Start("Main");
        // On a first run, opening levels moves the tutorial from step 0 to step 1.
        Shows("MainManager.AllPannelBtns levels", "hidden: TutorialStep0", "shown: TutorialStep1", "shown: TutorialArrow1");
        // Picking level 1 stores popUpbtn 3 and holds PlayPanel back. About 2 seconds later step 2
        // and its arrow show, and play ends the tutorial, storing hasTPDisplayed 1.
        Shows("MainManager.levelLoad 1", "hidden: TutorialArrow1", "animation off: Level1Button");
        Assert.False(Obj("PlayPanel").activeSelf);
        Assert.Equal(3, Pref("popUpbtn"));
        Shows("wait 2.1", "shown: TutorialArrow2", "hidden: TutorialStep1", "shown: TutorialStep2");
        Shows("MainManager.play", "hidden: TutorialStep2", "hidden: TutorialArrow2", "shown: LoadingPanel");
        Assert.Equal(1, Pref("hasTPDisplayed"));

        Trace.Clear();
        // With hasTPDisplayed set, the restart skips the first tutorial, and levelLoad opens
        // PlayPanel directly.
        Start("Main");
        Assert.True(Saw("hidden: FirstMissionHint"));
        Assert.False(Saw("shown: TutorialStep0") || Saw("animation on: Level1Button"));
        Shows("MainManager.levelLoad 2", "shown: PlayPanel");
    }

    [Fact]
    public void HangarTutorialWalksThroughTheFourUpgradesToTheSecondLevel()
    {
        // With these three flags, this start begins the hangar tutorial and raises hasCPDisplayed
        // to 2.
        PlayerPrefs.SetInt("hasCPDisplayed", 1);   // as the first mission won leaves it
        PlayerPrefs.SetInt("popUpbtnl2", 1);
        PlayerPrefs.SetInt("hasTPDisplayed", 1);
        PlayerPrefs.SetInt("coins", 10000);
        Start("Main");
        Assert.True(Saw("shown: TutorialStep3") && Saw("shown: TutorialStep22") && Saw("shown: TutorialArrow3") && Saw("animation on: Level2Button"));
        Assert.Equal(2, Pref("hasCPDisplayed"));
        // Each step hides the last arrow and shows the next. Armour, attack, speed and fire speed
        // each take opening the panel and buying level 1, through arrows 4 to 12.
        Shows("MainManager.AllPannelBtns hanger", "hidden: TutorialArrow3", "shown: TutorialArrow4");
        Shows("MainManager.AllUpgrades t1armor", "shown: TutorialArrow5");
        Shows("MainManager.AllUpgrades armour1000", "hidden: TutorialArrow5", "shown: TutorialArrow6");
        Shows("MainManager.AllUpgrades t1attack", "shown: TutorialArrow7");
        Shows("MainManager.AllUpgrades attack1000", "shown: TutorialArrow8");
        Shows("MainManager.AllUpgrades t1speed", "shown: TutorialArrow9");
        Shows("MainManager.AllUpgrades speed1000", "shown: TutorialArrow10");
        Shows("MainManager.AllUpgrades t1firespeed", "shown: TutorialArrow11");
        // The last upgrade shows the missions button and stores missionbtn 1. LS then opens levels
        // from the hangar.
        Shows("MainManager.AllUpgrades firespeed1000", "hidden: TutorialArrow11", "shown: TutorialArrow12", "shown: MissionsButton");
        Assert.Equal(1, Pref("missionbtn"));
        Shows("MainManager.AllPannelBtns LS", "hidden: TutorialArrow12", "shown: LevelsPanel", "hidden: HangarPanel", "shown: TutorialArrow13");
        Shows("MainManager.levelLoad 2", "hidden: TutorialArrow13", "animation off: Level2Button");
        Act("MainManager.play");
        // Playing level 2 ends the tutorial with hasCPDisplayed 3, and the level scroll and hangar
        // button are unlocked.
        Assert.Equal(3, Pref("hasCPDisplayed"));
        Assert.True(Obj("LevelScroll").GetComponent<ScrollRect>().enabled);
        Assert.True(Obj("HangarButton").GetComponent<Button>().interactable);

        Trace.Clear();
        // With the tutorial over, LS logs no line containing "shown".
        Btn("LS");
        Assert.False(Saw("shown"));
    }
}
