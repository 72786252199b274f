/*
 * Applies stored PlayerPrefs flags to game state. Tank unlock and full-upgrade flags switch shop
 * objects and write fixed stat values, while grant flags add coins, airstrikes or repairs to saved
 * totals. checkInApps runs every check in a fixed order, and each check does nothing unless its
 * flag reads 1, which an absent key never does because GetInt returns 0 for it. Coin grants add to
 * totalAmount, save it under "coins", read it back into Coins, refresh coinsText and then reset
 * their flag to 0. Airstrike and repair counts live in the static PowerGenerator fields and are
 * written back to PlayerPrefs after each change.
 */
using UnityEngine.Analytics;
using UnityEngine.UI;
using UnityEngine;

public partial class MainManager : MonoBehaviour
{
    public void SpecialOffer()
    {
        // Random.Range with int arguments excludes the upper bound, so RandomNumber is 0, 1 or 2,
        // and RandomSpecialOffers needs at least three entries.
        RandomNumber = Random.Range(0, 3);
        Shop_objs[3].SetActive(true);
        // Every offer is hidden first so only the chosen one stays visible, even if an earlier
        // call showed a different one.
        foreach (var item in RandomSpecialOffers)
            item.SetActive(false);
        RandomSpecialOffers[RandomNumber].SetActive(true);
        // The button sound plays only while the othersound slider value is above zero.
        if (othersound.slidval > 0)
            SoundMenager.Singlton.PlaySound(SoundGame.Button);
    }

   

    /// <summary>
    /// With buy_tank3 at 1, this shows tanksUnlocking entries 0 and 2, hides entry 5 and shows
    /// fullyupgrade[2]; the flag is left as it is, so repeated calls set the same state again.
    /// </summary>
    private void buyT3_inapp() {

        if (PlayerPrefs.GetInt("buy_tank3") == 1) {
            tanksUnlocking[0].SetActive(true);
            tanksUnlocking[2].SetActive(true);
            tanksUnlocking[5].SetActive(false);
            fullyupgrade[2].SetActive(true);
        }
    }

    /// <summary>
    /// Same pattern as buyT3_inapp for tank 8, hiding tanksUnlocking[12] and showing
    /// fullyupgrade[7].
    /// </summary>
    private void buyT8_inapp() {

        if (PlayerPrefs.GetInt("buy_tank8") == 1) {
            tanksUnlocking[0].SetActive(true);
            tanksUnlocking[2].SetActive(true);
            tanksUnlocking[12].SetActive(false);
            fullyupgrade[7].SetActive(true);
        }
    }

    /// <summary>
    /// Each upgrade check writes one value to a tank's four stat keys and fills its four bars; the
    /// key suffix is the tank number minus one (none for tank 1) and the value is three times the
    /// tank number, so tank 1 writes 3 and tank 5 writes 15 to Armour4, Attack4, Speed4 and
    /// FireSpeed4.
    /// </summary>
    private void Up_T1_inApp() {

        if (PlayerPrefs.GetInt("tank1_up_succeed") == 1) {
            // The fullyupgrade index is also the tank number minus one.
            fullyupgrade[0].SetActive(false);
            PlayerPrefs.SetInt("Armour", 3);
            PlayerPrefs.SetInt("Attack", 3);
            PlayerPrefs.SetInt("Speed", 3);
            PlayerPrefs.SetInt("FireSpeed", 3);
            // A fillAmount of 1.0 draws the Image fully filled; every RefillTank1 entry must carry
            // an Image component, or GetComponent returns null.
            RefillTank1[0].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank1[1].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank1[2].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank1[3].GetComponent<Image>().fillAmount = 1.0f;
        }
    }

    private void Up_T2_inApp() {

        // Unlike the other upgrade checks, tank 2 also needs buy_neverActiveT2 at 1, and if either
        // flag is 0 nothing changes.
        if (PlayerPrefs.GetInt("tank2_up_succeed") == 1 && PlayerPrefs.GetInt("buy_neverActiveT2") == 1) {
            fullyupgrade[1].SetActive(false);
            PlayerPrefs.SetInt("Armour1", 6);
            PlayerPrefs.SetInt("Attack1", 6);
            PlayerPrefs.SetInt("Speed1", 6);
            PlayerPrefs.SetInt("FireSpeed1", 6);
            RefillTank2[0].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank2[1].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank2[2].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank2[3].GetComponent<Image>().fillAmount = 1.0f;
        }
    }

