/*
 * Runs the main menu of a tank game: it restores saved state from PlayerPrefs at launch, switches
 * between the main, level-select, hangar, shop, settings and exit panels on button presses, and
 * moves a first-run tutorial forward through saved flags. Start reads the saved tank index before
 * LoadMainMenu because ShowTanks and checkFillPower index every per-tank array by presentTank.
 * Buying a stat level takes two steps: PowerAdd and checkPowerDetails fill tempPowerName,
 * tempPowerPref and tempbuyamout, then buyPower spends coins and raises the level, which is capped
 * at 3. While the hangar is open, Update polls the per-tank stat keys every frame, and play saves
 * the chosen level and loads the "Levels" scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;


/// <summary>
/// Every scene reference is an array set in the Inspector, and the code toggles entries by fixed
/// index, so reordering an array in the Inspector changes which object each index switches.
/// </summary>
public class DummyyyyyMainn : MonoBehaviour {

    /// <summary>
    /// Indices used below: 0 main menu, 1 level select, 2 hangar, 3 settings, 4 shown by play, 5
    /// exit confirmation, 6 shop. It needs at least seven entries.
    /// </summary>
    public GameObject[] AllMainPOannels;
    /// <summary>
    /// One image per level button, parallel to locks. openLocks tints entry i, so this array must
    /// be at least as long as locks. Entries 0 and 1 also carry the Animation that the popUpbtn and
    /// popUpbtnl2 flags switch.
    /// </summary>
    public Image[] allLevelImg;
    public Text levelNoTxt;
    /// <summary>
    /// Indexed from zero, so level n's detail panel is entry n - 1. Each entry needs a
    /// DOTweenAnimation for levelLoad.
    /// </summary>
    public GameObject[] alllevelDetail;
    /// <summary>
    /// Static, so the last chosen level survives scene loads for the life of the process. It is
    /// also saved under LevelNo.
    /// </summary>
    public static int LevelPlayed;
    public GameObject[] locks;
    public GameObject[] locksforTanks;
    /// <summary>
    /// Zero-based index of the newest open level. LoadMainMenu computes it once as LockOpened - 1,
    /// and openLocks reads it.
    /// </summary>
    int lockopenedNo;
    public Slider slideVolume;
    public AudioSource Bg_Sound;
    /// <summary>
    /// Parallel by tank index with TanksInMainMenu, upgarde_Pannels and the per-tank init arrays.
    /// Its Length sets where nextTank and prevTank wrap.
    /// </summary>
    public GameObject[] TanksInHanger;
    public GameObject[] TanksInMainMenu;
    public GameObject[] ObjectsForHangerandMainMenu;
    /// <summary>
    /// Zero-based tank index. PlayerPrefs keys built from it add 1, so tank 0 uses the suffix 1.
    /// </summary>
    public int presentTank;
    int tempTank;
    public GameObject MainMenuCam;
    /// <summary>
    /// Four entries per tank in stat order armour, attack, speed, fire speed: tank 1 uses 0 to 3,
    /// tank 2 uses 4 to 7 and tank 3 uses 8 to 11.
    /// </summary>
    public GameObject[] Upgrade_Items;
    public GameObject[] upgarde_Pannels;

    /// <summary>
    /// Coins mirrors the saved balance for display. totalAmount is the running balance that
    /// buyPower deducts from before saving it. LoadMainMenu loads both from "coins".
    /// </summary>
    public int Coins;
    public int totalAmount;

    /// <summary>
    /// Same pairing for gems: Gems is shown, and totalGems is deducted by UnlockTanks and then
    /// saved.
    /// </summary>
    public int Gems;
    public int totalGems;

    public Text gemsText;
    public Text coinsText;
    /// <summary>
    /// Twelve buttons, three per stat in the order armour, attack, speed, fire speed. The Updtation
    /// methods show the one that matches the stat's current step, and the Tank2 and Tank3 arrays
    /// follow the same layout.
    /// </summary>
    public GameObject[] armourBuyBtnsTank1;
    /// <summary>
    /// Four fill bars, one per stat, in the same order as the buttons.
    /// </summary>
    public Image[] armourRefillTank1;
    public GameObject[] PlusBtnsTank1;

    public GameObject[] armourBuyBtnsTank2;
    public Image[] armourRefillTank2;
    public GameObject[] PlusBtnsTank2;

    public GameObject[] armourBuyBtnsTank3;
    public Image[] armourRefillTank3;
    public GameObject[] PlusBtnsTank3;
    int i;

    public GameObject[] objs_deactiveForTut;
    public GameObject[] objs_ActiveForTut;
    public GameObject[] ObjsForMainTut;
    public GameObject[] ArrowsForTut;

    /// <summary>
    /// Needs at least eight entries. ShowTanks and UnlockTanks toggle entries 0 to 5 for the lock
    /// and unlock markers. Entries 6 and 7 are switched opposite each other depending on whether
    /// the level list was opened from the main menu or from the hangar.
    /// </summary>
    public GameObject[] tanksUnlocking;
    public GameObject upgradeToUnlocktext;
    bool is_tank2unlock;
    bool is_tank3unlock;
    public ScrollRect scrollbar;
    /// <summary>
    /// Set true by the "hanger" button and false at launch and by "backFromHanger". It gates the
    /// per-frame stat polling in Update.
    /// </summary>
    bool active_updation;


    public Text powerText;
    public Text buyamoutText;
    public Image powerIcons;
    public Sprite[] allPowerSprite;
    /// <summary>
    /// Cost tables indexed by the stat's current level, 0 to 2, so each needs at least three
    /// entries.
    /// </summary>
    public int[] armourBuyAmout;
    public int[] attackBuyAmout;
    public int[] speedbuyAmout;
    public int[] fireSpeedBuyAmout;
    public GameObject powerStufHolder;
    /// <summary>
    /// Shared by PowerAdd, checkPowerDetails and buyPower: the price of the next level, the stat's
    /// PlayerPrefs key such as "SPEED2", and the stat name.
    /// </summary>
    int tempbuyamout;
    string tempPowerPref;
    string tempPowerName;
    public Image amourFillAmout, attackFillAmount, speedFillAmout, fireSpeedFillAmout, tempFillImage;
    /// <summary>
    /// Base fill per tank, indexed by presentTank and shown at level 0. checkfillpowers spreads the
    /// rest of the bar up to 1 over three levels.
    /// </summary>
    public float[] armourInitValue, attackInitValue, speedInitValue, fireSpeedInitValue;


    /// <summary>
    /// Default background volume, used when no SliderVolumeLevel has been saved.
    /// </summary>
    float volume = 0.5f;
    // Use this for initialization
    void Start () {

        // Opens at least levels 1 to 13 on every launch; saved progress beyond 13 is kept.
        PlayerPrefs.SetInt("LockOpened",Mathf.Max(PlayerPrefs.GetInt("LockOpened"),13));
        // Read before LoadMainMenu because ShowTanks indexes the tank arrays by this value. The
        // saved index must stay within TanksInHanger's bounds.
        presentTank = PlayerPrefs.GetInt("presentTankPlayed");
        // Normalises the saved unlock flags to 0 or 1 before anything reads them.
        CheckUnlockTanks_Cond();
        LoadTutorial();
        // LoadMainMenu derives lockopenedNo from LockOpened. The line above has already raised
        // LockOpened to at least 13, so lockopenedNo starts at 12 or more.
        LoadMainMenu();
        CheckLevelComp_Scrollval();
        active_updation = false;
        // Level 2's button starts animating when the flag is 1. Moving the flag to 2 lets play()
        // stop the animation and advance the flag to 3, after which Update keeps it off.
        if(PlayerPrefs.GetInt("popUpbtnl2") == 1)
        {      
      
    
            allLevelImg[1].GetComponent<Animation>().enabled = true;
           
            PlayerPrefs.SetInt("popUpbtnl2", 2);
        }
// Refreshes the four stat bars once more after all loading; ShowTanks already did so inside
// LoadMainMenu.
checkFillPower();
    }
	
	// Update is called once per frame
	void Update () {
       // Runs only while the hangar is open, so the stat buttons follow the saved values without
       // explicit refresh calls.
       if(active_updation)
        {
        UpdtationForTank1();
        UpdtationForTank2();
        UpdtationForTank3();
         }
        // Checked every frame so the animation stays off once play() has moved the flag to 3.
        if (PlayerPrefs.GetInt("popUpbtnl2") == 3)
        {

          
            allLevelImg[1].GetComponent<Animation>().enabled = false;
        }

    }
    /// <summary>
    /// Restores tutorial progress from three saved flags: hasTPDisplayed (0 before the first level
    /// is played, 1 after play), hasCPDisplayed (the hangar tutorial, states 1 to 3) and popUpbtn
    /// (the level 1 button animation).
    /// </summary>
    void LoadTutorial()
    {

        // First run: shows the first tutorial step and disables the ScrollRect on
        // objs_deactiveForTut[0]. play() re-enables it once hasCPDisplayed reaches 3.
        if(PlayerPrefs.GetInt("hasTPDisplayed")==0)
        {
            ArrowsForTut[0].SetActive(true);
            ObjsForMainTut[0].SetActive(true);
            objs_deactiveForTut[0].GetComponent<ScrollRect>().enabled = false;

        }
        else if (PlayerPrefs.GetInt("hasTPDisplayed") == 1)
        {

            objs_deactiveForTut[2].SetActive(false);

        }
        // State 1 opens the hangar tutorial step and moves the flag to 2, so this step shows only
        // once.
        if (PlayerPrefs.GetInt("hasCPDisplayed") == 1)
        {
            ObjsForMainTut[3].SetActive(true);
            ArrowsForTut[3].SetActive(true);
            PlayerPrefs.SetInt("hasCPDisplayed", 2);
        }
        // Any value other than 3 is reset to 1, so the level 1 button animates on every launch
        // until play() stores 3.
        if(PlayerPrefs.GetInt("popUpbtn")!=3)
        {
            PlayerPrefs.SetInt("popUpbtn",1);
        }

        // Moving the flag to 2 marks the animation as running; play() looks for 2 to stop it.
        if (PlayerPrefs.GetInt("popUpbtn") == 1)
        {         
            allLevelImg[0].GetComponent<Animation>().enabled = true;

            PlayerPrefs.SetInt("popUpbtn", 2);
        }

    }
    //Unlocking TanksData
    public void UnlockTanks(string AllBuying)
    {
        // Only the exact strings "buyT2" and "buyT3" do anything. The affordability test reads the
        // saved gem balance, while the deduction uses totalGems, which LoadMainMenu loaded from
        // the same key.
        if (AllBuying == "buyT2")
        {
            if (PlayerPrefs.GetInt("gems")>100)
            {
                totalGems = totalGems - 1;
                PlayerPrefs.SetInt("gems", totalGems);
                Gems = PlayerPrefs.GetInt("gems");
                gemsText.text = Gems.ToString();
                // Clears every lock and unlock marker, then shows entries 0 and 2, the same pair
                // ShowTanks shows for a bought tank.
                foreach (var t in tanksUnlocking)
                {
                    t.SetActive(false);
                }
                tanksUnlocking[0].SetActive(true);
                tanksUnlocking[2].SetActive(true);
                // ShowTanks checks buy_neverActiveT2 to pick the unlocked markers, and
                // CheckUnlockTanks_Cond reads is_T2Unlock at launch.
                PlayerPrefs.SetInt("buy_neverActiveT2", 1);
                PlayerPrefs.SetInt("is_T2Unlock", 1);
                if (PlayerPrefs.GetInt("is_T2Unlock") == 1)
                {
                    is_tank2unlock = true;

                    upgradeToUnlocktext.SetActive(false);
                }
            }

        }
        // Same steps as buyT2, using the tank 3 keys and a higher gem threshold.
        if (AllBuying == "buyT3")
        {
            if (PlayerPrefs.GetInt("gems") > 110)
            {
                totalGems = totalGems - 2;
                PlayerPrefs.SetInt("gems", totalGems);
                Gems = PlayerPrefs.GetInt("gems");
                gemsText.text = Gems.ToString();
                foreach (var ts in tanksUnlocking)
                {
                    ts.SetActive(false);
                }
                tanksUnlocking[0].SetActive(true);
                tanksUnlocking[2].SetActive(true);
                PlayerPrefs.SetInt("buy_neverActiveT3", 1);
                PlayerPrefs.SetInt("is_T3Unlock", 1);
                if (PlayerPrefs.GetInt("is_T3Unlock") == 1)
                {
                    is_tank3unlock = true;

                    upgradeToUnlocktext.SetActive(false);
                }
            }

        }

    }
    //buttonCalls
    public void PowerAdd(string powerName)
    {
        // Entry point for a stat button. It stores the stat name and lets checkPowerDetails fill
        // in the price and icon. The holder with the buy button is shown only while the stat is
        // below its cap of 3.
        tempPowerName = powerName;
        powerText.text = powerName;
        checkPowerDetails();
        // Key example: "ATTACK" with presentTank 2 gives "ATTACK3".
        tempPowerPref = tempPowerName + (presentTank + 1);
        if (PlayerPrefs.GetInt(tempPowerPref) < 3)
        {
            powerStufHolder.SetActive(true);
        }
        else
        {
            powerStufHolder.SetActive(false);
        }
    }
    /// <summary>
    /// Looks up the price of the next level: the saved level (0 to 2) indexes the stat's cost
    /// table. For example, level 1 of "SPEED" reads speedbuyAmout[1].
    /// </summary>
    void checkPowerDetails()
    {
        int icontoloadIndex =0;
        tempPowerPref = tempPowerName + (presentTank+1);
        int powerIndex = PlayerPrefs.GetInt(tempPowerPref);
        // At level 3 there is no next price, so only the bars are refreshed.
        if (PlayerPrefs.GetInt(tempPowerPref) < 3)
        {
            // Matches the exact upper-case labels. Any other name keeps the previous tempbuyamout
            // and uses icon index 0.
            switch (tempPowerName)
            {
                case "ARMOUR":
                    icontoloadIndex = 0;
                    tempbuyamout = armourBuyAmout[powerIndex];
                    
                    break;
                case "ATTACK":
                   
                    icontoloadIndex = 1;
                    tempbuyamout = attackBuyAmout[powerIndex];
                    break;
                case "SPEED":
                   
                    icontoloadIndex = 2;
                    tempbuyamout = speedbuyAmout[powerIndex];
                    break;
                case "FIRE SPEED":
                    
                    icontoloadIndex = 3;
                    tempbuyamout = fireSpeedBuyAmout[powerIndex];
                    break;
            }
            buyamoutText.text = tempbuyamout.ToString();
            powerIcons.sprite = allPowerSprite[icontoloadIndex];
        }
        checkFillPower();
    }
    /// <summary>
    /// PowerAdd must be called first so that tempPowerPref and tempbuyamout describe the selected
    /// stat. Example: with 500 coins and a price of 200, 300 is saved, the level goes from 0 to 1,
    /// and the price for level 1 is loaded.
    /// </summary>
    public void buyPower()
    {
        Debug.Log(PlayerPrefs.GetInt(tempPowerPref) + "..." + tempPowerPref);
        // Affordability is checked against the saved balance; LoadMainMenu and each purchase keep
        // totalAmount equal to it.
        if (PlayerPrefs.GetInt("coins")>= tempbuyamout)
        {
            totalAmount = totalAmount - tempbuyamout;
            PlayerPrefs.SetInt("coins", totalAmount);

            Coins = PlayerPrefs.GetInt("coins");
            coinsText.text = Coins.ToString();
            PlayerPrefs.SetInt(tempPowerPref, PlayerPrefs.GetInt(tempPowerPref) + 1);
            // Below the cap, loads the price of the next level; at 3, hides the purchase panel.
            if (PlayerPrefs.GetInt(tempPowerPref) < 3)
            {               
                checkPowerDetails();
            }
            else
            {
                powerStufHolder.SetActive(false);
            }
            checkFillPower();
        }
       
    }
    //---checkfillamout
    void checkFillPower()
    {
        string amour = "ARMOUR" + (presentTank + 1);
        checkfillpowers(amour,armourInitValue[presentTank], amourFillAmout);
        string attac = "ATTACK" + (presentTank + 1);
        checkfillpowers(attac, attackInitValue[presentTank], attackFillAmount);
        string speed = "SPEED" + (presentTank + 1);
        checkfillpowers(speed,speedInitValue[presentTank], speedFillAmout);
        string firespeed = "FIRE SPEED" + (presentTank + 1);
        checkfillpowers(firespeed, fireSpeedInitValue[presentTank], fireSpeedFillAmout);

    }
    /// <summary>
    /// Maps a level from 0 to 3 onto the bar in equal steps: level 0 shows prefInit, and each level
    /// adds a third of the gap up to 1. With prefInit 0.4 the step is 0.2, giving 0.6, 0.8 and 1.0
    /// for levels 1 to 3.
    /// </summary>
    void checkfillpowers(string prefToCheck, float prefInit, Image FILLIMAGE)
    {
       Debug.Log(prefToCheck + "..."+PlayerPrefs.GetInt(prefToCheck)+".."+prefInit);
        if (PlayerPrefs.GetInt(prefToCheck)==0)
        {
            FILLIMAGE.fillAmount = prefInit;
            Debug.Log(prefToCheck + "..." + PlayerPrefs.GetInt(prefToCheck) + ".." + prefInit);

        }
        else
        {
            float diff = (1 - prefInit) / 3;
            FILLIMAGE.fillAmount = prefInit + PlayerPrefs.GetInt(prefToCheck) * diff;
            Debug.Log(prefToCheck+"..."+ PlayerPrefs.GetInt(prefToCheck)+ ".." + (prefInit + PlayerPrefs.GetInt(prefToCheck) * diff));
        }

      

    }

    /// <summary>
    /// Called once from Start. It shows the saved tank, loads the coin and gem balances into both
    /// their display and running fields, applies the saved volume, and opens the main panel with
    /// its camera.
    /// </summary>
    void LoadMainMenu()
    {
        //TanksinHanger
        ShowTanks();
        //updating Texts
        Coins =PlayerPrefs.GetInt("coins");
        coinsText.text = Coins.ToString();
        totalAmount = PlayerPrefs.GetInt("coins");

        Gems = PlayerPrefs.GetInt("gems");
        gemsText.text = Gems.ToString();
        totalGems = PlayerPrefs.GetInt("gems");

        armourRefillTank1[i].GetComponent<Image>();

        // Runs after ShowTanks, so at launch entries 0 and 2 end up shown and entry 1 hidden
        // whichever tank is selected. Entries 3 to 5 keep what ShowTanks set.
        tanksUnlocking[0].SetActive(true);
        tanksUnlocking[1].SetActive(false);
        tanksUnlocking[2].SetActive(true);
       
      
        // Falls back to volume (0.5) when controlVol has saved no level.
        Bg_Sound.volume = PlayerPrefs.GetFloat ("SliderVolumeLevel", volume);
       
        AllMainPOannels[0].SetActive (true);
        MainMenuCam.SetActive (true);
        ObjectsForHangerandMainMenu [0].SetActive (true);
        ObjectsForHangerandMainMenu [1].SetActive (false);


        if (PlayerPrefs.GetInt ("LockOpened") == 0) {
            PlayerPrefs.SetInt ("LockOpened", 1);
        }
		// Turns the one-based count into the zero-based index that openLocks compares against; 13
		// gives 12.
		lockopenedNo = PlayerPrefs.GetInt ("LockOpened") - 1;
        AudioSource ads = GetComponent<AudioSource>();
        tanksUnlocking[6].SetActive(false);
        tanksUnlocking[7].SetActive(false);
    }

    //main Menu methods
    public void AllPannelBtns(string p_btns)
    {
        if (p_btns == "levels")
        {
            // First-run tutorial: replaces step 0 with step 1 when the level list opens.
            if (PlayerPrefs.GetInt("hasTPDisplayed") == 0)
            {
                ObjsForMainTut[0].SetActive(false);
                ObjsForMainTut[1].SetActive(true);
                ArrowsForTut[0].SetActive(false);
                ArrowsForTut[1].SetActive(true);
            }
            // Hangar tutorial state 2 points at the level list with arrow 13 and object 19
            // instead.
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
          
            // Entry 6 on and 7 off when the list is opened from the main menu; the "missions" path
            // from the hangar sets the opposite pair.
            tanksUnlocking[6].SetActive(true);
            tanksUnlocking[7].SetActive(false);
           


            ObjectsForHangerandMainMenu[0].SetActive(false);
            // Redraws the lock state each time the list opens, using the lockopenedNo computed at
            // launch.
            openLocks();
         

        }
        if (p_btns == "missions")
        {
            AllMainPOannels[2].SetActive(false);
            AllMainPOannels[1].SetActive(true);
            tanksUnlocking[6].SetActive(false);
            tanksUnlocking[7].SetActive(true);
            openLocks();
        }
        if(p_btns == "backToHanger")
        {
            // Hides every panel first, then shows only the hangar.
            foreach(var t in AllMainPOannels)
            {
                t.SetActive(false);
            }
            AllMainPOannels[1].SetActive(false);
            AllMainPOannels[0].SetActive(false);
            AllMainPOannels[2].SetActive(true);

        }
        if (p_btns == "backFromLevels")
        {
            foreach (var t in AllMainPOannels)
            {
                t.SetActive(false);
            }
            AllMainPOannels[1].SetActive(false);
            AllMainPOannels[0].SetActive(true);
            ObjectsForHangerandMainMenu[0].SetActive(true);
        }
        //Hanger related
        if (p_btns == "hanger")
        {
            // Starts the per-frame stat refresh in Update for as long as the hangar is open.
            active_updation = true;
            // Entering the hangar moves the hangar tutorial to state 2 unless it has already
            // reached 3, and then shows step 4.
            if (PlayerPrefs.GetInt("hasCPDisplayed") != 3)
            {
                PlayerPrefs.SetInt("hasCPDisplayed", 2);
            }
            if(PlayerPrefs.GetInt("hasCPDisplayed")==2)
            {
                ObjsForMainTut[3].SetActive(false);
                ArrowsForTut[3].SetActive(false);
                
                ObjsForMainTut[4].SetActive(true);
                ArrowsForTut[4].SetActive(true);
            }
            foreach (var t in AllMainPOannels)
            {
                t.SetActive(false);
            }
            AllMainPOannels[2].SetActive(true);
            MainMenuCam.SetActive(false);
			ObjectsForHangerandMainMenu [0].SetActive (false);
			ObjectsForHangerandMainMenu [1].SetActive (true);
          

        }
        if (p_btns == "backFromHanger")
        {
            // Stops the per-frame refresh and, if the tutorial is in progress, points back to the
            // first main-menu step.
            active_updation = false;
            if(PlayerPrefs.GetInt("hasCPDisplayed")==2)
            {
                 ObjsForMainTut[16].SetActive(false);
                ArrowsForTut[12].SetActive(false);
                ObjsForMainTut[0].SetActive(true);
                ArrowsForTut[0].SetActive(true);

            }
            AllMainPOannels[0].SetActive(true);
            AllMainPOannels[2].SetActive(false);
            ObjectsForHangerandMainMenu[0].SetActive(true);
            ObjectsForHangerandMainMenu[1].SetActive(false);
            MainMenuCam.SetActive(true);
            // Closes any open upgrade popups so they are not still active on the next hangar
            // visit.
            foreach (var t in Upgrade_Items)
            {
                t.SetActive(false);
            }

        }
        if (p_btns == "shop")
        {
            AllMainPOannels[6].SetActive(true);
        }

        if (p_btns == "backFromShop")
        {
            AllMainPOannels[6].SetActive(false);
        }
            if (p_btns=="settings")
        {
            AllMainPOannels[3].SetActive(true);
        }
        if (p_btns == "quitSoundPannel")
        {
            AllMainPOannels[3].SetActive(false);
        }

        if (p_btns == "exit")
        {
            AllMainPOannels[5].SetActive(true);
        }
        // Application.Quit ends a player build; it has no effect in the Editor.
        if (p_btns == "yes")
        {
            Application.Quit();
        }
        if (p_btns == "no")
        {
            AllMainPOannels[5].SetActive(false);
        }
			
    }
 

    /// <summary>
    /// Takes a one-based level number: level 3 shows alllevelDetail[2] and the label "Level3". The
    /// number is also saved under LevelNo before play() loads the scene.
    /// </summary>
    public void levelLoad(int levelno)
    {
        // During the first-run tutorial the detail buttons stay hidden, and DelayTut moves the
        // arrows forward after two seconds.
        if(PlayerPrefs.GetInt("hasTPDisplayed")==0)
        {
            objs_ActiveForTut[0].SetActive(false);
            objs_ActiveForTut[1].SetActive(false);
            Invoke("DelayTut",2f);
         
        }else
        {
            objs_ActiveForTut[0].SetActive(true);
            objs_ActiveForTut[1].SetActive(true);
        }
        LevelPlayed = levelno;
        // Hides any detail panel opened earlier so that only one is visible.
        hideLvlDetail();
        PlayerPrefs.SetInt("LevelNo", LevelPlayed);
        levelNoTxt.text = "Level" + levelno.ToString();
        alllevelDetail[levelno - 1].SetActive(true);
        // Restarts the panel's tween so it plays every time the panel opens, not only the first
        // time.
        alllevelDetail[levelno - 1].GetComponent<DOTweenAnimation>().DORestart(false);


    }

    /// <summary>
    /// Invoked by name from levelLoad, so renaming it breaks the Invoke string.
    /// </summary>
    void DelayTut()
    {
        ArrowsForTut[1].SetActive(false);
        ArrowsForTut[2].SetActive(true);
        ObjsForMainTut[1].SetActive(false);
        ObjsForMainTut[2].SetActive(true);
    }
    void hideLvlDetail()
    {
        foreach(var l in alllevelDetail)
        {
            l.SetActive(false);
        }
    }
    /// <summary>
    /// Marks the first-level tutorial as done, closes the hangar tutorial if it is at state 2, then
    /// loads the "Levels" scene. SceneManager.LoadScene completes on a later frame, so the panel
    /// and flag updates after it still run in this scene.
    /// </summary>
    public void play()
    {
        ObjsForMainTut[2].SetActive(false);
        ArrowsForTut[2].SetActive(false);
        PlayerPrefs.SetInt("hasTPDisplayed", 1);

        if(PlayerPrefs.GetInt("hasCPDisplayed")==2)
        {
            ArrowsForTut[13].SetActive(false);
            PlayerPrefs.SetInt("hasCPDisplayed", 3);
        }
        // Reached right after the step above moves state 2 to 3, so the same press re-enables
        // scrolling.
        if (PlayerPrefs.GetInt("hasCPDisplayed") == 3)
        {
            objs_deactiveForTut[0].GetComponent<ScrollRect>().enabled = true;
           

        }
        PlayerPrefs.SetInt("LevelNo", LevelPlayed);
        SceneManager.LoadScene("Levels");
        AllMainPOannels[4].SetActive(true);

        // Ends the level-button animations started in Start and LoadTutorial, moving each flag to
        // 3 so they stay off.
        if (PlayerPrefs.GetInt("popUpbtn") == 2)
        {      
       
            allLevelImg[0].GetComponent<Animation>().enabled = false;
            PlayerPrefs.SetInt("popUpbtn", 3);
        }

        if (PlayerPrefs.GetInt("popUpbtnl2") == 2)
        {
     
       
            allLevelImg[1].GetComponent<Animation>().enabled = false;
            PlayerPrefs.SetInt("popUpbtnl2", 3);
        }


    }
    //openLOcks
    void openLocks()
    {
        for (int i = 0; i <= locks.Length - 1; i++) {
            if (i < lockopenedNo)
            {
                allLevelImg[i].GetComponent<Image>().color = new Color32(2, 40, 45, 255);
                locks[i].SetActive(false);
            }
            else if (i == lockopenedNo)
            {
                allLevelImg[i].GetComponent<Image>().color = new Color32(2, 45, 2, 255);
                locks[i].SetActive(false);
            }
            else
            {
                allLevelImg[i].GetComponent<Image>().color = new Color32(34,34,34,255);
                locks[i].SetActive(true);
            }
        }


    }
    /// <summary>
    /// Slider callback that saves at once, so the value LoadMainMenu reads is on disk even if the
    /// app is closed abruptly.
    /// </summary>
    public void controlVol()
    {
        Bg_Sound.volume = slideVolume.value;
        PlayerPrefs.SetFloat ("SliderVolumeLevel", Bg_Sound.volume);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// Switches every per-tank object to presentTank: offTankStuff hides them all, then this tank's
    /// hangar model, menu model and upgrade panel are shown. It saves both the one-based tankToPlay
    /// and the zero-based presentTankPlayed that Start restores.
    /// </summary>
    public void ShowTanks()//SELEct in the Load Methid Itself
    {
       checkFillPower();
        offTankStuff();
        TanksInHanger[presentTank].SetActive(true);
        upgarde_Pannels[presentTank].SetActive(true);
        TanksInMainMenu[presentTank].SetActive(true);
        PlayerPrefs.SetInt("tankToPlay",presentTank + 1);
        PlayerPrefs.SetInt("presentTankPlayed", presentTank);
        upgarde_Pannels[presentTank].SetActive(true);
        // The default markers are entries presentTank and presentTank + 2, which for tank 0 gives
        // 0 and 2. Tanks 1 and 2 then add either their locked pair or the unlocked pair 0 and 2,
        // chosen by their buy_neverActive flag.
        tanksUnlocking[presentTank].SetActive(true);
        tanksUnlocking[presentTank + 2].SetActive(true);
        // The upgrade-to-unlock hint is hidden on every switch; UnlockTanks also hides it after a
        // purchase.
        upgradeToUnlocktext.SetActive(false);


        if (presentTank == 1)
        {
            if (PlayerPrefs.GetInt("buy_neverActiveT2") != 1) {
                tanksUnlocking[1].SetActive(true);
                tanksUnlocking[3].SetActive(true);

            }
            if (PlayerPrefs.GetInt("buy_neverActiveT2") == 1) {
                tanksUnlocking[0].SetActive(true);
                tanksUnlocking[2].SetActive(true);

            }
        }
        if (presentTank == 2) {
            if (PlayerPrefs.GetInt("buy_neverActiveT3") != 1) {
                
                tanksUnlocking[5].SetActive(true);
                tanksUnlocking[3].SetActive(true);

            }
            if (PlayerPrefs.GetInt("buy_neverActiveT3") == 1) {
                tanksUnlocking[0].SetActive(true);
                tanksUnlocking[2].SetActive(true);

            }
        }
    }
    /// <summary>
    /// upgarde_Pannels is indexed by the same loop, so it needs at least as many entries as
    /// TanksInHanger.
    /// </summary>
    void offTankStuff()
    {
        for (int i=0; i<TanksInHanger.Length;i++)
        {
            TanksInHanger[i].SetActive(false);
            upgarde_Pannels[i].SetActive(false);
        }
        foreach (var t in TanksInMainMenu)
        {
            t.SetActive(false);
        }
        foreach (var i in tanksUnlocking) {
            i.SetActive(false);
        }

    }
    /// <summary>
    /// Wraps from the last tank back to 0; with three tanks, 2 goes to 0. Upgrade popups are closed
    /// so that none of the previous tank's stay open.
    /// </summary>
    public void nextTank()
    {
        presentTank++;
        if (presentTank == TanksInHanger.Length)
        {
            presentTank = 0;
        }
        ShowTanks();
        foreach (var t in Upgrade_Items)
        {
            t.SetActive(false);
        }
    }
    /// <summary>
    /// Going back from 0 first jumps to Length, so the decrement lands on the last tank; with three
    /// tanks, 0 becomes 2.
    /// </summary>
    public void prevTank()
    {
        if(presentTank==0) {
            presentTank = TanksInHanger.Length;
        }
        presentTank--;
        foreach (var t in Upgrade_Items)
        {
            t.SetActive(false);
        }
        ShowTanks();
    }
    /// <summary>
    /// Restores scroll access once enableScroll is 1, then scrolls the level list according to the
    /// saved Levelcompleted count. Values 1 to 9 map to fixed positions, for example 6 to 0.2,
    /// where 0 is the left edge; any other value leaves the position unchanged.
    /// </summary>
    void CheckLevelComp_Scrollval()
    {
        if(PlayerPrefs.GetInt("enableScroll")==1)
        {
            objs_deactiveForTut[0].GetComponent<ScrollRect>().enabled = true;
            objs_deactiveForTut[3].GetComponent<Button>().interactable = true;
            objs_deactiveForTut[4].SetActive(true);
            objs_deactiveForTut[5].SetActive(true);

        }
        if(PlayerPrefs.GetInt("Levelcompleted")==1)
        {
            scrollbar.horizontalNormalizedPosition = 0;
        }
        if (PlayerPrefs.GetInt("Levelcompleted") == 2)
        {
            scrollbar.horizontalNormalizedPosition = 0;
           
        }
        if (PlayerPrefs.GetInt("Levelcompleted") == 3)
        {
            scrollbar.horizontalNormalizedPosition = .06f;
        }
        if (PlayerPrefs.GetInt("Levelcompleted") == 4)
        {
            scrollbar.horizontalNormalizedPosition = .08f;
        }
        if (PlayerPrefs.GetInt("Levelcompleted") == 5)
        {
            scrollbar.horizontalNormalizedPosition = .09f;
        }
        if (PlayerPrefs.GetInt("Levelcompleted") == 6)
        {
            scrollbar.horizontalNormalizedPosition = .2f;
        }
        if (PlayerPrefs.GetInt("Levelcompleted") == 7)
        {
            scrollbar.horizontalNormalizedPosition = .3f;
        }
        if (PlayerPrefs.GetInt("Levelcompleted") == 8)
        {
            scrollbar.horizontalNormalizedPosition = .4f;
        }
        if (PlayerPrefs.GetInt("Levelcompleted") == 9)
        {
            scrollbar.horizontalNormalizedPosition = .6f;
        }
        
    }
    /// <summary>
    /// Normalises each unlock flag: any saved value other than 1 is rewritten as 0, and the
    /// matching bool is then set from it. A stored 5 therefore becomes 0 and false.
    /// </summary>
    void CheckUnlockTanks_Cond()
    {
        if (PlayerPrefs.GetInt("is_T2Unlock") != 1) {
            PlayerPrefs.SetInt("is_T2Unlock", 0);
        }
        if (PlayerPrefs.GetInt("is_T3Unlock") != 1) {
            PlayerPrefs.SetInt("is_T3Unlock", 0);
        }
        if (PlayerPrefs.GetInt("is_T2Unlock") == 0) {
            is_tank2unlock = false;
        }
        if (PlayerPrefs.GetInt("is_T3Unlock") == 0) {
            is_tank3unlock = false;
        }
        if (PlayerPrefs.GetInt("is_T2Unlock") == 1) {
            is_tank2unlock = true;

        }
        if (PlayerPrefs.GetInt("is_T3Unlock") == 1) {
            is_tank3unlock = true;

        }
    }
    public void AllUpgrades(string key)
    {
      
    }
    /// <summary>
    /// Per-frame refresh of tank 1's stat rows from the keys "Armour", "Attack", "Speed" and
    /// "FireSpeed", each holding a step from 0 to 3. Steps 0 to 2 show the matching button out of
    /// that stat's three, and step 3 hides them along with the stat's Upgrade_Items entry and plus
    /// button and fills the bar. These keys differ from the upper-case, tank-numbered keys that
    /// buyPower writes; this class only reads them.
    /// </summary>
    void UpdtationForTank1()
    {
        if (PlayerPrefs.GetInt("Armour") == 0)
        {

            armourBuyBtnsTank1[0].SetActive(true);
            armourBuyBtnsTank1[1].SetActive(false);
            armourBuyBtnsTank1[2].SetActive(false);

        }
        // The fill values here are fixed per stat and step, not computed from the init arrays;
        // step 0 leaves the bar's fill unchanged.
        if (PlayerPrefs.GetInt("Armour") == 1)
        {
            armourBuyBtnsTank1[0].SetActive(false);
            armourBuyBtnsTank1[1].SetActive(true);
            armourBuyBtnsTank1[2].SetActive(false);
            armourRefillTank1[0].GetComponent<Image>().fillAmount = .4f;


        }
        if (PlayerPrefs.GetInt("Armour") == 2)
        {
            armourBuyBtnsTank1[0].SetActive(false);
            armourBuyBtnsTank1[1].SetActive(false);
            armourBuyBtnsTank1[2].SetActive(true);

            armourRefillTank1[0].GetComponent<Image>().fillAmount = .6f;

        }
        if (PlayerPrefs.GetInt("Armour") == 3)
        {
            armourBuyBtnsTank1[0].SetActive(false);
            armourBuyBtnsTank1[1].SetActive(false);
            armourBuyBtnsTank1[2].SetActive(false);
            Upgrade_Items[0].SetActive(false);
            PlusBtnsTank1[0].SetActive(false);
            armourRefillTank1[0].GetComponent<Image>().fillAmount = 1;

        }
        //attack
        if (PlayerPrefs.GetInt("Attack") == 0)
        {
            // Attack uses buttons 3 to 5 and bar 1, speed uses buttons 6 to 8 and bar 2, and fire
            // speed uses buttons 9 to 11 and bar 3.
            armourBuyBtnsTank1[3].SetActive(true);
            armourBuyBtnsTank1[4].SetActive(false);
            armourBuyBtnsTank1[5].SetActive(false);

        }
        if (PlayerPrefs.GetInt("Attack") == 1)
        {
            armourBuyBtnsTank1[3].SetActive(false);
            armourBuyBtnsTank1[4].SetActive(true);
            armourBuyBtnsTank1[5].SetActive(false);
            armourRefillTank1[1].GetComponent<Image>().fillAmount = .6f;


        }
        if (PlayerPrefs.GetInt("Attack") == 2)
        {
            armourBuyBtnsTank1[3].SetActive(false);
            armourBuyBtnsTank1[4].SetActive(false);
            armourBuyBtnsTank1[5].SetActive(true);

            armourRefillTank1[1].GetComponent<Image>().fillAmount = .8f;

        }
        if (PlayerPrefs.GetInt("Attack") == 3)
        {
            armourBuyBtnsTank1[3].SetActive(false);
            armourBuyBtnsTank1[4].SetActive(false);
            armourBuyBtnsTank1[5].SetActive(false);
            Upgrade_Items[1].SetActive(false);
            PlusBtnsTank1[1].SetActive(false);
            armourRefillTank1[1].GetComponent<Image>().fillAmount = 1;

        }
        //Speed
        if (PlayerPrefs.GetInt("Speed") == 0)
        {
            armourBuyBtnsTank1[6].SetActive(true);
            armourBuyBtnsTank1[7].SetActive(false);
            armourBuyBtnsTank1[8].SetActive(false);

        }
        if (PlayerPrefs.GetInt("Speed") == 1)
        {
            armourBuyBtnsTank1[6].SetActive(false);
            armourBuyBtnsTank1[7].SetActive(true);
            armourBuyBtnsTank1[8].SetActive(false);
            armourRefillTank1[2].GetComponent<Image>().fillAmount = .7f;


        }
        if (PlayerPrefs.GetInt("Speed") == 2)
        {
            armourBuyBtnsTank1[6].SetActive(false);
            armourBuyBtnsTank1[7].SetActive(false);
            armourBuyBtnsTank1[8].SetActive(true);

            armourRefillTank1[2].GetComponent<Image>().fillAmount = .85f;

        }
        if (PlayerPrefs.GetInt("Speed") == 3)
        {
            armourBuyBtnsTank1[6].SetActive(false);
            armourBuyBtnsTank1[7].SetActive(false);
            armourBuyBtnsTank1[8].SetActive(false);
            Upgrade_Items[2].SetActive(false);
            PlusBtnsTank1[2].SetActive(false);
            armourRefillTank1[2].GetComponent<Image>().fillAmount = 1;

        }

        //firespeed
        if (PlayerPrefs.GetInt("FireSpeed") == 0)
        {
            armourBuyBtnsTank1[9].SetActive(true);
            armourBuyBtnsTank1[10].SetActive(false);
            armourBuyBtnsTank1[11].SetActive(false);

        }
        if (PlayerPrefs.GetInt("FireSpeed") == 1)
        {
            armourBuyBtnsTank1[9].SetActive(false);
            armourBuyBtnsTank1[10].SetActive(true);
            armourBuyBtnsTank1[11].SetActive(false);
            armourRefillTank1[3].GetComponent<Image>().fillAmount = .4f;


        }
        if (PlayerPrefs.GetInt("FireSpeed") == 2)
        {
            armourBuyBtnsTank1[9].SetActive(false);
            armourBuyBtnsTank1[10].SetActive(false);
            armourBuyBtnsTank1[11].SetActive(true);

            armourRefillTank1[3].GetComponent<Image>().fillAmount = .6f;

        }
        if (PlayerPrefs.GetInt("FireSpeed") == 3)
        {
            armourBuyBtnsTank1[9].SetActive(false);
            armourBuyBtnsTank1[10].SetActive(false);
            armourBuyBtnsTank1[11].SetActive(false);
            Upgrade_Items[3].SetActive(false);
            PlusBtnsTank1[3].SetActive(false);
            armourRefillTank1[3].GetComponent<Image>().fillAmount = 1;

        }
    }
    /// <summary>
    /// Same layout for tank 2, with keys ending in 1 and steps 0, 4, 5 and 6: 4 and 5 show the
    /// second and third buttons, and 6 is the finished state using Upgrade_Items 4 to 7. Any other
    /// saved value, such as 1, matches no block and leaves that row as it was.
    /// </summary>
    void UpdtationForTank2()
    {
        if (PlayerPrefs.GetInt("Armour1") == 0)
        {

            armourBuyBtnsTank2[0].SetActive(true);
            armourBuyBtnsTank2[1].SetActive(false);
            armourBuyBtnsTank2[2].SetActive(false);

        }
        if (PlayerPrefs.GetInt("Armour1") == 4)
        {
            armourBuyBtnsTank2[0].SetActive(false);
            armourBuyBtnsTank2[1].SetActive(true);
            armourBuyBtnsTank2[2].SetActive(false);
            armourRefillTank2[0].GetComponent<Image>().fillAmount = .6f;


        }
        if (PlayerPrefs.GetInt("Armour1") == 5)
        {
            armourBuyBtnsTank2[0].SetActive(false);
            armourBuyBtnsTank2[1].SetActive(false);
            armourBuyBtnsTank2[2].SetActive(true);

            armourRefillTank2[0].GetComponent<Image>().fillAmount = .8f;

        }
        if (PlayerPrefs.GetInt("Armour1") == 6)
        {
            armourBuyBtnsTank2[0].SetActive(false);
            armourBuyBtnsTank2[1].SetActive(false);
            armourBuyBtnsTank2[2].SetActive(false);
            Upgrade_Items[4].SetActive(false);
            PlusBtnsTank2[0].SetActive(false);
            armourRefillTank2[0].GetComponent<Image>().fillAmount = 1;

        }
        //attack
        if (PlayerPrefs.GetInt("Attack1") == 0)
        {
            armourBuyBtnsTank2[3].SetActive(true);
            armourBuyBtnsTank2[4].SetActive(false);
            armourBuyBtnsTank2[5].SetActive(false);

        }
        if (PlayerPrefs.GetInt("Attack1") == 4)
        {
            armourBuyBtnsTank2[3].SetActive(false);
            armourBuyBtnsTank2[4].SetActive(true);
            armourBuyBtnsTank2[5].SetActive(false);
            armourRefillTank2[1].GetComponent<Image>().fillAmount = .6f;


        }
        if (PlayerPrefs.GetInt("Attack1") == 5)
        {
            armourBuyBtnsTank2[3].SetActive(false);
            armourBuyBtnsTank2[4].SetActive(false);
            armourBuyBtnsTank2[5].SetActive(true);

            armourRefillTank2[1].GetComponent<Image>().fillAmount = .8f;

        }
        if (PlayerPrefs.GetInt("Attack1") == 6)
        {
            armourBuyBtnsTank2[3].SetActive(false);
            armourBuyBtnsTank2[4].SetActive(false);
            armourBuyBtnsTank2[5].SetActive(false);
            Upgrade_Items[5].SetActive(false);
            PlusBtnsTank2[1].SetActive(false);
            armourRefillTank2[1].GetComponent<Image>().fillAmount = 1;

        }
        //Speed
        if (PlayerPrefs.GetInt("Speed1") == 0)
        {
            armourBuyBtnsTank2[6].SetActive(true);
            armourBuyBtnsTank2[7].SetActive(false);
            armourBuyBtnsTank2[8].SetActive(false);

        }
        if (PlayerPrefs.GetInt("Speed1") == 4)
        {
            armourBuyBtnsTank2[6].SetActive(false);
            armourBuyBtnsTank2[7].SetActive(true);
            armourBuyBtnsTank2[8].SetActive(false);
            armourRefillTank2[2].GetComponent<Image>().fillAmount = .75f;


        }
        if (PlayerPrefs.GetInt("Speed1") == 5)
        {
            armourBuyBtnsTank2[6].SetActive(false);
            armourBuyBtnsTank2[7].SetActive(false);
            armourBuyBtnsTank2[8].SetActive(true);

            armourRefillTank2[2].GetComponent<Image>().fillAmount = .85f;

        }
        if (PlayerPrefs.GetInt("Speed1") == 6)
        {
            armourBuyBtnsTank2[6].SetActive(false);
            armourBuyBtnsTank2[7].SetActive(false);
            armourBuyBtnsTank2[8].SetActive(false);
            Upgrade_Items[6].SetActive(false);
            PlusBtnsTank2[2].SetActive(false);
            armourRefillTank2[2].GetComponent<Image>().fillAmount = 1;

        }

        //firespeed
        if (PlayerPrefs.GetInt("FireSpeed1") == 0)
        {
            armourBuyBtnsTank2[9].SetActive(true);
            armourBuyBtnsTank2[10].SetActive(false);
            armourBuyBtnsTank2[11].SetActive(false);

        }
        if (PlayerPrefs.GetInt("FireSpeed1") == 4)
        {
            armourBuyBtnsTank2[9].SetActive(false);
            armourBuyBtnsTank2[10].SetActive(true);
            armourBuyBtnsTank2[11].SetActive(false);
            armourRefillTank2[3].GetComponent<Image>().fillAmount = .7f;


        }
        if (PlayerPrefs.GetInt("FireSpeed1") == 5)
        {
            armourBuyBtnsTank2[9].SetActive(false);
            armourBuyBtnsTank2[10].SetActive(false);
            armourBuyBtnsTank2[11].SetActive(true);

			armourRefillTank2[3].GetComponent<Image>().fillAmount = .84f;

        }
        if (PlayerPrefs.GetInt("FireSpeed1") == 6)
        {
            armourBuyBtnsTank2[9].SetActive(false);
            armourBuyBtnsTank2[10].SetActive(false);
            armourBuyBtnsTank2[11].SetActive(false);
            Upgrade_Items[7].SetActive(false);
            PlusBtnsTank2[3].SetActive(false);
            armourRefillTank2[3].GetComponent<Image>().fillAmount = 1;

        }

    }
    /// <summary>
    /// Tank 3 follows the same pattern, with keys ending in 2 and steps 0, 7, 8 and 9, using
    /// Upgrade_Items 8 to 11 for the finished state.
    /// </summary>
    void UpdtationForTank3()
    {
        if (PlayerPrefs.GetInt("Armour2") == 0)
        {

            armourBuyBtnsTank3[0].SetActive(true);
            armourBuyBtnsTank3[1].SetActive(false);
            armourBuyBtnsTank3[2].SetActive(false);

        }
        if (PlayerPrefs.GetInt("Armour2") == 7)
        {
            armourBuyBtnsTank3[0].SetActive(false);
            armourBuyBtnsTank3[1].SetActive(true);
            armourBuyBtnsTank3[2].SetActive(false);
            armourRefillTank3[0].GetComponent<Image>().fillAmount = .8f;


        }
        if (PlayerPrefs.GetInt("Armour2") == 8)
        {
            armourBuyBtnsTank3[0].SetActive(false);
            armourBuyBtnsTank3[1].SetActive(false);
            armourBuyBtnsTank3[2].SetActive(true);

            armourRefillTank3[0].GetComponent<Image>().fillAmount = .9f;

        }
        if (PlayerPrefs.GetInt("Armour2") == 9)
        {
            armourBuyBtnsTank3[0].SetActive(false);
            armourBuyBtnsTank3[1].SetActive(false);
            armourBuyBtnsTank3[2].SetActive(false);
            Upgrade_Items[8].SetActive(false);
            PlusBtnsTank3[0].SetActive(false);
            armourRefillTank3[0].GetComponent<Image>().fillAmount = 1;

        }
        //attack
        if (PlayerPrefs.GetInt("Attack2") == 0)
        {
            armourBuyBtnsTank3[3].SetActive(true);
            armourBuyBtnsTank3[4].SetActive(false);
            armourBuyBtnsTank3[5].SetActive(false);

        }
        if (PlayerPrefs.GetInt("Attack2") == 7)
        {
            armourBuyBtnsTank3[3].SetActive(false);
            armourBuyBtnsTank3[4].SetActive(true);
            armourBuyBtnsTank3[5].SetActive(false);
            armourRefillTank3[1].GetComponent<Image>().fillAmount = .75f;


        }
        if (PlayerPrefs.GetInt("Attack2") == 8)
        {
            armourBuyBtnsTank3[3].SetActive(false);
            armourBuyBtnsTank3[4].SetActive(false);
            armourBuyBtnsTank3[5].SetActive(true);

            armourRefillTank3[1].GetComponent<Image>().fillAmount = .84f;

        }
        if (PlayerPrefs.GetInt("Attack2") == 9)
        {
            armourBuyBtnsTank3[3].SetActive(false);
            armourBuyBtnsTank3[4].SetActive(false);
            armourBuyBtnsTank3[5].SetActive(false);
            Upgrade_Items[9].SetActive(false);
            PlusBtnsTank3[1].SetActive(false);
            armourRefillTank3[1].GetComponent<Image>().fillAmount = 1;

        }
        //Speed
        if (PlayerPrefs.GetInt("Speed2") == 0)
        {
            armourBuyBtnsTank3[6].SetActive(true);
            armourBuyBtnsTank3[7].SetActive(false);
            armourBuyBtnsTank3[8].SetActive(false);

        }
        if (PlayerPrefs.GetInt("Speed2") == 7)
        {
            armourBuyBtnsTank3[6].SetActive(false);
            armourBuyBtnsTank3[7].SetActive(true);
            armourBuyBtnsTank3[8].SetActive(false);
            armourRefillTank3[2].GetComponent<Image>().fillAmount = .65f;


        }
        if (PlayerPrefs.GetInt("Speed2") == 8)
        {
            armourBuyBtnsTank3[6].SetActive(false);
            armourBuyBtnsTank3[7].SetActive(false);
            armourBuyBtnsTank3[8].SetActive(true);

            armourRefillTank3[2].GetComponent<Image>().fillAmount = .75f;

        }
        if (PlayerPrefs.GetInt("Speed2") == 9)
        {
            armourBuyBtnsTank3[6].SetActive(false);
            armourBuyBtnsTank3[7].SetActive(false);
            armourBuyBtnsTank3[8].SetActive(false);
            Upgrade_Items[10].SetActive(false);
            PlusBtnsTank3[2].SetActive(false);
            armourRefillTank3[2].GetComponent<Image>().fillAmount = 1;

        }

        //firespeed
        if (PlayerPrefs.GetInt("FireSpeed2") == 0)
        {
            armourBuyBtnsTank3[9].SetActive(true);
            armourBuyBtnsTank3[10].SetActive(false);
            armourBuyBtnsTank3[11].SetActive(false);

        }
        if (PlayerPrefs.GetInt("FireSpeed2") == 7)
        {
            armourBuyBtnsTank3[9].SetActive(false);
            armourBuyBtnsTank3[10].SetActive(true);
            armourBuyBtnsTank3[11].SetActive(false);
            armourRefillTank3[3].GetComponent<Image>().fillAmount = .7f;


        }
        if (PlayerPrefs.GetInt("FireSpeed2") == 8)
        {
            armourBuyBtnsTank3[9].SetActive(false);
            armourBuyBtnsTank3[10].SetActive(false);
            armourBuyBtnsTank3[11].SetActive(true);

            armourRefillTank3[3].GetComponent<Image>().fillAmount = .85f;

        }
        if (PlayerPrefs.GetInt("FireSpeed2") == 9)
        {
            armourBuyBtnsTank3[9].SetActive(false);
            armourBuyBtnsTank3[10].SetActive(false);
            armourBuyBtnsTank3[11].SetActive(false);
            Upgrade_Items[11].SetActive(false);
            PlusBtnsTank3[3].SetActive(false);
            armourRefillTank3[3].GetComponent<Image>().fillAmount = 1;

        }

    }
}
