// The three-tank menu scene "DummyMain" (DummyyyyyMainn), run as a player runs it: jobs D1-D4 and
// the rules they rest on (lock colours, the first-run tutorial, the gem check, power price by level).
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Each test starts DummyMain from the prefs it stores, drives the menu by calling DummyyyyyMainn's
/// methods through action lines, and checks shown objects, bar fills, labels and prefs.
/// </summary>
public class DummyMenuTests : SceneTest
{
    /// <summary>
    /// Shown reads the object's own active flag, not whether its parents are active.
    /// </summary>
    static bool Shown(string name) => Obj(name).activeSelf;
    static float Fill(string name) => Obj(name).GetComponent<Image>().fillAmount;
    static string Label(string name) => Obj(name).GetComponent<Text>().text;
    static float MusicVolume => Obj("BGMusic").GetComponent<AudioSource>().volume;

    [Fact]
    public void D1_StartUpNavigationLevelSelectAndPlayLoadsLevels()
    {
        PlayerPrefs.SetInt("coins", 700);
        PlayerPrefs.SetInt("gems", 5);
        Start("DummyMain");
        Assert.True(Saw("text: coinsText = 700") && Saw("text: gemsText = 5"));
        Assert.True(Saw("shown: tutStep0") && Saw("animation on: level1"));
        // With no SliderVolumeLevel stored, the music starts at 0.5; D4 shows that a stored value
        // replaces it.
        Assert.Equal(0.5f, MusicVolume);

        Act("DummyyyyyMainn.AllPannelBtns hanger");
        Assert.True(Shown("hangarPanel") && Shown("hangarStage") && !Shown("mainMenuPanel") && !Shown("MainMenuCam"));
        Act("DummyyyyyMainn.AllPannelBtns backFromHanger", "DummyyyyyMainn.AllPannelBtns settings");
        Assert.True(Shown("mainMenuPanel") && Shown("settingsPanel") && !Shown("hangarPanel"));
        Act("DummyyyyyMainn.AllPannelBtns quitSoundPannel", "DummyyyyyMainn.AllPannelBtns shop");
        Assert.True(Shown("shopPanel") && !Shown("settingsPanel"));
        Act("DummyyyyyMainn.AllPannelBtns backFromShop", "DummyyyyyMainn.AllPannelBtns exit", "DummyyyyyMainn.AllPannelBtns no");
        Assert.False(Shown("shopPanel") || Shown("exitPanel"));

        Act("DummyyyyyMainn.AllPannelBtns levels");
        Assert.True(Shown("levelsPanel") && Shown("backToMenuBtn") && !Shown("menuStage"));
        // Choosing level 3 opens its detail card and writes its number into the label, but loads
        // nothing yet.
        Act("DummyyyyyMainn.levelLoad 3");
        Assert.True(Shown("levelDetail3") && Saw("tween restarted: levelDetail3"));
        Assert.Equal("Level3", Label("levelNoText"));
        Act("DummyyyyyMainn.play");
        Assert.True(Shown("loadingPanel") && Saw("animation off: level1"));
        // The load requested on play runs at the end of a frame, so one short wait lets it happen;
        // by then the chosen level and the tutorial's shown flag are stored.
        Act("wait 0.02");
        Assert.True(Saw("scene loaded: Levels"));
        Assert.Equal(3, PlayerPrefs.GetInt("LevelNo"));
        Assert.Equal(1, PlayerPrefs.GetInt("hasTPDisplayed"));
    }

    [Fact]
    public void LevelListOpensThirteenLevels_CompletedCurrentAndLockedColours()
    {
        Start("DummyMain");
        Act("DummyyyyyMainn.AllPannelBtns hanger", "DummyyyyyMainn.AllPannelBtns missions");
        Assert.True(Shown("levelsPanel") && Shown("backToHangarBtn") && !Shown("backToMenuBtn"));
        // With nothing stored, thirteen levels are open: level 12 takes the completed colour,
        // level 13 the current one and level 14 the locked one with its lock; the current colour
        // is the one level 15 gets below when LockOpened is 15.
        Assert.True(Saw("colour: level12 = #02282DFF") && Saw("colour: level13 = #022D02FF") && Saw("colour: level14 = #222222FF"));
        Assert.False(Shown("lock12") || Shown("lock13"));
        Assert.True(Shown("lock14") && Shown("lock15"));
        // backToHanger, not backToMenu, is offered because the list was opened from the hangar.
        Act("DummyyyyyMainn.AllPannelBtns backToHanger");
        Assert.True(Shown("hangarPanel") && !Shown("levelsPanel"));
    }

