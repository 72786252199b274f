/*
 * Drives the tank selection screen. ShowTanks switches the hangar model, main-menu model, upgrade
 * panel and lock widgets to the tank index in presentTank, and saves that choice in PlayerPrefs.
 * UnlockTanks spends coins on a tank and saves two flags for it. buy_neverActiveTN is read by
 * ShowTanks and checkTankLockStuff to choose lock or unlocked widgets, and is_TNUnlock is turned
 * into the is_tankNunlock bools by CheckUnlockTanks_Cond. Most arrays are indexed by tank index 0
 * to 7, but tanksUnlocking holds an unlocked pair at 0 and 2 and one lock pair per purchasable
 * tank at higher indices. offTankStuff hides all of these objects at once.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MainManager : MonoBehaviour
{

    /// <summary>
    /// Each of the eight presentTank branches runs the same steps in the same order: show one
    /// main-menu model, save tankN and presentTankPlayed, show one upgrade panel, then pick lock or
    /// unlocked widgets from buy_neverActiveTN. Tank N in key names is index N-1, so index 0 uses
    /// tank1 and index 7 uses tank8. For presentTank outside 0 to 7, only the sound and the hangar
    /// loop run, and main-menu models and lock widgets keep their earlier state.
    /// </summary>
    public void ShowTanks()
    {

        // The hangar loop below compares against tempTank while the branches test presentTank;
        // copying first makes both name the same tank.
        tempTank = presentTank;
        // A volume slider at 0 mutes the click, because the sound plays only when slidval is above
        // zero.
        if(othersound.slidval > 0)
        {
            SoundMenager.Singlton.PlaySound(SoundGame.Button);
        }
        
        // Shows only the hangar model and upgrade panel at the matching index and hides the rest.
        // upgarde_Pannels is read with the same i, so it must be at least as long as TanksInHanger
        // or an IndexOutOfRangeException is thrown.
        for (int i = 0; i < TanksInHanger.Length; i++)
        {
            if (i == tempTank)
            {
                TanksInHanger[i].SetActive(true);
                upgarde_Pannels[i].SetActive(true);
            }
            else
            {
                TanksInHanger[i].SetActive(false);
                upgarde_Pannels[i].SetActive(false);

            }
        }
        // Index 0 has no purchase check and is treated as owned. It skips any lock pair and goes
        // straight to the unlocked widgets at tanksUnlocking 0 and 2 and fullyupgrade 0.
        if(presentTank ==0)
        {

           
            // Hiding every model and then showing one leaves exactly one main-menu model visible,
            // whatever an earlier call left on.
            foreach (GameObject Tank in TanksInMainMenu)
            {
                Tank.SetActive(false);
            }
            TanksInMainMenu[0].SetActive(true);
            // Each tankN key stores the number N itself, so index 0 writes tank1 = 1. The deletes
            // that follow remove the other seven keys, so at most one tankN key exists after any
            // branch.
            PlayerPrefs.SetInt("tank1", 1);
            PlayerPrefs.SetInt("presentTankPlayed", 0);
            // PlayerPrefs returns the value just written, so this read-back always passes and the
            // deletes always run.
            if (PlayerPrefs.GetInt("tank1") == 1)
            {
                PlayerPrefs.DeleteKey("tank2");
                PlayerPrefs.DeleteKey("tank3");
                PlayerPrefs.DeleteKey("tank4");
                PlayerPrefs.DeleteKey("tank5");
                PlayerPrefs.DeleteKey("tank6");
                PlayerPrefs.DeleteKey("tank7");
                PlayerPrefs.DeleteKey("tank8");
            }
            // Hiding all upgrade panels and showing one repeats the hangar loop's result here, and
            // is needed only if the arrays differ in length.
            foreach (GameObject upgrade in upgarde_Pannels)
            {
                upgrade.SetActive(false);
            }
            upgarde_Pannels[0].SetActive(true);
            // Every lock and unlock widget is hidden before the unlocked pair is shown, so lock
            // widgets left by a previously shown tank disappear.
            foreach(GameObject allTanks in tanksUnlocking)
            {
                allTanks.SetActive(false);
            }
            foreach(GameObject fullyUpgraded in fullyupgrade)
            {
                fullyUpgraded.SetActive(false);
            }
            fullyupgrade[0].SetActive(true);
            tanksUnlocking[0].SetActive(true);
            tanksUnlocking[2].SetActive(true);
            // This is hidden in every branch from 0 to 7.
            upgradeToUnlocktext.SetActive(false);
        }
        // Tanks 1 to 7 can be bought. A missing buy_neverActiveT2 key reads as 0, so a fresh save
        // shows the locked pair until UnlockTanks stores 1.
        if(presentTank ==1)
        {

          
            
            foreach (GameObject Tank in TanksInMainMenu)
            {
                Tank.SetActive(false);
            }
            TanksInMainMenu[1].SetActive(true);
            // Here presentTankPlayed is written outside the read-back check, while branches 2 to 7
            // write it inside; the check always passes, so the result is the same.
            PlayerPrefs.SetInt("presentTankPlayed", 1);

            PlayerPrefs.SetInt("tank2", 2);
            if (PlayerPrefs.GetInt("tank2") == 2)
            {

                PlayerPrefs.DeleteKey("tank1");
                PlayerPrefs.DeleteKey("tank3");
                PlayerPrefs.DeleteKey("tank4");
                PlayerPrefs.DeleteKey("tank5");
                PlayerPrefs.DeleteKey("tank6");
                PlayerPrefs.DeleteKey("tank7");
                PlayerPrefs.DeleteKey("tank8");
            }
            foreach (GameObject upgrade in upgarde_Pannels)
            {
                upgrade.SetActive(false);
            }
            upgarde_Pannels[1].SetActive(true);
            foreach (GameObject fullyUpgraded in fullyupgrade)
            {
                fullyUpgraded.SetActive(false);
            }
            // The two flag tests are complementary, so exactly one runs. Not bought shows lock
            // pair 1 and 3, and bought shows unlocked pair 0 and 2.
            if (PlayerPrefs.GetInt("buy_neverActiveT2") != 1)
            {
                foreach (GameObject allTanks in tanksUnlocking)
                {
                    allTanks.SetActive(false);
                }
                tanksUnlocking[1].SetActive(true);
                tanksUnlocking[3].SetActive(true);
            }
            // A bought tank gets the same unlocked pair as tank 0, its own fullyupgrade entry, and
            // is_tank2unlock set to true without waiting for CheckUnlockTanks_Cond. The locked
            // path never sets the bool to false, so there it keeps whatever value it had.
            if (PlayerPrefs.GetInt("buy_neverActiveT2") == 1)
            {
                foreach(GameObject allTanks in tanksUnlocking)
                {
                    allTanks.SetActive(false);
                }
                tanksUnlocking[0].SetActive(true);
                tanksUnlocking[2].SetActive(true);
                upgradeToUnlocktext.SetActive(false);
                fullyupgrade[1].SetActive(true);
                is_tank2unlock = true;
                
            }
            // Hidden after either outcome, so upgradeToUnlocktext is not visible after this
            // branch, whichever flag path ran.
            upgradeToUnlocktext.SetActive(false);
        }
        // Index 2 uses lock pair 5 and 4 and the flag buy_neverActiveT3.
        if(presentTank ==2)
        {

            
            foreach (GameObject Tank in TanksInMainMenu)
            {
                Tank.SetActive(false);
            }
            TanksInMainMenu[2].SetActive(true);
            // From this branch on, presentTankPlayed is written inside the read-back check; it
            // still always runs.
            PlayerPrefs.SetInt("tank3", 3);
            if (PlayerPrefs.GetInt("tank3") == 3)
            {
                PlayerPrefs.SetInt("presentTankPlayed", 2);
                PlayerPrefs.DeleteKey("tank1");
                PlayerPrefs.DeleteKey("tank2");
                PlayerPrefs.DeleteKey("tank4");
                PlayerPrefs.DeleteKey("tank5");
                PlayerPrefs.DeleteKey("tank6");
                PlayerPrefs.DeleteKey("tank7");
                PlayerPrefs.DeleteKey("tank8");
            }
            foreach (GameObject upgrade in upgarde_Pannels)
            {
                upgrade.SetActive(false);
            }
            upgarde_Pannels[2].SetActive(true);
            foreach (GameObject fullyUpgraded in fullyupgrade)
            {
                fullyUpgraded.SetActive(false);
            }
            // No purchase yet: only lock pair 4 and 5 stay visible.
            if (PlayerPrefs.GetInt("buy_neverActiveT3") != 1)
            {
                foreach(GameObject allTanks in tanksUnlocking)
                {
                    allTanks.SetActive(false);
                }
                tanksUnlocking[5].SetActive(true);
                tanksUnlocking[4].SetActive(true);
            }
            // Bought: unlocked pair 0 and 2, fullyupgrade 2, and is_tank3unlock set to true.
            if (PlayerPrefs.GetInt("buy_neverActiveT3") == 1)
            {
                foreach(GameObject allTanks in tanksUnlocking)
                {
                    allTanks.SetActive(false);
                }
                tanksUnlocking[0].SetActive(true);
                tanksUnlocking[2].SetActive(true);
                upgradeToUnlocktext.SetActive(false);
                fullyupgrade[2].SetActive(true);
                is_tank3unlock = true;

            }
            upgradeToUnlocktext.SetActive(false);


        }
        // From index 3 on, tank k uses lock pair tanksUnlocking[k+5] and [k+10]; for example k = 3
        // gives 8 and 13. Index 7 reaches 17, so tanksUnlocking needs at least 18 entries.
        if(presentTank ==3)
        {
            
            foreach (GameObject Tank in TanksInMainMenu)
            {
                Tank.SetActive(false);
            }
            TanksInMainMenu[3].SetActive(true);
            PlayerPrefs.SetInt("tank4", 4);
            if (PlayerPrefs.GetInt("tank4") == 4)
            {
                PlayerPrefs.SetInt("presentTankPlayed", 3);
                PlayerPrefs.DeleteKey("tank1");
                PlayerPrefs.DeleteKey("tank2");
                PlayerPrefs.DeleteKey("tank3");
                PlayerPrefs.DeleteKey("tank5");
                PlayerPrefs.DeleteKey("tank6");
                PlayerPrefs.DeleteKey("tank7");
                PlayerPrefs.DeleteKey("tank8");
            }
            foreach (GameObject upgrade in upgarde_Pannels)
            {
                upgrade.SetActive(false);
            }
            upgarde_Pannels[3].SetActive(true);
            foreach (GameObject fullyUpgraded in fullyupgrade)
            {
                fullyUpgraded.SetActive(false);
            }
            // Not bought: lock pair 8 and 13.
            if (PlayerPrefs.GetInt("buy_neverActiveT4") != 1)
            {
                foreach(GameObject allTanks in tanksUnlocking)
                {
                    allTanks.SetActive(false);
                }
                tanksUnlocking[8].SetActive(true);
                tanksUnlocking[13].SetActive(true);
            }
            // Bought: unlocked pair 0 and 2, fullyupgrade 3 and is_tank4unlock set to true.
            if (PlayerPrefs.GetInt("buy_neverActiveT4") == 1)
            {
                foreach(GameObject allTanks in tanksUnlocking)
                {
                    allTanks.SetActive(false);
                }
                tanksUnlocking[0].SetActive(true);
                tanksUnlocking[2].SetActive(true);
                upgradeToUnlocktext.SetActive(false);
                fullyupgrade[3].SetActive(true);
                is_tank4unlock = true;

            }
            upgradeToUnlocktext.SetActive(false);


        }
        // Index 4 uses lock pair 9 and 14 (4+5 and 4+10) and the flag buy_neverActiveT5.
        if(presentTank ==4)
        {
            
            foreach (GameObject Tank in TanksInMainMenu)
            {
                Tank.SetActive(false);
            }
            TanksInMainMenu[4].SetActive(true);
            PlayerPrefs.SetInt("tank5", 5);
            if (PlayerPrefs.GetInt("tank5") == 5)
            {
                PlayerPrefs.SetInt("presentTankPlayed", 4);
                PlayerPrefs.DeleteKey("tank1");
                PlayerPrefs.DeleteKey("tank2");
                PlayerPrefs.DeleteKey("tank3");
                PlayerPrefs.DeleteKey("tank4");
                PlayerPrefs.DeleteKey("tank6");
                PlayerPrefs.DeleteKey("tank7");
                PlayerPrefs.DeleteKey("tank8");
            }
            foreach (GameObject upgrade in upgarde_Pannels)
            {
                upgrade.SetActive(false);
            }
            upgarde_Pannels[4].SetActive(true);
            foreach (GameObject fullyUpgraded in fullyupgrade)
            {
                fullyUpgraded.SetActive(false);
            }
            // Not bought: lock pair 9 and 14.
            if (PlayerPrefs.GetInt("buy_neverActiveT5") != 1)
            {
                foreach(GameObject allTanks in tanksUnlocking)
                {
                    allTanks.SetActive(false);
                }
                tanksUnlocking[9].SetActive(true);
                tanksUnlocking[14].SetActive(true);
            }
            // Bought: unlocked pair 0 and 2, fullyupgrade 4 and is_tank5unlock set to true.
            if (PlayerPrefs.GetInt("buy_neverActiveT5") == 1)
            {
                foreach(GameObject allTanks in tanksUnlocking)
                {
                    allTanks.SetActive(false);
                }
                tanksUnlocking[0].SetActive(true);
                tanksUnlocking[2].SetActive(true);
                upgradeToUnlocktext.SetActive(false);
                fullyupgrade[4].SetActive(true);
                is_tank5unlock = true;
            }
            upgradeToUnlocktext.SetActive(false);


        }
         // Index 5 uses lock pair 10 and 15 and the flag buy_neverActiveT6.
         if(presentTank ==5)
        {
            
            foreach (GameObject Tank in TanksInMainMenu)
            {
                Tank.SetActive(false);
            }
            TanksInMainMenu[5].SetActive(true);
            PlayerPrefs.SetInt("tank6", 6);
            if (PlayerPrefs.GetInt("tank6") == 6)
            {
                PlayerPrefs.SetInt("presentTankPlayed", 5);
                PlayerPrefs.DeleteKey("tank1");
                PlayerPrefs.DeleteKey("tank2");
                PlayerPrefs.DeleteKey("tank3");
                PlayerPrefs.DeleteKey("tank4");
                PlayerPrefs.DeleteKey("tank5");
                PlayerPrefs.DeleteKey("tank7");
                PlayerPrefs.DeleteKey("tank8");
            }
            foreach (GameObject upgrade in upgarde_Pannels)
            {
                upgrade.SetActive(false);
            }
            upgarde_Pannels[5].SetActive(true);
            foreach (GameObject fullyUpgraded in fullyupgrade)
            {
                fullyUpgraded.SetActive(false);
            }
            // Not bought: lock pair 10 and 15.
            if (PlayerPrefs.GetInt("buy_neverActiveT6") != 1)
            {
                foreach(GameObject allTanks in tanksUnlocking)
                {
                    allTanks.SetActive(false);
                }
                tanksUnlocking[10].SetActive(true);
                tanksUnlocking[15].SetActive(true);
            }
            // Bought: unlocked pair 0 and 2, fullyupgrade 5 and is_tank6unlock set to true.
            if (PlayerPrefs.GetInt("buy_neverActiveT6") == 1)
            {
                foreach(GameObject allTanks in tanksUnlocking)
                {
                    allTanks.SetActive(false);
                }
                tanksUnlocking[0].SetActive(true);
                tanksUnlocking[2].SetActive(true);
                upgradeToUnlocktext.SetActive(false);
                fullyupgrade[5].SetActive(true);
                is_tank6unlock = true;
            }
            upgradeToUnlocktext.SetActive(false);


        }
        // Index 6 uses lock pair 11 and 16 and the flag buy_neverActiveT7.
        if(presentTank ==6)
        {
            
            foreach (GameObject Tank in TanksInMainMenu)
            {
                Tank.SetActive(false);
            }
            TanksInMainMenu[6].SetActive(true);
            PlayerPrefs.SetInt("tank7", 7);
            if (PlayerPrefs.GetInt("tank7") == 7)
            {
                PlayerPrefs.SetInt("presentTankPlayed", 6);
                PlayerPrefs.DeleteKey("tank1");
                PlayerPrefs.DeleteKey("tank2");
                PlayerPrefs.DeleteKey("tank3");
                PlayerPrefs.DeleteKey("tank4");
                PlayerPrefs.DeleteKey("tank5");
                PlayerPrefs.DeleteKey("tank6");
                PlayerPrefs.DeleteKey("tank8");
            }
            foreach (GameObject upgrade in upgarde_Pannels)
            {
                upgrade.SetActive(false);
            }
            upgarde_Pannels[6].SetActive(true);
            foreach (GameObject fullyUpgraded in fullyupgrade)
            {
                fullyUpgraded.SetActive(false);
            }
            // Not bought: lock pair 11 and 16.
            if (PlayerPrefs.GetInt("buy_neverActiveT7") != 1)
            {
                foreach(GameObject allTanks in tanksUnlocking)
                {
                    allTanks.SetActive(false);
                }
                tanksUnlocking[11].SetActive(true);
                tanksUnlocking[16].SetActive(true);
            }
            // Bought: unlocked pair 0 and 2, fullyupgrade 6 and is_tank7unlock set to true.
            if (PlayerPrefs.GetInt("buy_neverActiveT7") == 1)
            {
                foreach(GameObject allTanks in tanksUnlocking)
                {
                    allTanks.SetActive(false);
                }
                tanksUnlocking[0].SetActive(true);
                tanksUnlocking[2].SetActive(true);
                upgradeToUnlocktext.SetActive(false);
                fullyupgrade[6].SetActive(true);
                is_tank7unlock = true;
            }
            upgradeToUnlocktext.SetActive(false);


        }
        // Index 7 is the last branch, with lock pair 12 and 17 and the flag buy_neverActiveT8.
        if(presentTank ==7)
        {
           
            foreach (GameObject Tank in TanksInMainMenu)
            {
                Tank.SetActive(false);
            }
            TanksInMainMenu[7].SetActive(true);
            
            PlayerPrefs.SetInt("tank8", 8);
            if (PlayerPrefs.GetInt("tank8") == 8)
            {
                PlayerPrefs.SetInt("presentTankPlayed", 7);
                PlayerPrefs.DeleteKey("tank1");
                PlayerPrefs.DeleteKey("tank2");
                PlayerPrefs.DeleteKey("tank3");
                PlayerPrefs.DeleteKey("tank4");
                PlayerPrefs.DeleteKey("tank5");
                PlayerPrefs.DeleteKey("tank6");
                PlayerPrefs.DeleteKey("tank7");
            }
            foreach (GameObject upgrade in upgarde_Pannels)
            {
                upgrade.SetActive(false);
            }
            upgarde_Pannels[7].SetActive(true);
            foreach (GameObject fullyUpgraded in fullyupgrade)
            {
                fullyUpgraded.SetActive(false);
            }
            // Not bought: lock pair 12 and 17, the highest indices this method reads from
            // tanksUnlocking.
            if (PlayerPrefs.GetInt("buy_neverActiveT8") != 1)
            {
                foreach(GameObject allTanks in tanksUnlocking)
                {
                    allTanks.SetActive(false);
                }
                tanksUnlocking[12].SetActive(true);
                tanksUnlocking[17].SetActive(true);
            }
            // Bought: unlocked pair 0 and 2, fullyupgrade 7 and is_tank8unlock set to true.
            if (PlayerPrefs.GetInt("buy_neverActiveT8") == 1)
            {
                foreach(GameObject allTanks in tanksUnlocking)
                {
                    allTanks.SetActive(false);
                }
                tanksUnlocking[0].SetActive(true);
                tanksUnlocking[2].SetActive(true);
                upgradeToUnlocktext.SetActive(false);
                fullyupgrade[7].SetActive(true);
                is_tank8unlock = true;
            }
            upgradeToUnlocktext.SetActive(false);


        }
    }

    /// <summary>
    /// Loads the seven saved is_TNUnlock keys into the is_tank2unlock to is_tank8unlock bools in
    /// three passes. The first pass rewrites each key to 0 or 1, the second sets bools false for 0,
    /// and the third sets them true for 1. UnlockTanks is what writes these keys as 1.
    /// </summary>
    void CheckUnlockTanks_Cond()
    {
        // Any value other than 1 is saved as 0. A missing key reads as 0 and is now stored
        // explicitly; a stray 2 also becomes 0 and counts as locked.
        if(PlayerPrefs.GetInt("is_T2Unlock") != 1)
        {
            PlayerPrefs.SetInt("is_T2Unlock",0);
        }
        if(PlayerPrefs.GetInt("is_T3Unlock") != 1)
        {
            PlayerPrefs.SetInt("is_T3Unlock",0);
        }
        if(PlayerPrefs.GetInt("is_T4Unlock") != 1)
        {
            PlayerPrefs.SetInt("is_T4Unlock",0);
        }
        if(PlayerPrefs.GetInt("is_T5Unlock") != 1)
        {
            PlayerPrefs.SetInt("is_T5Unlock",0);
        }
        if(PlayerPrefs.GetInt("is_T6Unlock") != 1)
        {
            PlayerPrefs.SetInt("is_T6Unlock",0);
        }
        if(PlayerPrefs.GetInt("is_T7Unlock") != 1)
        {
            PlayerPrefs.SetInt("is_T7Unlock",0);
        }
        if(PlayerPrefs.GetInt("is_T8Unlock") != 1)
        {
            PlayerPrefs.SetInt("is_T8Unlock",0);
        }
       // After the first pass each key is 0 or 1, so every bool is set by this pass or the next,
       // never left at an old value.
       if( (PlayerPrefs.GetInt("is_T2Unlock") == 0))
       {
            is_tank2unlock = false;
       }
       if (PlayerPrefs.GetInt("is_T3Unlock") == 0)
       {
           is_tank3unlock = false;
       }
       if(PlayerPrefs.GetInt("is_T4Unlock") == 0)
       {
            is_tank4unlock = false;
       }
       if(PlayerPrefs.GetInt("is_T5Unlock") == 0)
       {
            is_tank5unlock = false;
       }
       if(PlayerPrefs.GetInt("is_T6Unlock") == 0)
       {
            is_tank6unlock = false;
       }
         if(PlayerPrefs.GetInt("is_T7Unlock") == 0)
       {
            is_tank7unlock = false;
       }
       if(PlayerPrefs.GetInt("is_T8Unlock") == 0)
       {
            is_tank8unlock = false;
       }
       // Keys saved as 1 mark a bought tank; this pass overrides nothing from the previous one,
       // since a key cannot be both 0 and 1.
       if(PlayerPrefs.GetInt("is_T2Unlock") == 1)
       {
            is_tank2unlock = true;
       }
       if(PlayerPrefs.GetInt("is_T3Unlock") == 1)
       {
            is_tank3unlock = true;
       }
       if(PlayerPrefs.GetInt("is_T4Unlock") == 1)
       {
            is_tank4unlock = true;
       }
       if(PlayerPrefs.GetInt("is_T5Unlock") == 1)
       {
            is_tank5unlock = true;
       }
       if(PlayerPrefs.GetInt("is_T6Unlock") == 1)
       {
            is_tank6unlock = true;
       }
       if(PlayerPrefs.GetInt("is_T7Unlock") == 1)
       {
            is_tank7unlock = true;
       }
       if(PlayerPrefs.GetInt("is_T8Unlock") == 1)
       {
            is_tank8unlock = true;
       }
    }
    /// <summary>
    /// Hides every hangar model with its same-index upgrade panel, every main-menu model and every
    /// lock and unlock widget. fullyupgrade entries and upgradeToUnlocktext keep their state. Like
    /// ShowTanks, it needs upgarde_Pannels at least as long as TanksInHanger.
    /// </summary>
    void offTankStuff()
    {
        for (int i = 0; i < TanksInHanger.Length; i++)
        {
            TanksInHanger[i].SetActive(false);
            upgarde_Pannels[i].SetActive(false);
        }
        foreach (GameObject Tank in TanksInMainMenu)
        {
            Tank.SetActive(false);
        }
        foreach(GameObject TanksLock in tanksUnlocking)
        {
            TanksLock.SetActive(false);
        }
    }
    /// <summary>
    /// Handles a purchase command: buyT2, buyT4, buyT5, buyT6 and buyT7 cost 3000, 6000, 8000,
    /// 10000 and 15000 coins, and any other string does nothing. Each branch charges, refreshes the
    /// coin label, swaps the lock widgets for the unlocked pair, then saves buy_neverActiveTN and
    /// is_TNUnlock as 1.
    /// </summary>
    public void UnlockTanks(string AllBuying)
    {
        if(AllBuying == "buyT2")
        {
            // The test is strictly greater and reads the saved coins key. A balance of exactly
            // 3000 is refused, while 3001 succeeds and leaves 1.
            if(PlayerPrefs.GetInt("coins") > 3000)
            {
                Debug.Log("buyTank2");
                // The price comes off totalAmount rather than the saved key, and the result
                // overwrites the key, so totalAmount must already hold the saved balance. Example:
                // both at 5000, the purchase leaves 2000 in totalAmount, the key, Coins and
                // coinsText.
                totalAmount = totalAmount - 3000;
                PlayerPrefs.SetInt("coins", totalAmount);
                Coins = PlayerPrefs.GetInt("coins");
                coinsText.text = Coins.ToString();
                // Hiding all widgets removes this tank's own lock pair before showing unlocked
                // pair 0 and 2, the same set ShowTanks shows for an owned tank.
                foreach (GameObject allTanks in tanksUnlocking)
                {
                    allTanks.SetActive(false);
                }
                tanksUnlocking[0].SetActive(true);
                tanksUnlocking[2].SetActive(true);
                // Both flags are saved so the tank stays bought on later runs: ShowTanks reads
                // buy_neverActiveT2, and CheckUnlockTanks_Cond reads is_T2Unlock.
                PlayerPrefs.SetInt("buy_neverActiveT2", 1);
                PlayerPrefs.SetInt("is_T2Unlock",1);
                // The read-back of the value just saved always passes, so the bool is set and the
                // text hidden on every successful purchase.
                if (PlayerPrefs.GetInt("is_T2Unlock") == 1)
                {
                    is_tank2unlock = true;
                    upgradeToUnlocktext.SetActive(false);
                }
                // The fullyupgrade index is the tank number minus one, the same index ShowTanks
                // shows for this tank when bought.
                fullyupgrade[1].SetActive(true);




            }
            // The click plays whether or not the purchase went through, as long as slidval is
            // above zero.
            if(othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
        // Index 3 at 6000 coins; a balance of 6000 is refused.
        if(AllBuying == "buyT4")
        {
            if(PlayerPrefs.GetInt("coins") > 6000)
            {
                totalAmount = totalAmount - 6000;
                PlayerPrefs.SetInt("coins", totalAmount);
                Coins = PlayerPrefs.GetInt("coins");
                coinsText.text = Coins.ToString();
                foreach (GameObject allTanks in tanksUnlocking)
                {
                    allTanks.SetActive(false);
                }
                tanksUnlocking[0].SetActive(true);
                tanksUnlocking[2].SetActive(true);
                // buy_neverActiveT4 here matches the flag ShowTanks checks for presentTank 3.
                PlayerPrefs.SetInt("buy_neverActiveT4", 1);
                PlayerPrefs.SetInt("is_T4Unlock",1);
                if (PlayerPrefs.GetInt("is_T4Unlock") == 1)
                {
                    is_tank4unlock = true;
                    upgradeToUnlocktext.SetActive(false);
                }
                fullyupgrade[3].SetActive(true);




            }
            if(othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }
          // Index 4 at 8000 coins, using the flags with suffix T5 and fullyupgrade 4.
          if(AllBuying == "buyT5")
        {
            if(PlayerPrefs.GetInt("coins") > 8000)
            {
                totalAmount = totalAmount - 8000;
                PlayerPrefs.SetInt("coins", totalAmount);
                Coins = PlayerPrefs.GetInt("coins");
                coinsText.text = Coins.ToString();
                foreach (GameObject allTanks in tanksUnlocking)
                {
                    allTanks.SetActive(false);
                }
                tanksUnlocking[0].SetActive(true);
                tanksUnlocking[2].SetActive(true);
                PlayerPrefs.SetInt("buy_neverActiveT5", 1);
                PlayerPrefs.SetInt("is_T5Unlock",1);
                if (PlayerPrefs.GetInt("is_T5Unlock") == 1)
                {
                    is_tank5unlock = true;
                    upgradeToUnlocktext.SetActive(false);
                }
                fullyupgrade[4].SetActive(true);



            }
            if(othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }

          // Index 5 at 10000 coins, using the flags with suffix T6 and fullyupgrade 5.
          if(AllBuying == "buyT6")
        {
            if(PlayerPrefs.GetInt("coins") > 10000)
            {
                totalAmount = totalAmount - 10000;
                PlayerPrefs.SetInt("coins", totalAmount);
                Coins = PlayerPrefs.GetInt("coins");
                coinsText.text = Coins.ToString();
                foreach (GameObject allTanks in tanksUnlocking)
                {
                    allTanks.SetActive(false);
                }
                tanksUnlocking[0].SetActive(true);
                tanksUnlocking[2].SetActive(true);
                PlayerPrefs.SetInt("buy_neverActiveT6", 1);
                PlayerPrefs.SetInt("is_T6Unlock",1);
                if (PlayerPrefs.GetInt("is_T6Unlock") == 1)
                {
                    is_tank6unlock = true;
                    upgradeToUnlocktext.SetActive(false);
                }
                fullyupgrade[5].SetActive(true);



            }
            if(othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }

        // Index 6 at 15000 coins, using the flags with suffix T7 and fullyupgrade 6.
        if(AllBuying == "buyT7")
        {
            if(PlayerPrefs.GetInt("coins") > 15000)
            {
                totalAmount = totalAmount - 15000;
                PlayerPrefs.SetInt("coins", totalAmount);
                Coins = PlayerPrefs.GetInt("coins");
                coinsText.text = Coins.ToString();
                foreach (GameObject allTanks in tanksUnlocking)
                {
                    allTanks.SetActive(false);
                }
                tanksUnlocking[0].SetActive(true);
                tanksUnlocking[2].SetActive(true);
                PlayerPrefs.SetInt("buy_neverActiveT7", 1);
                PlayerPrefs.SetInt("is_T7Unlock",1);
                if (PlayerPrefs.GetInt("is_T7Unlock") == 1)
                {
                    is_tank7unlock = true;
                    upgradeToUnlocktext.SetActive(false);
                }
                fullyupgrade[6].SetActive(true);




            }
            if(othersound.slidval > 0)
            {
                SoundMenager.Singlton.PlaySound(SoundGame.Button);
            }
        }

       

    }



    /// <summary>
    /// Refreshes only the lock widgets for presentTank 1 to 7; index 0 and other values change
    /// nothing. Unlike ShowTanks, it does not first hide all of tanksUnlocking, touch fullyupgrade
    /// or set the is_tankNunlock bools, so widgets of other tanks keep their current state.
    /// </summary>
    void checkTankLockStuff()
    {
        if(presentTank ==1)
        {
            // Not bought: this tank's lock pair is shown, and entries 0 and 2 are not changed
            // here.
            if(PlayerPrefs.GetInt("buy_neverActiveT2") !=1)
            {
                tanksUnlocking[1].SetActive(true);
                tanksUnlocking[3].SetActive(true);
            }
            // Bought: the lock pair is hidden and unlocked pair 0 and 2 shown. This test is the
            // complement of the one above, so only one of the two runs.
            if(PlayerPrefs.GetInt("buy_neverActiveT2") ==1)
            {
                tanksUnlocking[1].SetActive(false);
                tanksUnlocking[3].SetActive(false);
                tanksUnlocking[0].SetActive(true);
                tanksUnlocking[2].SetActive(true);
            }

        }

        // Index 2: lock pair 5 and 4, flag buy_neverActiveT3.
        if(presentTank ==2)
        {
            if(PlayerPrefs.GetInt("buy_neverActiveT3") !=1)
            {
                tanksUnlocking[5].SetActive(true);
                tanksUnlocking[4].SetActive(true);
            }
            if(PlayerPrefs.GetInt("buy_neverActiveT3") ==1)
            {
                 tanksUnlocking[5].SetActive(false);
                 tanksUnlocking[4].SetActive(false);
                 tanksUnlocking[0].SetActive(true);
                 tanksUnlocking[2].SetActive(true);
            }

        }
         // Index 3: lock pair 8 and 13, flag buy_neverActiveT4, the same pairs ShowTanks uses.
         if(presentTank ==3)
        {
            if(PlayerPrefs.GetInt("buy_neverActiveT4") !=1)
            {
                tanksUnlocking[8].SetActive(true);
                tanksUnlocking[13].SetActive(true);
            }
            if(PlayerPrefs.GetInt("buy_neverActiveT4") ==1)
            {
                 tanksUnlocking[8].SetActive(false);
                 tanksUnlocking[13].SetActive(false);
                 tanksUnlocking[0].SetActive(true);
                 tanksUnlocking[2].SetActive(true);
            }
        }
         // Index 4: lock pair 9 and 14, flag buy_neverActiveT5.
         if(presentTank ==4)
        {
            if(PlayerPrefs.GetInt("buy_neverActiveT5") !=1)
            {
                tanksUnlocking[9].SetActive(true);
                tanksUnlocking[14].SetActive(true);
            }
            if(PlayerPrefs.GetInt("buy_neverActiveT5") ==1)
            {
                 tanksUnlocking[9].SetActive(false);
                 tanksUnlocking[14].SetActive(false);
                 tanksUnlocking[0].SetActive(true);
                 tanksUnlocking[2].SetActive(true);
            }
        }
         // Index 5: lock pair 10 and 15, flag buy_neverActiveT6.
         if(presentTank ==5)
        {
            if(PlayerPrefs.GetInt("buy_neverActiveT6") !=1)
            {
                tanksUnlocking[10].SetActive(true);
                tanksUnlocking[15].SetActive(true);
            }
            if(PlayerPrefs.GetInt("buy_neverActiveT6") ==1)
            {
                 tanksUnlocking[10].SetActive(false);
                 tanksUnlocking[15].SetActive(false);
                 tanksUnlocking[0].SetActive(true);
                 tanksUnlocking[2].SetActive(true);
            }
        }
        // Index 6: lock pair 11 and 16, flag buy_neverActiveT7.
        if(presentTank ==6)
        {
            if(PlayerPrefs.GetInt("buy_neverActiveT7") !=1)
            {
                tanksUnlocking[11].SetActive(true);
                tanksUnlocking[16].SetActive(true);
            }
            if(PlayerPrefs.GetInt("buy_neverActiveT7") ==1)
            {
                 tanksUnlocking[11].SetActive(false);
                 tanksUnlocking[16].SetActive(false);
                 tanksUnlocking[0].SetActive(true);
                 tanksUnlocking[2].SetActive(true);
            }
        }
        // Index 7: lock pair 12 and 17, flag buy_neverActiveT8, so tanksUnlocking needs at least
        // 18 entries here too.
        if(presentTank ==7)
        {
            if(PlayerPrefs.GetInt("buy_neverActiveT8") !=1)
            {
                tanksUnlocking[12].SetActive(true);
                tanksUnlocking[17].SetActive(true);
            }
            if(PlayerPrefs.GetInt("buy_neverActiveT8") ==1)
            {
                 tanksUnlocking[12].SetActive(false);
                 tanksUnlocking[17].SetActive(false);
                 tanksUnlocking[0].SetActive(true);
                 tanksUnlocking[2].SetActive(true);
            }
        }
    }
}