    private void Up_T3_inApp() {

        // checkInApps runs this after buyT3_inapp, so hiding fullyupgrade[2] here wins over that
        // method showing it.
        if (PlayerPrefs.GetInt("tank3_up_succeed") == 1) {
            fullyupgrade[2].SetActive(false);
            PlayerPrefs.SetInt("Armour2", 9);
            PlayerPrefs.SetInt("Attack2", 9);
            PlayerPrefs.SetInt("Speed2", 9);
            PlayerPrefs.SetInt("FireSpeed2", 9);
            RefillTank3[0].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank3[1].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank3[2].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank3[3].GetComponent<Image>().fillAmount = 1.0f;
        }
    }

    /// <summary>
    /// Tank 4 writes 12 under the keys with suffix 3.
    /// </summary>
    private void Up_T4_inApp() {
        if (PlayerPrefs.GetInt("tank4_up_succeed") == 1) {
            fullyupgrade[3].SetActive(false);
            PlayerPrefs.SetInt("Armour3", 12);
            PlayerPrefs.SetInt("Attack3", 12);
            PlayerPrefs.SetInt("Speed3", 12);
            PlayerPrefs.SetInt("FireSpeed3", 12);
            RefillTank4[0].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank4[1].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank4[2].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank4[3].GetComponent<Image>().fillAmount = 1.0f;
        }
    }

    /// <summary>
    /// Tank 5 writes 15 under the keys with suffix 4.
    /// </summary>
    private void Up_T5_inApp() {

        if (PlayerPrefs.GetInt("tank5_up_succeed") == 1) {
            fullyupgrade[4].SetActive(false);
            PlayerPrefs.SetInt("Armour4", 15);
            PlayerPrefs.SetInt("Attack4", 15);
            PlayerPrefs.SetInt("Speed4", 15);
            PlayerPrefs.SetInt("FireSpeed4", 15);
            RefillTank5[0].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank5[1].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank5[2].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank5[3].GetComponent<Image>().fillAmount = 1.0f;
        }
    }

    private void Up_T6_inApp() {

        if (PlayerPrefs.GetInt("tank6_up_succeed") == 1) {
            fullyupgrade[5].SetActive(false);
            PlayerPrefs.SetInt("Armour5", 18);
            PlayerPrefs.SetInt("Attack5", 18);
            PlayerPrefs.SetInt("Speed5", 18);
            PlayerPrefs.SetInt("FireSpeed5", 18);
            RefillTank6[0].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank6[1].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank6[2].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank6[3].GetComponent<Image>().fillAmount = 1.0f;
        }
    }

    /// <summary>
    /// Tank 7 writes 21 under the keys with suffix 6.
    /// </summary>
    private void Up_T7_inApp() {

        if (PlayerPrefs.GetInt("tank7_up_succeed") == 1) {
            fullyupgrade[6].SetActive(false);
            PlayerPrefs.SetInt("Armour6", 21);
            PlayerPrefs.SetInt("Attack6", 21);
            PlayerPrefs.SetInt("Speed6", 21);
            PlayerPrefs.SetInt("FireSpeed6", 21);
            RefillTank7[0].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank7[1].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank7[2].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank7[3].GetComponent<Image>().fillAmount = 1.0f;
        }
    }

    private void Up_T8_inApp() {

        if (PlayerPrefs.GetInt("tank8_up_succeed") == 1) {

            // Runs after buyT8_inapp in checkInApps, so fullyupgrade[7] ends hidden when both
            // flags are set.
            fullyupgrade[7].SetActive(false);
            PlayerPrefs.SetInt("Armour7", 24);
            PlayerPrefs.SetInt("Attack7", 24);
            PlayerPrefs.SetInt("Speed7", 24);
            PlayerPrefs.SetInt("FireSpeed7", 24);
            RefillTank8[0].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank8[1].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank8[2].GetComponent<Image>().fillAmount = 1.0f;
            RefillTank8[3].GetComponent<Image>().fillAmount = 1.0f;
        }
    }

    private void UnlockAllLev() {

        if (PlayerPrefs.GetInt("unlockalllevels") == 1) {
            // A fixed 15 is written rather than added to the stored value.
            PlayerPrefs.SetInt("LockOpened", 15);
        }
    }

    /// <summary>
    /// Static, so it runs without a MainManager instance; Healths is reloaded from PlayerPrefs
    /// before the addition so the static field and the saved value agree, for example a stored 2
    /// becomes 7 in both.
    /// </summary>
    public static void get5Healths() {

        if (PlayerPrefs.GetInt("get5repairs") == 1) {

            PowerGenerator.healths = PlayerPrefs.GetInt("Healths");
            PowerGenerator.healths += 5;
            PlayerPrefs.SetInt("Healths", PowerGenerator.healths);
        }
    }