    [Fact]
    public void ProgressSavedBeyondThirteenLevelsStaysOpen()
    {
        PlayerPrefs.SetInt("LockOpened", 15);
        Start("DummyMain");
        Act("DummyyyyyMainn.AllPannelBtns levels");
        Assert.True(Saw("colour: level15 = #022D02FF"));
        Assert.False(Shown("lock14") || Shown("lock15"));
        // Stored progress above the default thirteen is kept, not lowered.
        Assert.Equal(15, PlayerPrefs.GetInt("LockOpened"));
    }

    [Fact]
    public void FirstRunTutorialGuidesToPlayThenStaysAway()
    {
        Start("DummyMain");
        // On a first run the level list's scrolling starts off.
        Assert.False(Obj("levelScroll").GetComponent<ScrollRect>().enabled);
        Act("DummyyyyyMainn.AllPannelBtns levels", "DummyyyyyMainn.levelLoad 1");
        Assert.True(Shown("tutStep1") && Shown("tutArrow1") && !Shown("tutOn0"));
        // After 2.1 s the tutorial moves from step 1 to step 2.
        Act("wait 2.1");
        Assert.True(Shown("tutStep2") && Shown("tutArrow2") && !Shown("tutArrow1"));
        // Playing ends the first run; the second Start shows no tutorial step, the list shows
        // tutOn0 and tutOn1 instead of step 1, and popUpbtn is stored as 3.
        Act("DummyyyyyMainn.play", "wait 0.02");

        Trace.Clear();
        Start("DummyMain");
        Assert.False(Saw("shown: tutStep0") || Shown("tutOff2"));
        Act("DummyyyyyMainn.AllPannelBtns levels", "DummyyyyyMainn.levelLoad 2");
        Assert.True(Shown("tutOn0") && Shown("tutOn1") && !Shown("tutStep1"));
        Assert.Equal(3, PlayerPrefs.GetInt("popUpbtn"));
        Assert.False(Saw("animation on: level1"));
    }

    [Fact]
    public void D2_TanksWrapAndShowTheirMarkers()
    {
        Start("DummyMain");
        // From tank 0 the next tank is 1; tankToPlay stores it 1-based as 2, while
        // presentTankPlayed stores the zero-based index.
        Act("DummyyyyyMainn.nextTank");
        Assert.True(Shown("hangarTank1") && Shown("menuTank1") && Shown("upgradePanel1") && !Shown("hangarTank0"));
        Assert.True(Shown("tankMarker1") && Shown("tankMarker3") && !Shown("tankMarker0"));
        Assert.Equal(2, PlayerPrefs.GetInt("tankToPlay"));
        // Two steps back from tank 1 wrap past 0 to tank 2; one step forward wraps back to 0
        // (tankToPlay 1).
        Act("DummyyyyyMainn.prevTank", "DummyyyyyMainn.prevTank");
        Assert.True(Shown("hangarTank2") && !Shown("hangarTank0"));
        Assert.Equal(2, PlayerPrefs.GetInt("presentTankPlayed"));
        Act("DummyyyyyMainn.nextTank");
        Assert.True(Shown("hangarTank0"));
        Assert.Equal(1, PlayerPrefs.GetInt("tankToPlay"));
    }

    [Theory]
    [InlineData(100, false, false, 100)]
    [InlineData(110, true, false, 109)]
    [InlineData(112, true, true, 109)]
    public void GemCheck_TankTwoNeedsAbove100_TankThreeAbove110(int gems, bool t2, bool t3, int left)
    {
        PlayerPrefs.SetInt("gems", gems);
        Start("DummyMain");
        // T2 is checked first, and its price comes off before T3 is checked: 110 → 109 leaves T3
        // short, 112 → 111 → 109 buys both, and 100 buys neither.
        Act("DummyyyyyMainn.UnlockTanks buyT2", "DummyyyyyMainn.UnlockTanks buyT3");
        Assert.Equal(t2, PlayerPrefs.GetInt("buy_neverActiveT2") == 1);
        Assert.Equal(t2, PlayerPrefs.GetInt("is_T2Unlock") == 1);
        Assert.Equal(t3, PlayerPrefs.GetInt("buy_neverActiveT3") == 1);
        Assert.Equal(left, PlayerPrefs.GetInt("gems"));
        Assert.Equal(left.ToString(), Label("gemsText"));
        // Back from tank 0 wraps to tank 2, whose markers follow whether T3 was bought; one more
        // step back shows tank 1, whose markers follow T2.
        Act("DummyyyyyMainn.prevTank");
        Assert.Equal(t3, Shown("tankMarker0"));
        Assert.Equal(!t3, Shown("tankMarker5"));
        Act("DummyyyyyMainn.prevTank");
        Assert.Equal(t2, Shown("tankMarker0") && Shown("tankMarker2"));
    }

