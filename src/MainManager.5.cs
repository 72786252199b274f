/*
 * Restores the upgrade shop display for tanks 5 to 8 from saved PlayerPrefs levels, and runs a
 * rewarded video ad that adds coins, plus helpers that open shop panels. Each UpdtationForTankN
 * method reads four saved stats (Armour, Attack, Speed and FireSpeed, with key suffix N-1). For
 * each stat it shows at most one of three buy buttons, sets a refill bar's fill and writes a value
 * label. A saved value is either 0 or one of three consecutive codes for that tank, and the
 * highest code hides the stat's controls. The ad path runs shop_Get100Coins, then
 * ShowUnityRewardedVideoAd, then HandleShowResult, then Rewarded, which adds ads_coins to the
 * saved "coins" total.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.Analytics;
using UnityEngine.Advertisements;

public partial class MainManager : MonoBehaviour
{

    // Tank Updation function
    void UpdtationForTank5()
    {
        // Armour Updation
        if (PlayerPrefs.GetInt("Armour4") == 0)
        {
            // Level 0 shows only the first buy button of this stat. The refill bar's fill is not
            // touched here, so it keeps whatever value the Image already has.
            BuyBtnsTank5[0].SetActive(true);
            BuyBtnsTank5[1].SetActive(false);
            BuyBtnsTank5[2].SetActive(false);
            // Labels index CurrentAmountsT5 as 4 × stat + step, where stat is 0 for Armour, 1 for
            // Attack, 2 for Speed and 3 for FireSpeed, and step runs 0 to 3. Armour level 0
            // therefore reads entry 0.
            T5CurrentValue[0].text = CurrentAmountsT5[0].ToString();
        }
        // The blocks are separate ifs, not else-ifs, but only one can match because the saved
        // value is a single int. A value other than 0, 13, 14 or 15 matches none and leaves this
        // stat's UI unchanged.
        if (PlayerPrefs.GetInt("Armour4") == 13)
        {
            BuyBtnsTank5[0].SetActive(false);
            BuyBtnsTank5[1].SetActive(true);
            BuyBtnsTank5[2].SetActive(false);
            // Armour bar steps are 0.8, 0.9 and then 1 at the top code. Other stats use their own
            // fractions below.
            RefillTank5[0].GetComponent<Image>().fillAmount = 0.8f;
            T5CurrentValue[0].text = CurrentAmountsT5[1].ToString();
        }
        if (PlayerPrefs.GetInt("Armour4") == 14)
        {
            BuyBtnsTank5[0].SetActive(false);
            BuyBtnsTank5[1].SetActive(false);
            BuyBtnsTank5[2].SetActive(true);
            // Code 14 is the second step: the third buy button is shown and the label reads
            // CurrentAmountsT5[2].
            RefillTank5[0].GetComponent<Image>().fillAmount = 0.9f;
            T5CurrentValue[0].text = CurrentAmountsT5[2].ToString();
        }
        if (PlayerPrefs.GetInt("Armour4") == 15)
        {
            BuyBtnsTank5[0].SetActive(false);
            BuyBtnsTank5[1].SetActive(false);
            BuyBtnsTank5[2].SetActive(false);
            // At the top code no buy button is left. The row's Upgrade_Items entry and plus button
            // are also hidden. For this tank the Upgrade_Items index is 16 + stat index, so Armour
            // uses 16 and FireSpeed uses 19.
            Upgrade_Items[16].SetActive(false);
            PlusBtnsTank5[0].SetActive(false);
            RefillTank5[0].GetComponent<Image>().fillAmount = 1;
            T5CurrentValue[0].text = CurrentAmountsT5[3].ToString();

        }
        // Attack Updation
        if (PlayerPrefs.GetInt("Attack4") == 0)
        {
            // Attack uses buy buttons 3 to 5, label slot 1 and amounts 4 to 7, following the same
            // three-buttons-per-stat layout as Armour.
            BuyBtnsTank5[3].SetActive(true);
            BuyBtnsTank5[4].SetActive(false);
            BuyBtnsTank5[5].SetActive(false);
            T5CurrentValue[1].text = CurrentAmountsT5[4].ToString();
        }
        if (PlayerPrefs.GetInt("Attack4") == 13)
        {
            BuyBtnsTank5[3].SetActive(false);
            BuyBtnsTank5[4].SetActive(true);
            BuyBtnsTank5[5].SetActive(false);
            // Attack fills go 0.75, then 0.84, then 1. For example, Attack4 = 14 shows
            // BuyBtnsTank5[5], sets the fill to 0.84 and labels with CurrentAmountsT5[6].
            RefillTank5[1].GetComponent<Image>().fillAmount = 0.75f;
            T5CurrentValue[1].text = CurrentAmountsT5[5].ToString();
        }
        if (PlayerPrefs.GetInt("Attack4") == 14)
        {
            BuyBtnsTank5[3].SetActive(false);
            BuyBtnsTank5[4].SetActive(false);
            BuyBtnsTank5[5].SetActive(true);
            RefillTank5[1].GetComponent<Image>().fillAmount = 0.84f;
            T5CurrentValue[1].text = CurrentAmountsT5[6].ToString();
        }
        if (PlayerPrefs.GetInt("Attack4") == 15)
        {
            BuyBtnsTank5[3].SetActive(false);
            BuyBtnsTank5[4].SetActive(false);
            BuyBtnsTank5[5].SetActive(false);
            // Top Attack code hides Upgrade_Items[17] and PlusBtnsTank5[1], using the same
            // stat-offset rule as Armour.
            Upgrade_Items[17].SetActive(false);
            PlusBtnsTank5[1].SetActive(false);
            RefillTank5[1].GetComponent<Image>().fillAmount = 1;
            T5CurrentValue[1].text = CurrentAmountsT5[7].ToString();

        }
        // Speed Updation
        if (PlayerPrefs.GetInt("Speed4") == 0)
        {
            // Speed uses buy buttons 6 to 8, label slot 2 and amounts 8 to 11.
            BuyBtnsTank5[6].SetActive(true);
            BuyBtnsTank5[7].SetActive(false);
            BuyBtnsTank5[8].SetActive(false);
            T5CurrentValue[2].text = CurrentAmountsT5[8].ToString();
        }
        if (PlayerPrefs.GetInt("Speed4") == 13)
        {
            BuyBtnsTank5[6].SetActive(false);
            BuyBtnsTank5[7].SetActive(true);
            BuyBtnsTank5[8].SetActive(false);
            // Speed fills are the smallest of the four stats: 0.65, then 0.75, then 1.
            RefillTank5[2].GetComponent<Image>().fillAmount = 0.65f;
            T5CurrentValue[2].text = CurrentAmountsT5[9].ToString();
        }
        if (PlayerPrefs.GetInt("Speed4") == 14)
        {
            BuyBtnsTank5[6].SetActive(false);
            BuyBtnsTank5[7].SetActive(false);
            BuyBtnsTank5[8].SetActive(true);
            RefillTank5[2].GetComponent<Image>().fillAmount = 0.75f;
            T5CurrentValue[2].text = CurrentAmountsT5[10].ToString();
        }
        if (PlayerPrefs.GetInt("Speed4") == 15)
        {
            BuyBtnsTank5[6].SetActive(false);
            BuyBtnsTank5[7].SetActive(false);
            BuyBtnsTank5[8].SetActive(false);
            // Top Speed code hides Upgrade_Items[18], which is 16 + 2.
            Upgrade_Items[18].SetActive(false);
            PlusBtnsTank5[2].SetActive(false);
            RefillTank5[2].GetComponent<Image>().fillAmount = 1;
            T5CurrentValue[2].text = CurrentAmountsT5[11].ToString();

        }
        // FireSpeed Updation
        if (PlayerPrefs.GetInt("FireSpeed4") == 0)
        {
            // FireSpeed uses buy buttons 9 to 11, label slot 3 and amounts 12 to 15, so all twelve
            // BuyBtnsTank5 entries and all sixteen CurrentAmountsT5 entries are used.
            BuyBtnsTank5[9].SetActive(true);
            BuyBtnsTank5[10].SetActive(false);
            BuyBtnsTank5[11].SetActive(false);
            T5CurrentValue[3].text = CurrentAmountsT5[12].ToString();
        }
        if (PlayerPrefs.GetInt("FireSpeed4") == 13)
        {
            BuyBtnsTank5[9].SetActive(false);
            BuyBtnsTank5[10].SetActive(true);
            BuyBtnsTank5[11].SetActive(false);
            // FireSpeed fills go 0.7, then 0.85, then 1.
            RefillTank5[3].GetComponent<Image>().fillAmount = 0.7f;
            T5CurrentValue[3].text = CurrentAmountsT5[13].ToString();
        }
        if (PlayerPrefs.GetInt("FireSpeed4") == 14)
        {
            BuyBtnsTank5[9].SetActive(false);
            BuyBtnsTank5[10].SetActive(false);
            BuyBtnsTank5[11].SetActive(true);
            RefillTank5[3].GetComponent<Image>().fillAmount = 0.85f;
            T5CurrentValue[3].text = CurrentAmountsT5[14].ToString();
        }
        if (PlayerPrefs.GetInt("FireSpeed4") == 15)
        {
            BuyBtnsTank5[9].SetActive(false);
            BuyBtnsTank5[10].SetActive(false);
            BuyBtnsTank5[11].SetActive(false);
            // Top FireSpeed code hides Upgrade_Items[19], the last of this tank's four
            // Upgrade_Items slots.
            Upgrade_Items[19].SetActive(false);
            PlusBtnsTank5[3].SetActive(false);
            RefillTank5[3].GetComponent<Image>().fillAmount = 1;
            T5CurrentValue[3].text = CurrentAmountsT5[15].ToString();

        }
    }
    /// <summary>
    /// Mirrors the tank 5 method with keys ending in 5, the tank 6 arrays, upgrade codes 16 to 18
    /// and Upgrade_Items 20 to 23. Button indices, amount indices and fill fractions follow the
    /// same per-stat layout.
    /// </summary>
    void UpdtationForTank6()
    {
        // Armour Updation
        if (PlayerPrefs.GetInt("Armour5") == 0)
        {
            // Level 0: only the first Armour button is shown and the label reads
            // CurrentAmountsT6[0]. The fill is left as it is.
            BuyBtnsTank6[0].SetActive(true);
            BuyBtnsTank6[1].SetActive(false);
            BuyBtnsTank6[2].SetActive(false);
            T6CurrentValue[0].text = CurrentAmountsT6[0].ToString();
        }
        if (PlayerPrefs.GetInt("Armour5") == 16)
        {
            BuyBtnsTank6[0].SetActive(false);
            BuyBtnsTank6[1].SetActive(true);
            BuyBtnsTank6[2].SetActive(false);
            // Code 16 is this tank's first upgrade step. The Armour fill of 0.8 matches the tank 5
            // value for the same step.
            RefillTank6[0].GetComponent<Image>().fillAmount = 0.8f;
            T6CurrentValue[0].text = CurrentAmountsT6[1].ToString();
        }
        if (PlayerPrefs.GetInt("Armour5") == 17)
        {
            BuyBtnsTank6[0].SetActive(false);
            BuyBtnsTank6[1].SetActive(false);
            BuyBtnsTank6[2].SetActive(true);
            RefillTank6[0].GetComponent<Image>().fillAmount = 0.9f;
            T6CurrentValue[0].text = CurrentAmountsT6[2].ToString();
        }
        if (PlayerPrefs.GetInt("Armour5") == 18)
        {
            BuyBtnsTank6[0].SetActive(false);
            BuyBtnsTank6[1].SetActive(false);
            BuyBtnsTank6[2].SetActive(false);
            // Code 18 is the top Armour step here. It hides Upgrade_Items[20], the first of the 20
            // + stat index range used by this tank.
            Upgrade_Items[20].SetActive(false);
            PlusBtnsTank6[0].SetActive(false);
            RefillTank6[0].GetComponent<Image>().fillAmount = 1;
            T6CurrentValue[0].text = CurrentAmountsT6[3].ToString();

        }
        // Attack Updation
        if (PlayerPrefs.GetInt("Attack5") == 0)
        {
            BuyBtnsTank6[3].SetActive(true);
            BuyBtnsTank6[4].SetActive(false);
            BuyBtnsTank6[5].SetActive(false);
            T6CurrentValue[1].text = CurrentAmountsT6[4].ToString();
        }
        if (PlayerPrefs.GetInt("Attack5") == 16)
        {
            BuyBtnsTank6[3].SetActive(false);
            BuyBtnsTank6[4].SetActive(true);
            BuyBtnsTank6[5].SetActive(false);
            // Attack fills repeat tank 5's steps of 0.75, 0.84 and 1, but they are keyed on codes
            // 16 to 18.
            RefillTank6[1].GetComponent<Image>().fillAmount = 0.75f;
            T6CurrentValue[1].text = CurrentAmountsT6[5].ToString();
        }
        if (PlayerPrefs.GetInt("Attack5") == 17)
        {
            BuyBtnsTank6[3].SetActive(false);
            BuyBtnsTank6[4].SetActive(false);
            BuyBtnsTank6[5].SetActive(true);
            RefillTank6[1].GetComponent<Image>().fillAmount = 0.84f;
            T6CurrentValue[1].text = CurrentAmountsT6[6].ToString();
        }
        if (PlayerPrefs.GetInt("Attack5") == 18)
        {
            BuyBtnsTank6[3].SetActive(false);
            BuyBtnsTank6[4].SetActive(false);
            BuyBtnsTank6[5].SetActive(false);
            // Top Attack code for tank 6 hides Upgrade_Items[21].
            Upgrade_Items[21].SetActive(false);
            PlusBtnsTank6[1].SetActive(false);
            RefillTank6[1].GetComponent<Image>().fillAmount = 1;
            T6CurrentValue[1].text = CurrentAmountsT6[7].ToString();

        }
        // Speed Updation
        if (PlayerPrefs.GetInt("Speed5") == 0)
        {
            BuyBtnsTank6[6].SetActive(true);
            BuyBtnsTank6[7].SetActive(false);
            BuyBtnsTank6[8].SetActive(false);
            T6CurrentValue[2].text = CurrentAmountsT6[8].ToString();
        }
        if (PlayerPrefs.GetInt("Speed5") == 16)
        {
            BuyBtnsTank6[6].SetActive(false);
            BuyBtnsTank6[7].SetActive(true);
            BuyBtnsTank6[8].SetActive(false);
            // Speed code 16 gives a fill of 0.65 and the label CurrentAmountsT6[9], which is 4 × 2
            // + 1.
            RefillTank6[2].GetComponent<Image>().fillAmount = 0.65f;
            T6CurrentValue[2].text = CurrentAmountsT6[9].ToString();
        }
        if (PlayerPrefs.GetInt("Speed5") == 17)
        {
            BuyBtnsTank6[6].SetActive(false);
            BuyBtnsTank6[7].SetActive(false);
            BuyBtnsTank6[8].SetActive(true);
            RefillTank6[2].GetComponent<Image>().fillAmount = 0.75f;
            T6CurrentValue[2].text = CurrentAmountsT6[10].ToString();
        }
        if (PlayerPrefs.GetInt("Speed5") == 18)
        {
            BuyBtnsTank6[6].SetActive(false);
            BuyBtnsTank6[7].SetActive(false);
            BuyBtnsTank6[8].SetActive(false);
            // Top Speed code hides Upgrade_Items[22].
            Upgrade_Items[22].SetActive(false);
            PlusBtnsTank6[2].SetActive(false);
            RefillTank6[2].GetComponent<Image>().fillAmount = 1;
            T6CurrentValue[2].text = CurrentAmountsT6[11].ToString();

        }
        // FireSpeed Updation
        if (PlayerPrefs.GetInt("FireSpeed5") == 0)
        {
            BuyBtnsTank6[9].SetActive(true);
            BuyBtnsTank6[10].SetActive(false);
            BuyBtnsTank6[11].SetActive(false);
            T6CurrentValue[3].text = CurrentAmountsT6[12].ToString();
        }
        if (PlayerPrefs.GetInt("FireSpeed5") == 16)
        {
            BuyBtnsTank6[9].SetActive(false);
            BuyBtnsTank6[10].SetActive(true);
            BuyBtnsTank6[11].SetActive(false);
            // FireSpeed code 16 sets the fill to 0.7. Code 17 follows with 0.85 and the third
            // button.
            RefillTank6[3].GetComponent<Image>().fillAmount = 0.7f;
            T6CurrentValue[3].text = CurrentAmountsT6[13].ToString();
        }
        if (PlayerPrefs.GetInt("FireSpeed5") == 17)
        {
            BuyBtnsTank6[9].SetActive(false);
            BuyBtnsTank6[10].SetActive(false);
            BuyBtnsTank6[11].SetActive(true);
            RefillTank6[3].GetComponent<Image>().fillAmount = 0.85f;
            T6CurrentValue[3].text = CurrentAmountsT6[14].ToString();
        }
        if (PlayerPrefs.GetInt("FireSpeed5") == 18)
        {
            BuyBtnsTank6[9].SetActive(false);
            BuyBtnsTank6[10].SetActive(false);
            BuyBtnsTank6[11].SetActive(false);
            // Top FireSpeed code hides Upgrade_Items[23], which closes tank 6's block of four.
            Upgrade_Items[23].SetActive(false);
            PlusBtnsTank6[3].SetActive(false);
            RefillTank6[3].GetComponent<Image>().fillAmount = 1;
            T6CurrentValue[3].text = CurrentAmountsT6[15].ToString();

        }
    }
    /// <summary>
    /// Tank 7 version, with keys ending in 6, upgrade codes 19 to 21 and Upgrade_Items 24 to 27.
    /// Everything else follows the tank 5 layout.
    /// </summary>
    void UpdtationForTank7()
    {
        // Armour Updation
        if (PlayerPrefs.GetInt("Armour6") == 0)
        {
            // Level 0 shows the first Armour button and the label CurrentAmountsT7[0].
            BuyBtnsTank7[0].SetActive(true);
            BuyBtnsTank7[1].SetActive(false);
            BuyBtnsTank7[2].SetActive(false);
            T7CurrentValue[0].text = CurrentAmountsT7[0].ToString();
        }
        if (PlayerPrefs.GetInt("Armour6") == 19)
        {
            BuyBtnsTank7[0].SetActive(false);
            BuyBtnsTank7[1].SetActive(true);
            BuyBtnsTank7[2].SetActive(false);
            // Code 19 is tank 7's first upgrade step, with the Armour fill at 0.8.
            RefillTank7[0].GetComponent<Image>().fillAmount = 0.8f;
            T7CurrentValue[0].text = CurrentAmountsT7[1].ToString();
        }
        if (PlayerPrefs.GetInt("Armour6") == 20)
        {
            BuyBtnsTank7[0].SetActive(false);
            BuyBtnsTank7[1].SetActive(false);
            BuyBtnsTank7[2].SetActive(true);
            RefillTank7[0].GetComponent<Image>().fillAmount = 0.9f;
            T7CurrentValue[0].text = CurrentAmountsT7[2].ToString();
        }
        if (PlayerPrefs.GetInt("Armour6") == 21)
        {
            BuyBtnsTank7[0].SetActive(false);
            BuyBtnsTank7[1].SetActive(false);
            BuyBtnsTank7[2].SetActive(false);
            // Top Armour code 21 hides Upgrade_Items[24] and the Armour plus button.
            Upgrade_Items[24].SetActive(false);
            PlusBtnsTank7[0].SetActive(false);
            RefillTank7[0].GetComponent<Image>().fillAmount = 1;
            T7CurrentValue[0].text = CurrentAmountsT7[3].ToString();

        }
        // Attack Updation
        if (PlayerPrefs.GetInt("Attack6") == 0)
        {
            BuyBtnsTank7[3].SetActive(true);
            BuyBtnsTank7[4].SetActive(false);
            BuyBtnsTank7[5].SetActive(false);
            T7CurrentValue[1].text = CurrentAmountsT7[4].ToString();
        }
        if (PlayerPrefs.GetInt("Attack6") == 19)
        {
            BuyBtnsTank7[3].SetActive(false);
            BuyBtnsTank7[4].SetActive(true);
            BuyBtnsTank7[5].SetActive(false);
            // Attack code 19 shows the second Attack button, which is index 4.
            RefillTank7[1].GetComponent<Image>().fillAmount = 0.75f;
            T7CurrentValue[1].text = CurrentAmountsT7[5].ToString();
        }
        if (PlayerPrefs.GetInt("Attack6") == 20)
        {
            BuyBtnsTank7[3].SetActive(false);
            BuyBtnsTank7[4].SetActive(false);
            BuyBtnsTank7[5].SetActive(true);
            RefillTank7[1].GetComponent<Image>().fillAmount = 0.84f;
            T7CurrentValue[1].text = CurrentAmountsT7[6].ToString();
        }
        if (PlayerPrefs.GetInt("Attack6") == 21)
        {
            BuyBtnsTank7[3].SetActive(false);
            BuyBtnsTank7[4].SetActive(false);
            BuyBtnsTank7[5].SetActive(false);
            // Top Attack code hides Upgrade_Items[25].
            Upgrade_Items[25].SetActive(false);
            PlusBtnsTank7[1].SetActive(false);
            RefillTank7[1].GetComponent<Image>().fillAmount = 1;
            T7CurrentValue[1].text = CurrentAmountsT7[7].ToString();

        }
        // Speed Updation
        if (PlayerPrefs.GetInt("Speed6") == 0)
        {
            BuyBtnsTank7[6].SetActive(true);
            BuyBtnsTank7[7].SetActive(false);
            BuyBtnsTank7[8].SetActive(false);
            T7CurrentValue[2].text = CurrentAmountsT7[8].ToString();
        }
        if (PlayerPrefs.GetInt("Speed6") == 19)
        {
            BuyBtnsTank7[6].SetActive(false);
            BuyBtnsTank7[7].SetActive(true);
            BuyBtnsTank7[8].SetActive(false);
            RefillTank7[2].GetComponent<Image>().fillAmount = 0.65f;
            T7CurrentValue[2].text = CurrentAmountsT7[9].ToString();
        }
        if (PlayerPrefs.GetInt("Speed6") == 20)
        {
            BuyBtnsTank7[6].SetActive(false);
            BuyBtnsTank7[7].SetActive(false);
            // For example, Speed6 = 20 shows BuyBtnsTank7[8], sets the fill to 0.75 and labels
            // with CurrentAmountsT7[10].
            BuyBtnsTank7[8].SetActive(true);
            RefillTank7[2].GetComponent<Image>().fillAmount = 0.75f;
            T7CurrentValue[2].text = CurrentAmountsT7[10].ToString();
        }
        if (PlayerPrefs.GetInt("Speed6") == 21)
        {
            BuyBtnsTank7[6].SetActive(false);
            BuyBtnsTank7[7].SetActive(false);
            BuyBtnsTank7[8].SetActive(false);
            // Top Speed code hides Upgrade_Items[26].
            Upgrade_Items[26].SetActive(false);
            PlusBtnsTank7[2].SetActive(false);
            RefillTank7[2].GetComponent<Image>().fillAmount = 1;
            T7CurrentValue[2].text = CurrentAmountsT7[11].ToString();

        }
        // FireSpeed Updation
        if (PlayerPrefs.GetInt("FireSpeed6") == 0)
        {
            BuyBtnsTank7[9].SetActive(true);
            BuyBtnsTank7[10].SetActive(false);
            BuyBtnsTank7[11].SetActive(false);
            T7CurrentValue[3].text = CurrentAmountsT7[12].ToString();
        }
        if (PlayerPrefs.GetInt("FireSpeed6") == 19)
        {
            BuyBtnsTank7[9].SetActive(false);
            BuyBtnsTank7[10].SetActive(true);
            BuyBtnsTank7[11].SetActive(false);
            // FireSpeed code 19 sets the fill to 0.7 and the label to CurrentAmountsT7[13].
            RefillTank7[3].GetComponent<Image>().fillAmount = 0.7f;
            T7CurrentValue[3].text = CurrentAmountsT7[13].ToString();
        }
        if (PlayerPrefs.GetInt("FireSpeed6") == 20)
        {
            BuyBtnsTank7[9].SetActive(false);
            BuyBtnsTank7[10].SetActive(false);
            BuyBtnsTank7[11].SetActive(true);
            RefillTank7[3].GetComponent<Image>().fillAmount = 0.85f;
            T7CurrentValue[3].text = CurrentAmountsT7[14].ToString();
        }
        if (PlayerPrefs.GetInt("FireSpeed6") == 21)
        {
            BuyBtnsTank7[9].SetActive(false);
            BuyBtnsTank7[10].SetActive(false);
            BuyBtnsTank7[11].SetActive(false);
            // Top FireSpeed code hides Upgrade_Items[27].
            Upgrade_Items[27].SetActive(false);
            PlusBtnsTank7[3].SetActive(false);
            RefillTank7[3].GetComponent<Image>().fillAmount = 1;
            T7CurrentValue[3].text = CurrentAmountsT7[15].ToString();

        }
    }
    /// <summary>
    /// Tank 8 version, with keys ending in 7, upgrade codes 22 to 24 and Upgrade_Items 28 to 31.
    /// Per-stat buttons, labels and fills match the other tanks.
    /// </summary>
    void UpdtationForTank8()
    {
        // Armour Updation
        if (PlayerPrefs.GetInt("Armour7") == 0)
        {
            // Level 0 shows the first Armour button and the label CurrentAmountsT8[0].
            BuyBtnsTank8[0].SetActive(true);
            BuyBtnsTank8[1].SetActive(false);
            BuyBtnsTank8[2].SetActive(false);
            T8CurrentValue[0].text = CurrentAmountsT8[0].ToString();
        }
        if (PlayerPrefs.GetInt("Armour7") == 22)
        {
            BuyBtnsTank8[0].SetActive(false);
            BuyBtnsTank8[1].SetActive(true);
            BuyBtnsTank8[2].SetActive(false);
            // Code 22 is tank 8's first upgrade step. The Armour fill is 0.8 and the second button
            // is shown.
            RefillTank8[0].GetComponent<Image>().fillAmount = 0.8f;
            T8CurrentValue[0].text = CurrentAmountsT8[1].ToString();
        }
        if (PlayerPrefs.GetInt("Armour7") == 23)
        {
            BuyBtnsTank8[0].SetActive(false);
            BuyBtnsTank8[1].SetActive(false);
            BuyBtnsTank8[2].SetActive(true);
            RefillTank8[0].GetComponent<Image>().fillAmount = 0.9f;
            T8CurrentValue[0].text = CurrentAmountsT8[2].ToString();
        }
        if (PlayerPrefs.GetInt("Armour7") == 24)
        {
            BuyBtnsTank8[0].SetActive(false);
            BuyBtnsTank8[1].SetActive(false);
            BuyBtnsTank8[2].SetActive(false);
            // Top Armour code 24 hides Upgrade_Items[28].
            Upgrade_Items[28].SetActive(false);
            PlusBtnsTank8[0].SetActive(false);
            RefillTank8[0].GetComponent<Image>().fillAmount = 1;
            T8CurrentValue[0].text = CurrentAmountsT8[3].ToString();

        }
        // Attack Updation
        if (PlayerPrefs.GetInt("Attack7") == 0)
        {
            BuyBtnsTank8[3].SetActive(true);
            BuyBtnsTank8[4].SetActive(false);
            BuyBtnsTank8[5].SetActive(false);
            T8CurrentValue[1].text = CurrentAmountsT8[4].ToString();
        }
        if (PlayerPrefs.GetInt("Attack7") == 22)
        {
            BuyBtnsTank8[3].SetActive(false);
            BuyBtnsTank8[4].SetActive(true);
            BuyBtnsTank8[5].SetActive(false);
            // Attack code 22 sets the fill to 0.75 and the label to CurrentAmountsT8[5].
            RefillTank8[1].GetComponent<Image>().fillAmount = 0.75f;
            T8CurrentValue[1].text = CurrentAmountsT8[5].ToString();
        }
        if (PlayerPrefs.GetInt("Attack7") == 23)
        {
            BuyBtnsTank8[3].SetActive(false);
            BuyBtnsTank8[4].SetActive(false);
            BuyBtnsTank8[5].SetActive(true);
            RefillTank8[1].GetComponent<Image>().fillAmount = 0.84f;
            T8CurrentValue[1].text = CurrentAmountsT8[6].ToString();
        }
        if (PlayerPrefs.GetInt("Attack7") == 24)
        {
            BuyBtnsTank8[3].SetActive(false);
            BuyBtnsTank8[4].SetActive(false);
            BuyBtnsTank8[5].SetActive(false);
            // Top Attack code hides Upgrade_Items[29].
            Upgrade_Items[29].SetActive(false);
            PlusBtnsTank8[1].SetActive(false);
            RefillTank8[1].GetComponent<Image>().fillAmount = 1;
            T8CurrentValue[1].text = CurrentAmountsT8[7].ToString();

        }
        // Speed Updation
        if (PlayerPrefs.GetInt("Speed7") == 0)
        {
            BuyBtnsTank8[6].SetActive(true);
            BuyBtnsTank8[7].SetActive(false);
            BuyBtnsTank8[8].SetActive(false);
            T8CurrentValue[2].text = CurrentAmountsT8[8].ToString();
        }
        if (PlayerPrefs.GetInt("Speed7") == 22)
        {
            BuyBtnsTank8[6].SetActive(false);
            BuyBtnsTank8[7].SetActive(true);
            BuyBtnsTank8[8].SetActive(false);
            // Speed code 22 sets the fill to 0.65 and the label to CurrentAmountsT8[9].
            RefillTank8[2].GetComponent<Image>().fillAmount = 0.65f;
            T8CurrentValue[2].text = CurrentAmountsT8[9].ToString();
        }
        if (PlayerPrefs.GetInt("Speed7") == 23)
        {
            BuyBtnsTank8[6].SetActive(false);
            BuyBtnsTank8[7].SetActive(false);
            BuyBtnsTank8[8].SetActive(true);
            RefillTank8[2].GetComponent<Image>().fillAmount = 0.75f;
            T8CurrentValue[2].text = CurrentAmountsT8[10].ToString();
        }
        if (PlayerPrefs.GetInt("Speed7") == 24)
        {
            BuyBtnsTank8[6].SetActive(false);
            BuyBtnsTank8[7].SetActive(false);
            BuyBtnsTank8[8].SetActive(false);
            // Top Speed code hides Upgrade_Items[30].
            Upgrade_Items[30].SetActive(false);
            PlusBtnsTank8[2].SetActive(false);
            RefillTank8[2].GetComponent<Image>().fillAmount = 1;
            T8CurrentValue[2].text = CurrentAmountsT8[11].ToString();

        }
        // FireSpeed Updation
        if (PlayerPrefs.GetInt("FireSpeed7") == 0)
        {
            BuyBtnsTank8[9].SetActive(true);
            BuyBtnsTank8[10].SetActive(false);
            BuyBtnsTank8[11].SetActive(false);
            T8CurrentValue[3].text = CurrentAmountsT8[12].ToString();
        }
        if (PlayerPrefs.GetInt("FireSpeed7") == 22)
        {
            BuyBtnsTank8[9].SetActive(false);
            BuyBtnsTank8[10].SetActive(true);
            BuyBtnsTank8[11].SetActive(false);
            // FireSpeed code 22 sets the fill to 0.7 and the label to CurrentAmountsT8[13].
            RefillTank8[3].GetComponent<Image>().fillAmount = 0.7f;
            T8CurrentValue[3].text = CurrentAmountsT8[13].ToString();
        }
        if (PlayerPrefs.GetInt("FireSpeed7") == 23)
        {
            BuyBtnsTank8[9].SetActive(false);
            BuyBtnsTank8[10].SetActive(false);
            BuyBtnsTank8[11].SetActive(true);
            RefillTank8[3].GetComponent<Image>().fillAmount = 0.85f;
            T8CurrentValue[3].text = CurrentAmountsT8[14].ToString();
        }
        if (PlayerPrefs.GetInt("FireSpeed7") == 24)
        {
            BuyBtnsTank8[9].SetActive(false);
            BuyBtnsTank8[10].SetActive(false);
            BuyBtnsTank8[11].SetActive(false);
            // Top FireSpeed code hides Upgrade_Items[31], the highest Upgrade_Items index touched
            // by these methods.
            Upgrade_Items[31].SetActive(false);
            PlusBtnsTank8[3].SetActive(false);
            RefillTank8[3].GetComponent<Image>().fillAmount = 1;
            T8CurrentValue[3].text = CurrentAmountsT8[15].ToString();

        }
    }

    //Method to show Video Ad
    public void ShowUnityRewardedVideoAd()
    {
        // A new ShowOptions is built on each call so that HandleShowResult receives this showing's
        // result.
        ShowOptions options = new ShowOptions();
        options.resultCallback = HandleShowResult;

        // If the "rewardedVideo" placement is not ready, nothing is shown, no callback runs and no
        // coins are given. Nothing is logged in that case either.
        if (Advertisement.IsReady("rewardedVideo"))
        {
            Advertisement.Show("rewardedVideo", options);
        }

    }

    //Method to check the videos status [finished,skipped or error]
    private void HandleShowResult(ShowResult result)
    {
        // Only a finished video leads to a reward. A skipped or failed one only writes to the
        // Unity log and leaves the coins unchanged.
        switch (result)
        {
            case ShowResult.Finished:
                // Rewarded is reached through instance rather than this object, so the coin update
                // happens on whatever object instance refers to.
                instance.Rewarded(); //we succesfuly already show the ad rewarded gived to player
                break;
            case ShowResult.Skipped:
                Debug.LogWarning("Video was skipped.");
                break;
            case ShowResult.Failed:
                Debug.LogError("Video failed to show.");
                break;
        }
    }


    /// <summary>
    /// Entry point for the coin ad button. The amount granted comes from ads_coins in Rewarded, not
    /// from this method.
    /// </summary>
    void shop_Get100Coins()
    {
        // btnPress gates the ad: the first call with btnPress false sets it and tries the ad.
        // While btnPress stays true, each later call takes the else branch and shows the
        // connectivity panel instead.
        if (btnPress == false)
        {
            btnPress = true;

            // With no network, the connectivity panel is shown and checkConn hides it again after
            // two seconds.
            if (Application.internetReachability == NetworkReachability.NotReachable)
            {
                internetConnectivityPannel.SetActive(true);
                StartCoroutine(checkConn());
            }
            else if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork ||
            Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
                ShowUnityRewardedVideoAd();//we call the ad fucntion
        }
        else
        {
            // This branch shows the same panel as the offline case, even though it was reached
            // because btnPress was already true.
            internetConnectivityPannel.SetActive(true);
            StartCoroutine(checkConn());
        }
        // The click sound plays on every call, whichever branch ran, as long as the othersound
        // slider value is above zero.
        if (othersound.slidval > 0)
        {
            SoundMenager.Singlton.PlaySound(SoundGame.Button);
        }
    }
    public void Rewarded()// it calls where we rewarded video succesfully
    {
        // The new total is ads_coins added to the in-memory Coins, not to a fresh read of the
        // saved "coins" key. It is saved first and then read back.
        PlayerPrefs.SetInt("coins", ads_coins + Coins);
        // Coins, the on-screen text and totalAmount are all refreshed from the saved key, so the
        // three agree after a reward.
        Coins = PlayerPrefs.GetInt("coins");
        coinsText.text = Coins.ToString();
        totalAmount = PlayerPrefs.GetInt("coins");//total coins amount
    }

    IEnumerator checkConn()
    {
        // WaitForSeconds uses scaled time, so a time scale of 0 would keep the panel open. Each
        // call starts its own coroutine.
        yield return new WaitForSeconds(2);
        internetConnectivityPannel.SetActive(false);
    }

    void coinsPanel()
    {
        // Shop_objs[0] is the coins panel. The panel helpers only activate their objects and never
        // hide them.
        Shop_objs[0].SetActive(true);
    }
    void powerPanel()
    {
        // Shop_objs[1] is opened without the button sound, unlike megaPanel.
        Shop_objs[1].SetActive(true);
    }
    public void megaPanel()
    {
        // Shop_objs[2] is activated. Of the three panel helpers, only this one is public and plays
        // the click sound.
        Shop_objs[2].SetActive(true);
        if (othersound.slidval > 0)
        {
            SoundMenager.Singlton.PlaySound(SoundGame.Button);

        }
    }

}