    /// <summary>
    /// Same reload, add and save sequence as get5Healths, applied to the Airstrikes key.
    /// </summary>
    public static void get5Airstrikes() {

        if (PlayerPrefs.GetInt("get5airstrikes") == 1) {

            PowerGenerator.airStrikes = PlayerPrefs.GetInt("Airstrikes");
            PowerGenerator.airStrikes += 5;
            PlayerPrefs.SetInt("Airstrikes", PowerGenerator.airStrikes);
        }
    }
    /// <summary>
    /// One flag, get5_strikes_rep, applies both +5 grants.
    /// </summary>
    public static void get5Airstrikes_get5Reapairs() {
        if (PlayerPrefs.GetInt("get5_strikes_rep") == 1) {
            PowerGenerator.airStrikes = PlayerPrefs.GetInt("Airstrikes");
            PowerGenerator.airStrikes += 5;
            PlayerPrefs.SetInt("Airstrikes", PowerGenerator.airStrikes);

            PowerGenerator.healths = PlayerPrefs.GetInt("Healths");
            PowerGenerator.healths += 5;
            PlayerPrefs.SetInt("Healths", PowerGenerator.healths);
        }
    }

    /// <summary>
    /// The 1000 coins are added to totalAmount, not to the stored value, so totalAmount must
    /// already match "coins" when this runs; for example, 200 becomes 1200 and is then saved.
    /// </summary>
    public void get1000coins() {

        if (PlayerPrefs.GetInt("get1000coins") == 1) {
            totalAmount += 1000;
            PlayerPrefs.SetInt("coins", totalAmount);
            // Coins is read back from the saved key so the label shows exactly what was stored.
            Coins = PlayerPrefs.GetInt("coins");
            coinsText.text = Coins.ToString();
            // Clearing the flag after the grant stops a later call from adding the 1000 coins
            // again.
            PlayerPrefs.SetInt("get1000coins", 0);
        }
    }

    public void get1500coins() {

        if (PlayerPrefs.GetInt("get1500coins") == 1) {

            totalAmount += 1500;
            PlayerPrefs.SetInt("coins", totalAmount);
            Coins = PlayerPrefs.GetInt("coins");
            coinsText.text = Coins.ToString();
            PlayerPrefs.SetInt("get1500coins", 0);
        }
    }

    public void get3000coins_removeads() {

        if (PlayerPrefs.GetInt("3000coins_rem_ads") == 1) {

            totalAmount += 3000;
            PlayerPrefs.SetInt("coins", totalAmount);
            Coins = PlayerPrefs.GetInt("coins");
            coinsText.text = Coins.ToString();
            // removeadds is set to 1 as well, and it is not cleared along with the grant flag.
            PlayerPrefs.SetInt("removeadds", 1);
            PlayerPrefs.SetInt("3000coins_rem_ads", 0);
        }
    }

    public void get10airstrikes_6000coins() {

        if (PlayerPrefs.GetInt("get10str_6000coins") == 1) {

            // Airstrikes are reloaded from PlayerPrefs before the 10 are added, as in
            // get5Airstrikes.
            PowerGenerator.airStrikes = PlayerPrefs.GetInt("Airstrikes");
            PowerGenerator.airStrikes += 10;
            PlayerPrefs.SetInt("Airstrikes", PowerGenerator.airStrikes);

            totalAmount += 6000;
            PlayerPrefs.SetInt("coins", totalAmount);
            Coins = PlayerPrefs.GetInt("coins");
            coinsText.text = Coins.ToString();
            PlayerPrefs.SetInt("get10str_6000coins", 0);

        }
    }

    public void get10repairs_6000coins() {

        if (PlayerPrefs.GetInt("get10rep_6000coins") == 1) {
            PowerGenerator.healths = PlayerPrefs.GetInt("Healths");
            PowerGenerator.healths += 10;
            PlayerPrefs.SetInt("Healths", PowerGenerator.healths);

            totalAmount += 6000;
            PlayerPrefs.SetInt("coins", totalAmount);
            Coins = PlayerPrefs.GetInt("coins");
            coinsText.text = Coins.ToString();
            PlayerPrefs.SetInt("get10rep_6000coins", 0);
        }
    }