    [Fact]
    public void D3_BuyPowerSpendsCoinsRaisesTheBarAndStopsAtTheTopOrWhenShort()
    {
        PlayerPrefs.SetInt("coins", 10000);
        PlayerPrefs.SetInt("SPEED1", 2);
        PlayerPrefs.SetInt("FIRE SPEED2", 1);
        Start("DummyMain");
        // SPEED1 at 2 fills the bar to 0.5 + 2 × 1/6 ≈ 0.833 at start.
        Assert.Equal(0.5f + 2 * (0.5f / 3), Fill("speedBar"), 3);
        Act("DummyyyyyMainn.AllPannelBtns hanger", "DummyyyyyMainn.PowerAdd ARMOUR");
        // ARMOUR1 is unset, so the price shown is that of level 0.
        Assert.Equal("1000", Label("powerPrice"));
        Assert.Equal("armourIcon", Obj("powerIcon").GetComponent<Image>().sprite.name);
        Assert.True(Shown("powerBuy"));

        Act("DummyyyyyMainn.buyPower");
        Assert.Equal(9000, PlayerPrefs.GetInt("coins"));
        Assert.Equal("9000", Label("coinsText"));
        Assert.Equal(1, PlayerPrefs.GetInt("ARMOUR1"));
        Assert.Equal(0.6f, Fill("armourBar"), 3);
        Assert.Equal("2000", Label("powerPrice"));
        // Each buy spends the shown price and raises the level by one: 1000, 2000, then 3000,
        // leaving 10000 − 6000 = 4000.
        Act("DummyyyyyMainn.buyPower", "DummyyyyyMainn.buyPower");
        Assert.Equal(4000, PlayerPrefs.GetInt("coins"));
        Assert.Equal(3, PlayerPrefs.GetInt("ARMOUR1"));
        Assert.Equal(1f, Fill("armourBar"), 3);
        // At level 3 the bar is full and the buy button hides, also when the power is picked
        // again.
        Assert.False(Shown("powerBuy"));
        Act("DummyyyyyMainn.PowerAdd ARMOUR");
        Assert.False(Shown("powerBuy"));

        Act("DummyyyyyMainn.PowerAdd ATTACK", "DummyyyyyMainn.buyPower", "DummyyyyyMainn.buyPower");
        // Attack costs 1200, then 2400 (4000 → 2800 → 400); the third price, 3600, is more than is
        // left, so the last buy changes nothing.
        Assert.Equal(400, PlayerPrefs.GetInt("coins"));
        Assert.Equal("3600", Label("powerPrice"));
        Assert.Equal("attackIcon", Obj("powerIcon").GetComponent<Image>().sprite.name);
        Act("DummyyyyyMainn.buyPower");
        Assert.Equal(400, PlayerPrefs.GetInt("coins"));
        Assert.Equal(2, PlayerPrefs.GetInt("ATTACK1"));
        Assert.Equal(0.8f, Fill("attackBar"), 3);

        // The price and icon follow the power, its stored level and the shown tank.
        Act("DummyyyyyMainn.PowerAdd SPEED");
        // SPEED1 at 2 prices the next level at 2400.
        Assert.Equal("2400", Label("powerPrice"));
        Assert.Equal("speedIcon", Obj("powerIcon").GetComponent<Image>().sprite.name);
        // The next tank reads the keys ending in 2: FIRE SPEED2 at 1 shows 3000 and a bar of 0.5 +
        // 1/6, and the armour and speed bars change to that tank's values.
        Act("DummyyyyyMainn.nextTank", "DummyyyyyMainn.PowerAdd FIRE SPEED");
        Assert.Equal("FIRE SPEED", Label("powerName"));
        Assert.Equal("3000", Label("powerPrice"));
        Assert.Equal("fireSpeedIcon", Obj("powerIcon").GetComponent<Image>().sprite.name);
        Assert.Equal(0.5f + 0.5f / 3, Fill("fireSpeedBar"), 3);
        Assert.Equal(0.55f, Fill("armourBar"), 3);
        Assert.Equal(0.6f, Fill("speedBar"), 3);
    }

    [Fact]
    public void D4_ControlVolSetsTheMusicFromTheSliderAndKeepsIt()
    {
        PlayerPrefs.SetFloat("SliderVolumeLevel", 0.7f);
        Start("DummyMain");
        Assert.Equal(0.7f, MusicVolume);
        // The slider's 0.3 goes to the music (traced with two decimals) and is stored.
        Act("DummyyyyyMainn.AllPannelBtns settings", "slide volumeSlider 0.3", "DummyyyyyMainn.controlVol");
        Assert.True(Saw("volume: BGMusic = 0.30"));
        Assert.Equal(0.3f, PlayerPrefs.GetFloat("SliderVolumeLevel"));
        // After the Levels scene loads, the BGMusicScript instance still plays at 0.3.
        Act("DummyyyyyMainn.levelLoad 1", "DummyyyyyMainn.play", "wait 0.02");
        Assert.Equal(0.3f, BGMusicScript.Instance.GetComponent<AudioSource>().volume);
    }
}
