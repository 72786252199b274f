/*
 * Runs the front-end menu scene. Start restores coins, gems, the selected tank and tutorial
 * progress from PlayerPrefs, and UI buttons are then routed by name through AllPannelBtns, which
 * toggles panels, cameras and hints. Progress lives in integer PlayerPrefs keys that step through
 * small ladders (for example "hasCPDisplayed" 1, 2, 3 and "popUpbtn" 1, 2, 3). Start, levelLoad
 * and play read and advance the same keys, so their order matters. Picking a level goes levelLoad,
 * then play, then the loading coroutine, which ends by loading the "Levels" scene. Update runs the
 * per-tank hangar updates only while the hangar is open and refreshes the special offer countdown
 * every frame.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Analytics;
using GoogleMobileAds.Api;
using UnityEngine.Purchasing;
using UnityEngine.Advertisements;
public partial class MainManager : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start rather than Awake, so other scripts see null here until this object's
    /// Start has run.
    /// </summary>
    public static MainManager instance;
    /// <summary>
    /// Panels indexed by position: 0 main menu, 1 level select, 2 hangar, 4 the loading screen
    /// opened by play, 5 quit prompt, 6 shop and 9 the one-time coin reward; 3, 7 and 8 are toggled
    /// together by settings and quitSoundPannel.
    /// </summary>
    public GameObject[] AllMainPOannels;
    /// <summary>
    /// Level button images, index 0 being level 1; openLocks recolors them, and the first two also
    /// carry a pulse Animation driven by the tutorial prefs.
    /// </summary>
    public Image[]allLevelImg;
    public Text[]allLevelNotxts;
    public Text levelNoTxt;
    public Image red_ribbon;
    /// <summary>
    /// One detail panel per level; levelLoad hides all of them and then shows entry levelno - 1.
    /// </summary>
    public GameObject[]alllevelDetail;
    /// <summary>
    /// Static, so the selected level number survives the change to the "Levels" scene; it is also
    /// saved as "LevelNo".
    /// </summary>
    public static int LevelPlayed;

    //locks on levels
    public GameObject[] locks;
    public GameObject[]locksforTanks;
    /// <summary>
    /// Zero-based index of the newest playable level, which is the "LockOpened" pref minus 1;
    /// openLocks compares each level index against it.
    /// </summary>
    int lockopenedNo = 0;

    //all tanks array

    public GameObject[] TanksInHanger, TanksInMainMenu, ObjectsForHangerandMainMenu;
    /// <summary>
    /// Index of the tank on show, 0 to 7; Start restores it from "presentTankPlayed" and nextTank
    /// and prevTank wrap it around.
    /// </summary>
    public int presentTank;
    int tempTank;
    public GameObject MainMenuCam;

    //upgrade tank menu items:
    public GameObject[] Upgrade_Items;
    public GameObject[] upgarde_Pannels;

    //currnecy:
    public int Coins, totalAmount;
    /// <summary>
    /// Coins and totalAmount, like Gems and totalGems, are both loaded from the same pref in
    /// LoadMainMenu; claim adds to totalAmount and then reloads Coins from the saved value, so the
    /// pair stays equal.
    /// </summary>
    public int Gems, totalGems;
    public Text gemsText, coinsText;

    // up btn for Tank1
    public GameObject[] BuyBtnsTank1;
    /// <summary>
    /// Each of the eight tanks has the same set of buy buttons, refill images, plus buttons, value
    /// texts and amounts; Update calls the matching UpdtationForTank method for every tank only
    /// while active_updation is set.
    /// </summary>
    public Image[] RefillTank1;
    public GameObject[] PlusBtnsTank1;
    public Text[] T1CurrentValue;
    public int[] CurrentAmounts;

    // up btn for Tank2
    public GameObject[] BuyBtnsTank2;
    public Image[] RefillTank2;
    public GameObject[] PlusBtnsTank2;
    public Text[] T2CurrentValue;
    public int[] CurrentAmountsT2;

    // up btn for Tank3
    public GameObject[] BuyBtnsTank3;
    public Image[] RefillTank3;
    public GameObject[] PlusBtnsTank3;
    public Text[] T3CurrentValue;
    public int[] CurrentAmountsT3;

    // up btn for Tank4
    public GameObject[] BuyBtnsTank4;
    public Image[] RefillTank4;
    public GameObject[] PlusBtnsTank4;
    public Text[] T4CurrentValue;
    public int[] CurrentAmountsT4;

    // up btn for Tank5
    public GameObject[] BuyBtnsTank5;
    public Image[] RefillTank5;
    public GameObject[] PlusBtnsTank5;
    public Text[] T5CurrentValue;
    public int[] CurrentAmountsT5;
    // up btn for Tank6
    public GameObject[] BuyBtnsTank6;
    public Image[] RefillTank6;
    public GameObject[] PlusBtnsTank6;
    public Text[] T6CurrentValue;
    public int[] CurrentAmountsT6;

    // up btn for Tank7
    public GameObject[] BuyBtnsTank7;
    public Image[] RefillTank7;
    public GameObject[] PlusBtnsTank7;
    public Text[] T7CurrentValue;
    public int[] CurrentAmountsT7;

    // up btn for Tank8
    public GameObject[] BuyBtnsTank8;
    public Image[] RefillTank8;
    public GameObject[] PlusBtnsTank8;
    public Text[] T8CurrentValue;
    public int[] CurrentAmountsT8;
    int i;
    //tutorial Referneces
    public GameObject[] objs_deactiveForTut;
    public GameObject[] objs_ActiveForTut;
    public GameObject[] ObjsForMainTut;
    public GameObject[] ArrowsForTut;

    //tanks unlocking
    public GameObject[] tanksUnlocking;
    public GameObject upgradeToUnlocktext;
    static bool is_tank2unlock, is_tank3unlock, is_tank4unlock, is_tank5unlock, is_tank6unlock, is_tank7unlock, is_tank8unlock;
    //scrollbar
    public ScrollRect scrollbar;
    /// <summary>
    /// True only between the "hanger" and "backFromHanger" buttons; it gates the per-tank updates
    /// in Update.
    /// </summary>
    bool active_updation;
    public GameObject[]Shop_objs;
    public GameObject[] RandomSpecialOffers;
    public GameObject internetConnectivityPannel;
    int ads_coins = 1000;
    /// <summary>
    /// Index into RandomSpecialOffers; all three backfromoffer buttons close the offer at this
    /// index.
    /// </summary>
    private int RandomNumber;
    /// <summary>
    /// Copied every frame from specialofferTimerText.Instance to build the countdown text.
    /// </summary>
    float minutes, seconds;
    public Text timertxt;
    public GameObject specialofferbtn;
    public GameObject[] fullyupgrade;
    public GameObject[] PlaybtnComingsoon;
    bool btnPress;
    /// <summary>
    /// Two stages of the loading screen, shown in turn by the loading coroutine.
    /// </summary>
    public GameObject[] loadingStuff;
    /// <summary>
    /// Order matters here. instance is set first, and the saved tank index is read before
    /// LoadMainMenu. LoadTutorial reads the tutorial state before any button can advance it, and
    /// the scroll position is applied last. The reward panel (index 9) keeps appearing until claim
    /// has stored "claim" = 1.
    /// </summary>
    void Start()
    {
        instance = this;
        if (PlayerPrefs.GetInt("claim") != 1)
        {
            AllMainPOannels[9].SetActive(true);
            AnalyticsEvent.GameStart();
        }
        BGMusicScript.Instance.GetComponent<AudioSource>().enabled = true;
        BGMusicScript.Instance.play();

        BGMusicScript.Instance.GetComponent<AudioSource>().spatialBlend=0;
        presentTank = PlayerPrefs.GetInt("presentTankPlayed");
        CheckUnlockTanks_Cond();
        LoadTutorial();
        LoadMainMenu();
        CheckLevelComp_Scrollval();
        btnPress = false;
        active_updation = false;
        // The level 2 pulse follows its own ladder: value 1 starts it and moves to 2. levelLoad(2)
        // or play then moves it to 3, after which Update keeps the animation disabled.
        if (PlayerPrefs.GetInt("popUpbtnl2") == 1)
        {
            allLevelImg[1].GetComponent<Animation>().enabled = true;
            PlayerPrefs.SetInt("popUpbtnl2", 2);
        }if (PlayerPrefs.GetInt("removeadds") != 1)
        {
            Ads_Manager.Instance.HideSmallAdmobBanner();
            AnalyticsEvent.AdStart(true);
        }Ads_Manager.Instance.ShowSmallAdmobBanner();
        // Until "missionbtn" is 1, these two tutorial objects stay hidden.
        if (PlayerPrefs.GetInt("missionbtn") != 1)
        {
            ObjsForMainTut[20].SetActive(false);
            ObjsForMainTut[21].SetActive(false);
        }
    }
    /// <summary>
    /// Shows the first loading stage for one second, then swaps to the second and hands off to
    /// LevelStart. LevelStart waits two more seconds before loading "Levels", so about three
    /// seconds pass from play to the scene load.
    /// </summary>
    IEnumerator loading()
    {
        yield return new WaitForSeconds(0f);
        loadingStuff[0].SetActive(true);
        yield return new WaitForSeconds(1f);
        loadingStuff[0].SetActive(false);
        loadingStuff[1].SetActive(true);
        StartCoroutine(LevelStart());
    }
    IEnumerator LevelStart()
    {
        yield return new WaitForSeconds(2f);
        SceneManager.LoadScene("Levels");
    }
    /// <summary>
    /// Grants the one-time 3000-coin reward. It relies on totalAmount having been loaded in
    /// LoadMainMenu: with a saved balance of 500, the new saved and shown balance is 3500. Saving
    /// "claim" = 1 keeps Start from showing the panel again.
    /// </summary>
    public void claim()
    {
        totalAmount += 3000;
        PlayerPrefs.SetInt("coins", totalAmount);
        Coins = PlayerPrefs.GetInt("coins");
        coinsText.text = Coins.ToString();
        AllMainPOannels[9].SetActive(false);
        PlayerPrefs.SetInt("claim", 1);
        if (othersound.slidval > 0)
        {
            SoundMenager.Singlton.PlaySound(SoundGame.Button);
        }
    }
    /// <summary>
    /// Each frame this runs the eight per-tank hangar updates while active_updation is set and
    /// keeps the level 2 pulse off once its pref reaches 3. It then refreshes the special offer
    /// countdown and calls checkInApps.
    /// </summary>
    void Update()
    {
        if (active_updation) {
            UpdtationForTank1();
            UpdtationForTank2();
            UpdtationForTank3();
            UpdtationForTank4();
            UpdtationForTank5();
            UpdtationForTank6();
            UpdtationForTank7();
            UpdtationForTank8();
        }
        if (PlayerPrefs.GetInt("popUpbtnl2") == 3)
        {
            allLevelImg[1].GetComponent<Animation>().enabled = false;
        }
        minutes = specialofferTimerText.Instance.minutes;
        seconds = specialofferTimerText.Instance.seconds;
        if (specialofferTimerText.check == true)
        {
            // The offer button hides when the countdown reaches 0:00 or the offer has been bought
            // ("specialoffer" = 1); otherwise the text is rebuilt.
            if ((minutes == 0 && seconds == 0) || PlayerPrefs.GetInt("specialoffer") == 1)
            {
                specialofferbtn.SetActive(false);
            }
            else
            {
                // Argument 1 (minutes) is printed first and seconds are padded to two digits:
                // minutes 4 and seconds 7 give "4:07".
                string textTime = string.Format("{1:0}:{0:00}", seconds, minutes);
                timertxt.text = textTime.ToString();
            }
        }
        checkInApps();
    }

    /// <summary>
    /// Reads the tutorial prefs once per scene start. With "hasTPDisplayed" at 0 (first run), it
    /// shows the first hint and locks the level scroll and button 3 until play sets the pref to 1.
    /// A "hasCPDisplayed" of 1 is shown once and moved to 2. "popUpbtn" is forced to 1 unless it is
    /// already 3, so the level 1 pulse restarts each time this scene opens until level 1 has been
    /// selected.
    /// </summary>
    void LoadTutorial()
    {
        if (PlayerPrefs.GetInt("hasTPDisplayed") == 0)
        {

            ArrowsForTut[0].SetActive(true);
            ObjsForMainTut[0].SetActive(true);
            objs_deactiveForTut[0].GetComponent<ScrollRect>().enabled = false;
            objs_deactiveForTut[3].GetComponent<Button>().interactable = false;
        }
        else if (PlayerPrefs.GetInt("hasTPDisplayed") == 1)
        {
            objs_deactiveForTut[2].SetActive(false);
        }
        if (PlayerPrefs.GetInt("hasCPDisplayed") == 1)
        {
            ObjsForMainTut[3].SetActive(true);
            ObjsForMainTut[22].SetActive(true);
            ArrowsForTut[3].SetActive(true);
            PlayerPrefs.SetInt("hasCPDisplayed", 2);
        }
        if (PlayerPrefs.GetInt("popUpbtn") != 3)
        {
            PlayerPrefs.SetInt("popUpbtn", 1);
        }
        if (PlayerPrefs.GetInt("popUpbtn") == 1)
        {
            allLevelImg[0].GetComponent<Animation>().enabled = true;
            PlayerPrefs.SetInt("popUpbtn", 2);
        }
    }


    /// <summary>
    /// Loads the balances and puts the scene in main menu view, with the main camera on and the
    /// hangar objects off. It then derives lockopenedNo. A missing "LockOpened" (read as 0) is
    /// saved as 1, so level 1 is always open.
    /// </summary>
    void LoadMainMenu()
    {
        ShowTanks();
        Coins = PlayerPrefs.GetInt("coins");
        coinsText.text = Coins.ToString();
        totalAmount = PlayerPrefs.GetInt("coins");
        Gems = PlayerPrefs.GetInt("gems");
        gemsText.text = Gems.ToString();
        totalGems = PlayerPrefs.GetInt("gems");

        Image mySprite = RefillTank1[i].GetComponent<Image>();

        tanksUnlocking[0].SetActive(true);
        tanksUnlocking[1].SetActive(false);
        tanksUnlocking[2].SetActive(true);
        AllMainPOannels[0].SetActive(true);
        MainMenuCam.SetActive(true);
        ObjectsForHangerandMainMenu[0].SetActive(true);
        ObjectsForHangerandMainMenu[1].SetActive(false);
        if (PlayerPrefs.GetInt("LockOpened") == 0)
        {
            PlayerPrefs.SetInt("LockOpened", 1);

        }
        // Example: "LockOpened" 3 gives 2, so levels 1 and 2 show as done and level 3 as current.
        lockopenedNo = PlayerPrefs.GetInt("LockOpened") - 1;

        GetComponent<AudioSource>();
        tanksUnlocking[6].SetActive(false);
        tanksUnlocking[7].SetActive(false);
    }
    /// <summary>
    /// Routes menu buttons by their string argument. Each branch is a separate if, so an unknown
    /// string does nothing. Most branches end by playing the button click when othersound.slidval
    /// is above 0.
    /// </summary>
    public void AllPannelBtns(string p_btns)
    {
        if (p_btns == "levels")
        {
            if (PlayerPrefs.GetInt("hasTPDisplayed") == 0)
            {
                ObjsForMainTut[0].SetActive(false);
                ObjsForMainTut[1].SetActive(true);
                ArrowsForTut[0].SetActive(false);
                ArrowsForTut[1].SetActive(true);
            }
            // Only in the hangar tutorial stage (2): swaps the hints so they point at level 2.
            if (PlayerPrefs.GetInt("hasCPDisplayed") == 2)
            {
                ObjsForMainTut[0].SetActive(false);
                ArrowsForTut[0].SetActive(false);
                ObjsForMainTut[1].SetActive(true);
                ArrowsForTut[13].SetActive(true);
                ObjsForMainTut[17].SetActive(false);
                ObjsForMainTut[18].SetActive(false);
                ObjsForMainTut[19].SetActive(true);
            }
            AllMainPOannels[1].SetActive(true);
            AllMainPOannels[0].SetActive(false);
            tanksUnlocking[6].SetActive(true);
            tanksUnlocking[7].SetActive(false);
            ObjectsForHangerandMainMenu[0].SetActive(false);
            openLocks();
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        // Returns from the hangar to level select, setting tanksUnlocking 6 and 7 the opposite way
        // to the "levels" branch.
        if (p_btns == "missions")
        {
            AllMainPOannels[2].SetActive(false);
            AllMainPOannels[1].SetActive(true);
            tanksUnlocking[6].SetActive(false);
            tanksUnlocking[7].SetActive(true);
            openLocks();
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        if (p_btns == "backToHanger")
        {
            foreach (GameObject arg in AllMainPOannels)
            {
                arg.SetActive(false);
            }
            AllMainPOannels[1].SetActive(false);
            AllMainPOannels[0].SetActive(false);
            AllMainPOannels[2].SetActive(true);

            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }

        if (p_btns == "backFromLevels")
        {
            foreach (GameObject arg in AllMainPOannels)
            {
                arg.SetActive(false);
            }
            AllMainPOannels[1].SetActive(false);
            AllMainPOannels[0].SetActive(true);
            ObjectsForHangerandMainMenu[0].SetActive(true);

            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        if (p_btns == "hanger")
        {
            active_updation = true;
            // Any value but 3, including an unset 0, becomes 2, so opening the hangar starts or
            // resumes that tutorial stage.
            if (PlayerPrefs.GetInt("hasCPDisplayed") != 3)
            {
                PlayerPrefs.SetInt("hasCPDisplayed", 2);
            }
            if (PlayerPrefs.GetInt("hasCPDisplayed") == 2)
            {
                ObjsForMainTut[3].SetActive(false);
                ArrowsForTut[3].SetActive(false);
                ObjsForMainTut[4].SetActive(true);
                ArrowsForTut[4].SetActive(true);
            }
            foreach (GameObject arg in AllMainPOannels)
            {
                arg.SetActive(false);
            }
            AllMainPOannels[2].SetActive(true);
            MainMenuCam.SetActive(false);
            ObjectsForHangerandMainMenu[0].SetActive(false);
            ObjectsForHangerandMainMenu[1].SetActive(true);
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }

        // Stops the per-tank updates and closes every upgrade item before the main menu is shown
        // again.
        if (p_btns == "backFromHanger")
        {
            active_updation = false;
            AllMainPOannels[0].SetActive(true);
            AllMainPOannels[2].SetActive(false);
            ObjectsForHangerandMainMenu[0].SetActive(true);
            ObjectsForHangerandMainMenu[1].SetActive(false);
            MainMenuCam.SetActive(true);
            foreach (GameObject arg in Upgrade_Items)
            {
                arg.SetActive(false);
            }
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        if (p_btns == "shop")
        {
            AllMainPOannels[6].SetActive(true);
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        if (p_btns == "backFromShop")
        {
            AllMainPOannels[6].SetActive(false);
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        if (p_btns == "settings")
        {
            AllMainPOannels[3].SetActive(true);
            AllMainPOannels[7].SetActive(false);
            AllMainPOannels[8].SetActive(true);
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        if (p_btns == "quitSoundPannel")
        {
            AllMainPOannels[3].SetActive(false);
            AllMainPOannels[7].SetActive(false);
            AllMainPOannels[8].SetActive(true);
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        if (p_btns == "exit")
        {
            AllMainPOannels[5].SetActive(true);
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        if (p_btns == "yes")
        {
            Application.Quit();
            AnalyticsEvent.GameOver();
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        if (p_btns == "no")
        {
            AllMainPOannels[5].SetActive(false);
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }

        //stuff related to shop
        if (p_btns == "get100coins")
        {
            shop_Get100Coins();
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        if (p_btns == "coinsShop")
        {
            coinsPanel();
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        if (p_btns == "backfromcoinsP")
        {
            Shop_objs[0].SetActive(false);
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        if (p_btns == "powersshop")
        {
            powerPanel();
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        if (p_btns == "backfrompowersP")
        {
            Shop_objs[1].SetActive(false);
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        if (p_btns == "megashop")
        {
            megaPanel();
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        if (p_btns == "backfrommegaP")
        {
            Shop_objs[2].SetActive(false);
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        // The three offer close buttons behave the same way.
        if (p_btns == "backfromoffer1")
        {
            RandomSpecialOffers[RandomNumber].SetActive(false);
            Shop_objs[3].SetActive(false);
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        if (p_btns == "backfromoffer2")
        {
            RandomSpecialOffers[RandomNumber].SetActive(false);
            Shop_objs[3].SetActive(false);
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        if (p_btns == "backfromoffer3")
        {
            RandomSpecialOffers[RandomNumber].SetActive(false);
            Shop_objs[3].SetActive(false);
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        if (p_btns == "moregames")
        {
            Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        if (p_btns == "privacypolicy")
        {
            Application.OpenURL("https://studio.example/p/privacy-policy.html");
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        if (p_btns == "leaderboards")
        { 
            // Opens the leaderboard only over mobile data or a local network; the click sound
            // plays either way.
            if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork || Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
            {
                LeaderBoardManager.instance.showLeaderboard();
            }
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        
        if (p_btns == "achievments")
        {
            LeaderBoardManager.instance.showAchievement();
            if (othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }

        // Acts only while "hasCPDisplayed" is 2. It moves from the hangar to level select with the
        // level 2 hints shown, and plays no click sound.
        if (p_btns == "LS")
        {
            if (PlayerPrefs.GetInt("hasCPDisplayed") == 2)
            {ObjsForMainTut[16].SetActive(false);
                ObjsForMainTut[22].SetActive(false);
                ArrowsForTut[12].SetActive(false);
                AllMainPOannels[1].SetActive(true);
                AllMainPOannels[2].SetActive(false);
                ObjsForMainTut[1].SetActive(true);
                ArrowsForTut[13].SetActive(true);
                ObjsForMainTut[17].SetActive(false);
                ObjsForMainTut[18].SetActive(false);
                ObjsForMainTut[19].SetActive(true);
                openLocks();
            }
        }

    }


    /// <summary>
    /// Colors each level button by comparing its index with lockopenedNo. Lower indices are
    /// finished levels (blue tint), the equal index is the current level (green), and higher ones
    /// are greyed with their lock shown. With lockopenedNo at 0, only level 1 is open. The loop
    /// walks locks.Length entries, so allLevelImg and allLevelNotxts need at least as many.
    /// </summary>
    void openLocks()
    {
        for (int i = 0; i <= locks.Length - 1; i++)
        {
            if (i < lockopenedNo)
            {
                allLevelImg[i].GetComponent<Image>().color = new Color32(2, 40, 45, 255);
                allLevelNotxts[i].GetComponent<Text>().color = new Color32(10, 200, 225, 255);
                locks[i].SetActive(false);

            }
            else if (i == lockopenedNo)
            {
                allLevelImg[i].GetComponent<Image>().color = new Color32(2, 45, 2, 255);
                allLevelNotxts[i].GetComponent<Text>().color = new Color32(57, 186, 57, 255);
                locks[i].SetActive(false);
            }
            else
            {
                allLevelImg[i].GetComponent<Image>().color = new Color32(34, 34, 34, 255);
                allLevelNotxts[i].color = new Color32(170, 170, 170, 255);
                locks[i].SetActive(true);
            }
        }
    }
    /// <summary>
    /// Selects a level for play. levelno is 1-based and must lie between 1 and
    /// alllevelDetail.Length, since detail panel levelno - 1 is shown. On the first run the play
    /// button object is hidden, and DelayTut brings up the next hint two seconds later.
    /// </summary>
    public void levelLoad(int levelno)
    {
        if (othersound.slidval > 0)
        {
            SoundMenager.Singlton.PlaySound(SoundGame.Button);
        }
        if (PlayerPrefs.GetInt("hasTPDisplayed") == 0)
        {
            objs_ActiveForTut[0].SetActive(false);
            Invoke("DelayTut", 2f);
        }
        else
        {
            objs_ActiveForTut[0].SetActive(true);
        }

        LevelPlayed = levelno;
        hideLvlDetail();
        red_ribbon.GetComponent<Image>().enabled = true;
        PlayerPrefs.SetInt("LevelNo", LevelPlayed);
        levelNoTxt.text = "Level" + levelno.ToString();
        alllevelDetail[levelno - 1].SetActive(true);

        // DORestart(false) replays the panel's tween from its start each time a level is picked.
        alllevelDetail[levelno - 1].GetComponent<DOTweenAnimation>().DORestart(false);
        // Selecting level 1 while its pulse is at stage 2 ends that step for good by moving the
        // pref to 3.
        if (LevelPlayed == 1 && PlayerPrefs.GetInt("popUpbtn") == 2)
        {
            ArrowsForTut[1].SetActive(false);
            allLevelImg[0].GetComponent<Animation>().enabled = false;
            PlayerPrefs.SetInt("popUpbtn", 3);
        }
        if (LevelPlayed == 2 && PlayerPrefs.GetInt("popUpbtnl2") == 2)
        {
            ArrowsForTut[13].SetActive(false);
            allLevelImg[1].GetComponent<Animation>().enabled = false;
            PlayerPrefs.SetInt("popUpbtnl2", 3);
        }
        // Level 21 gets the "Coming Soon" title, and every object in PlaybtnComingsoon is hidden.
        if (LevelPlayed == 21 )
        {
            levelNoTxt.text = "Coming Soon".ToString();
            foreach (GameObject go in PlaybtnComingsoon)
            {
                go.SetActive(false);
            }

        }
    }
    /// <summary>
    /// Invoked two seconds after a first-run level pick. It swaps hint 1 for hint 2 and shows arrow
    /// 2; play clears both.
    /// </summary>
    void DelayTut()
    {
        ArrowsForTut[2].SetActive(true);
        ObjsForMainTut[1].SetActive(false);
        ObjsForMainTut[2].SetActive(true);
    }

    void hideLvlDetail()
    {
        foreach (GameObject g in alllevelDetail)
        {
            g.SetActive(false);
        }
    }
    /// <summary>
    /// Starts the chosen level. It marks the first tutorial done, advances "hasCPDisplayed" from 2
    /// to 3 and saves LevelPlayed from the last levelLoad as "LevelNo". It then shows panel 4 and
    /// runs the loading coroutine.
    /// </summary>
    public void play()
    {
        ObjsForMainTut[2].SetActive(false);
        ArrowsForTut[2].SetActive(false);
        PlayerPrefs.SetInt("hasTPDisplayed", 1);
        if (PlayerPrefs.GetInt("hasCPDisplayed") == 2)
        {
            ArrowsForTut[13].SetActive(false);
            PlayerPrefs.SetInt("hasCPDisplayed", 3);
        }
        // This check comes after the 2-to-3 step, so the press that finishes the stage also
        // restores the level scroll and button 3.
        if (PlayerPrefs.GetInt("hasCPDisplayed") == 3)
        {
            objs_deactiveForTut[0].GetComponent<ScrollRect>().enabled = true;
            objs_deactiveForTut[3].GetComponent<Button>().interactable = true;
        }
        PlayerPrefs.SetInt("LevelNo", LevelPlayed);
        AllMainPOannels[4].SetActive(true);
        
        StartCoroutine(loading());
        if (PlayerPrefs.GetInt("popUpbtnl2") == 2)
        {
            allLevelImg[1].GetComponent<Animation>().enabled = false;
            PlayerPrefs.SetInt("popUpbtnl2", 3);
        }
        if (othersound.slidval > 0)
        {
            SoundMenager.Singlton.PlaySound(SoundGame.Button);
        }
    }
    /// <summary>
    /// Cycles forward through eight tanks, with 7 wrapping to 0. Upgrade items are closed so none
    /// stays open from the previous tank.
    /// </summary>
    public void nextTank()
    {
        presentTank++;

        if (presentTank == 8)
        {
            presentTank = 0;
        }

        ShowTanks();
        foreach (GameObject arg in Upgrade_Items)
        {
            arg.SetActive(false);
        }
        if (othersound.slidval > 0)
        {
            SoundMenager.Singlton.PlaySound(SoundGame.Button);
        }
    }

    /// <summary>
    /// Cycles backward: 0 is set to 8 first, so the decrement lands on 7.
    /// </summary>
    public void prevTank()
    {
        if (presentTank == 0)
        {
            presentTank = 8;
        }

        presentTank--;
        foreach (GameObject arg in Upgrade_Items)
        {
            arg.SetActive(false);
        }
        ShowTanks();
        if (othersound.slidval > 0)
        {
            SoundMenager.Singlton.PlaySound(SoundGame.Button);
        }
    }
    /// <summary>
    /// Applies "enableScroll" and moves the level list toward the newest completed level.
    /// "Levelcompleted" values 1 to 9 map to fixed horizontal positions; for example, 6 gives 0.2,
    /// while 1 and 2 both give 0. Any other value leaves the scroll where it is.
    /// </summary>
    void CheckLevelComp_Scrollval()
    {
        if (PlayerPrefs.GetInt("enableScroll") == 1)
        {
            objs_deactiveForTut[0].GetComponent<ScrollRect>().enabled = true;
            objs_deactiveForTut[3].GetComponent<Button>().interactable = true;
            objs_deactiveForTut[4].SetActive(true);
            objs_deactiveForTut[5].SetActive(true);
        }
        if (PlayerPrefs.GetInt("Levelcompleted") == 1)
        {
            scrollbar.horizontalNormalizedPosition = 0f;
        }if (PlayerPrefs.GetInt("Levelcompleted") == 2)
        {
            scrollbar.horizontalNormalizedPosition = 0f;
        }
        if (PlayerPrefs.GetInt("Levelcompleted") == 3)
        {
            scrollbar.horizontalNormalizedPosition = 0.06f;
        }
        if (PlayerPrefs.GetInt("Levelcompleted") == 4)
        {
            scrollbar.horizontalNormalizedPosition = 0.08f;
        }
        if (PlayerPrefs.GetInt("Levelcompleted") == 5)
        {
            scrollbar.horizontalNormalizedPosition = 0.09f;
        }
        if (PlayerPrefs.GetInt("Levelcompleted") == 6)
        {
            scrollbar.horizontalNormalizedPosition = 0.2f;
        }
        if (PlayerPrefs.GetInt("Levelcompleted") == 7)
        {
            scrollbar.horizontalNormalizedPosition = 0.3f;
        }
        if (PlayerPrefs.GetInt("Levelcompleted") == 8)
        {
            scrollbar.horizontalNormalizedPosition = 0.4f;
        }
        if (PlayerPrefs.GetInt("Levelcompleted") == 9)
        {
            scrollbar.horizontalNormalizedPosition = 0.6f;
        }
    }

}