    /// <summary>
    /// This bundle adds 5000 coins, while Special10airstrikes_10repairs_6000coins, which grants the
    /// same airstrikes and repairs, adds 6000.
    /// </summary>
    public void get10airstrikes_10repairs_5000coins() {

        if (PlayerPrefs.GetInt("get10str_10rep_5000c") == 1) {

            PowerGenerator.airStrikes = PlayerPrefs.GetInt("Airstrikes");
            PowerGenerator.airStrikes += 10;
            PlayerPrefs.SetInt("Airstrikes", PowerGenerator.airStrikes);

            PowerGenerator.healths = PlayerPrefs.GetInt("Healths");
            PowerGenerator.healths += 10;
            PlayerPrefs.SetInt("Healths", PowerGenerator.healths);


            totalAmount += 5000;
            PlayerPrefs.SetInt("coins", totalAmount);
            Coins = PlayerPrefs.GetInt("coins");
            coinsText.text = Coins.ToString();
            PlayerPrefs.SetInt("get10str_10rep_5000c", 0);
        }
    }
    /// <summary>
    /// The Special methods read their own spe_ flags but otherwise follow the get10 methods step
    /// for step.
    /// </summary>
    public void Special10airstrikes_6000coins() {
        if (PlayerPrefs.GetInt("spe_10str_6000coins") == 1) {

            PowerGenerator.airStrikes = PlayerPrefs.GetInt("Airstrikes");
            PowerGenerator.airStrikes += 10;
            PlayerPrefs.SetInt("Airstrikes", PowerGenerator.airStrikes);

            totalAmount += 6000;
            PlayerPrefs.SetInt("coins", totalAmount);
            Coins = PlayerPrefs.GetInt("coins");
            coinsText.text = Coins.ToString();
            PlayerPrefs.SetInt("spe_10str_6000coins", 0);
        }
    }
    public void Special10repairs_6000coins() {

        if (PlayerPrefs.GetInt("spe_10rep_6000coins") == 1) {
            PowerGenerator.healths = PlayerPrefs.GetInt("Healths");
            PowerGenerator.healths += 10;
            PlayerPrefs.SetInt("Healths", PowerGenerator.healths);

            totalAmount += 6000;
            PlayerPrefs.SetInt("coins", totalAmount);
            Coins = PlayerPrefs.GetInt("coins");
            coinsText.text = Coins.ToString();
            PlayerPrefs.SetInt("spe_10rep_6000coins", 0);
        }
    }

    public void Special10airstrikes_10repairs_6000coins() {
        if (PlayerPrefs.GetInt("spe_10str_rep_6000c") == 1) {

            PowerGenerator.airStrikes = PlayerPrefs.GetInt("Airstrikes");
            PowerGenerator.airStrikes += 10;
            PlayerPrefs.SetInt("Airstrikes", PowerGenerator.airStrikes);

            PowerGenerator.healths = PlayerPrefs.GetInt("Healths");
            PowerGenerator.healths += 10;
            PlayerPrefs.SetInt("Healths", PowerGenerator.healths);


            totalAmount += 6000;
            PlayerPrefs.SetInt("coins", totalAmount);
            Coins = PlayerPrefs.GetInt("coins");
            coinsText.text = Coins.ToString();
            PlayerPrefs.SetInt("spe_10str_rep_6000c", 0);
        }
    }

    /// <summary>
    /// Adds 10000 coins and sets removeadds to 1; the grant flag is cleared before removeadds is
    /// written, and both writes happen within this one call.
    /// </summary>
    public void get10000coins_removeads() {
        if (PlayerPrefs.GetInt("get10000c_removeads") == 1) {
            totalAmount += 10000;
            PlayerPrefs.SetInt("coins", totalAmount);
            Coins = PlayerPrefs.GetInt("coins");
            coinsText.text = Coins.ToString();
            PlayerPrefs.SetInt("get10000c_removeads", 0);
            PlayerPrefs.SetInt("removeadds", 1);
        }
    }

    /// <summary>
    /// The order matters: buy checks run before upgrade checks, so an upgraded tank ends with its
    /// fullyupgrade object hidden. Coin grants then run one after another on totalAmount, so
    /// several set flags add up; get1000coins and get1500coins together add 2500.
    /// </summary>
    private void checkInApps() {
        buyT3_inapp();
        buyT8_inapp();
        Up_T1_inApp();
        Up_T2_inApp();
        Up_T3_inApp();
        Up_T4_inApp();
        Up_T5_inApp();
        Up_T6_inApp();
        Up_T7_inApp();
        Up_T8_inApp();
        UnlockAllLev();
        get1000coins();
        get1500coins();
        get3000coins_removeads();
        get10airstrikes_6000coins();
        get10repairs_6000coins();
        get10airstrikes_10repairs_5000coins();
        Special10airstrikes_6000coins();
        Special10repairs_6000coins();
        Special10airstrikes_10repairs_6000coins();
        get10000coins_removeads();
    }
}
