/*
 * Reflects each tank's saved upgrade progress in the shop UI. Each of the four methods reads four
 * integer keys from PlayerPrefs: armour, attack, speed and fire rate for one tank. For the stored
 * level it shows one of that stat's three buy buttons, sets the fill of the stat's bar image, and
 * writes the matching entry of an amounts array into the stat's text. At the top level it hides
 * all three buy buttons, the stat's plus button and its Upgrade_Items entry, and fills the bar.
 * Each method touches only its own tank's arrays and its own four Upgrade_Items slots, so the
 * methods do not depend on each other's call order.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using DG.Tweening;


public partial class MainManager : MonoBehaviour
{
    #region Tank1 Updation
    /// <summary>
    /// Handles the first tank, whose keys "Armour", "Attack", "Speed" and "FireSpeed" hold levels 0
    /// to 3. For stat number s (0 armour, 1 attack, 2 speed, 3 fire rate) it uses BuyBtnsTank1[3s]
    /// to [3s+2], T1CurrentValue[s], RefillTank1[s], PlusBtnsTank1[s], Upgrade_Items[s] and
    /// CurrentAmounts[4s + level]. For example, Speed at level 1 shows BuyBtnsTank1[7], sets the
    /// bar to 0.7 and shows CurrentAmounts[9]. A stored value outside 0 to 3 matches no branch and
    /// leaves that stat's UI as it was.
    /// </summary>
    void UpdtationForTank1()
    {
        #region Tier-1
        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a fresh profile lands in
        // this branch. The checks are separate ifs, not else-ifs, and each re-reads the key, but
        // one stored value can equal only one constant, so at most one branch per stat runs.
        if (PlayerPrefs.GetInt("Armour") == 0)
        {
            // Only the first buy button is shown; the other two are hidden explicitly so that a
            // button left on from an earlier state does not stay visible.
            BuyBtnsTank1[0].SetActive(true);
            BuyBtnsTank1[1].SetActive(false);
            BuyBtnsTank1[2].SetActive(false);
            // The level-0 branch never sets fillAmount, so the armour bar keeps whatever fill it
            // already had, either from the scene or from an earlier call.
            T1CurrentValue[0].text = CurrentAmounts[0].ToString();
        }
        #endregion
        #region Tier-2
        // Levels 1 and 2 both sit under this region. Each shows the next buy button in the triple
        // and advances the text to the next CurrentAmounts entry: level 1 uses index 1 and level 2
        // uses index 2.
        if (PlayerPrefs.GetInt("Armour") == 1)
        {
            BuyBtnsTank1[0].SetActive(false);
            BuyBtnsTank1[1].SetActive(true);
            BuyBtnsTank1[2].SetActive(false);
            // The armour bar fill is fixed per level, 0.4 here and 0.6 at level 2, and is not
            // computed from the level number. Setting it needs an Image component on
            // RefillTank1[0].
            RefillTank1[0].GetComponent<Image>().fillAmount = 0.4f;
            T1CurrentValue[0].text = CurrentAmounts[1].ToString();
        }
        if (PlayerPrefs.GetInt("Armour") == 2)
        {
            BuyBtnsTank1[0].SetActive(false);
            BuyBtnsTank1[1].SetActive(false);
            BuyBtnsTank1[2].SetActive(true);
            RefillTank1[0].GetComponent<Image>().fillAmount = 0.6f;
            T1CurrentValue[0].text = CurrentAmounts[2].ToString();
        }
        #endregion
        #region Tier-3
        // At level 3 no buy button is shown. Lower-level branches never call SetActive(true) on
        // Upgrade_Items or the plus buttons, so once this branch hides them they stay hidden even
        // if the key later holds a lower value.
        if (PlayerPrefs.GetInt("Armour") == 3)
        {
            BuyBtnsTank1[0].SetActive(false);
            BuyBtnsTank1[1].SetActive(false);
            BuyBtnsTank1[2].SetActive(false);
            Upgrade_Items[0].SetActive(false);
            PlusBtnsTank1[0].SetActive(false);
            RefillTank1[0].GetComponent<Image>().fillAmount = 1f;
            // CurrentAmounts[3] is the last of the four armour entries (4 × 0 + 3); attack starts
            // at index 4.
            T1CurrentValue[0].text = CurrentAmounts[3].ToString();
        }
        #endregion
        #region Tier-1
        // The attack block repeats the armour pattern shifted by one stat. It uses buy buttons 3
        // to 5, text slot 1, bar RefillTank1[1], CurrentAmounts 4 to 7 and Upgrade_Items[1].
        if (PlayerPrefs.GetInt("Attack") == 0)
        {
            BuyBtnsTank1[3].SetActive(true);
            BuyBtnsTank1[4].SetActive(false);
            BuyBtnsTank1[5].SetActive(false);
            T1CurrentValue[1].text = CurrentAmounts[4].ToString();
        }
        #endregion
        #region Tier-2
        // Attack's bar steps are 0.6 at level 1 and 0.8 at level 2, higher than armour's 0.4 and
        // 0.6 for the same levels.
        if (PlayerPrefs.GetInt("Attack") == 1)
        {
            BuyBtnsTank1[3].SetActive(false);
            BuyBtnsTank1[4].SetActive(true);
            BuyBtnsTank1[5].SetActive(false);
            RefillTank1[1].GetComponent<Image>().fillAmount = 0.6f;
            T1CurrentValue[1].text = CurrentAmounts[5].ToString();
        }
        if (PlayerPrefs.GetInt("Attack") == 2)
        {
            BuyBtnsTank1[3].SetActive(false);
            BuyBtnsTank1[4].SetActive(false);
            BuyBtnsTank1[5].SetActive(true);
            RefillTank1[1].GetComponent<Image>().fillAmount = 0.8f;
            T1CurrentValue[1].text = CurrentAmounts[6].ToString();
        }
        #endregion
        #region Tier-3
        // Worked case: Attack = 3 hides BuyBtnsTank1[3], [4] and [5], Upgrade_Items[1] and
        // PlusBtnsTank1[1], fills the bar, and shows CurrentAmounts[4 × 1 + 3] =
        // CurrentAmounts[7].
        if (PlayerPrefs.GetInt("Attack") == 3)
        {
            BuyBtnsTank1[3].SetActive(false);
            BuyBtnsTank1[4].SetActive(false);
            BuyBtnsTank1[5].SetActive(false);
            Upgrade_Items[1].SetActive(false);
            PlusBtnsTank1[1].SetActive(false);
            RefillTank1[1].GetComponent<Image>().fillAmount = 1f;
            T1CurrentValue[1].text = CurrentAmounts[7].ToString();
        }
        #endregion
        #region Tier-1
        // The speed block (s = 2) uses buy buttons 6 to 8, text slot 2, RefillTank1[2] and
        // CurrentAmounts 8 to 11.
        if (PlayerPrefs.GetInt("Speed") == 0)
        {
            BuyBtnsTank1[6].SetActive(true);
            BuyBtnsTank1[7].SetActive(false);
            BuyBtnsTank1[8].SetActive(false);
            T1CurrentValue[2].text = CurrentAmounts[8].ToString();
        }
        #endregion
        #region Tier-2
        // Speed fills to 0.7 and then 0.85 before reaching 1 at level 3.
        if (PlayerPrefs.GetInt("Speed") == 1)
        {
            BuyBtnsTank1[6].SetActive(false);
            BuyBtnsTank1[7].SetActive(true);
            BuyBtnsTank1[8].SetActive(false);
            RefillTank1[2].GetComponent<Image>().fillAmount = 0.7f;
            T1CurrentValue[2].text = CurrentAmounts[9].ToString();
        }
        if (PlayerPrefs.GetInt("Speed") == 2)
        {
            BuyBtnsTank1[6].SetActive(false);
            BuyBtnsTank1[7].SetActive(false);
            BuyBtnsTank1[8].SetActive(true);
            RefillTank1[2].GetComponent<Image>().fillAmount = 0.85f;
            T1CurrentValue[2].text = CurrentAmounts[10].ToString();
        }
        #endregion
        #region Tier-3
        // Top speed level hides Upgrade_Items[2] and PlusBtnsTank1[2] along with all three speed
        // buy buttons.
        if (PlayerPrefs.GetInt("Speed") == 3)
        {
            BuyBtnsTank1[6].SetActive(false);
            BuyBtnsTank1[7].SetActive(false);
            BuyBtnsTank1[8].SetActive(false);
            Upgrade_Items[2].SetActive(false);
            PlusBtnsTank1[2].SetActive(false);
            RefillTank1[2].GetComponent<Image>().fillAmount = 1f;
            T1CurrentValue[2].text = CurrentAmounts[11].ToString();
        }
        #endregion
        #region Tier-1
        // The fire rate block (s = 3) uses the last triple of buy buttons (9 to 11), text slot 3,
        // RefillTank1[3] and CurrentAmounts 12 to 15, so both button and amount arrays need at
        // least that many entries.
        if (PlayerPrefs.GetInt("FireSpeed") == 0)
        {
            BuyBtnsTank1[9].SetActive(true);
            BuyBtnsTank1[10].SetActive(false);
            BuyBtnsTank1[11].SetActive(false);
            T1CurrentValue[3].text = CurrentAmounts[12].ToString();
        }
        #endregion
        #region Tier-2
        // Fire rate uses the same bar steps as armour, 0.4 then 0.6.
        if (PlayerPrefs.GetInt("FireSpeed") == 1)
        {
            BuyBtnsTank1[9].SetActive(false);
            BuyBtnsTank1[10].SetActive(true);
            BuyBtnsTank1[11].SetActive(false);
            RefillTank1[3].GetComponent<Image>().fillAmount = 0.4f;
            T1CurrentValue[3].text = CurrentAmounts[13].ToString();
        }
        if (PlayerPrefs.GetInt("FireSpeed") == 2)
        {
            BuyBtnsTank1[9].SetActive(false);
            BuyBtnsTank1[10].SetActive(false);
            BuyBtnsTank1[11].SetActive(true);
            RefillTank1[3].GetComponent<Image>().fillAmount = 0.6f;
            T1CurrentValue[3].text = CurrentAmounts[14].ToString();
        }
        #endregion
        #region Tier-3
        // Worked case: FireSpeed = 3 hides Upgrade_Items[3], the last of the four slots that
        // belong to this tank, and shows CurrentAmounts[15].
        if (PlayerPrefs.GetInt("FireSpeed") == 3)
        {
            BuyBtnsTank1[9].SetActive(false);
            BuyBtnsTank1[10].SetActive(false);
            BuyBtnsTank1[11].SetActive(false);
            Upgrade_Items[3].SetActive(false);
            PlusBtnsTank1[3].SetActive(false);
            RefillTank1[3].GetComponent<Image>().fillAmount = 1f;
            T1CurrentValue[3].text = CurrentAmounts[15].ToString();
        }
        #endregion
    }
    #endregion
    #region Tank2 Updation
    /// <summary>
    /// Handles the second tank with keys suffixed "1". Its levels are 0, 4, 5 and 6 rather than 0
    /// to 3, so a stored 1, 2 or 3 matches no branch and leaves the stat's UI unchanged. Level L
    /// above 0 selects buy button 3s + (L - 4) + 1 and CurrentAmountsT2[4s + L - 3]. Its
    /// Upgrade_Items slots are 4 to 7. Example: Attack1 = 5 gives s = 1, shows BuyBtnsTank2[5],
    /// sets the bar to 0.8 and shows CurrentAmountsT2[6].
    /// </summary>
    void UpdtationForTank2()
    {
        #region Armour
        #region Tier-1
        // A missing key reads as 0, so the level-0 branch is shared with the first tank even
        // though the later levels start at 4.
        if (PlayerPrefs.GetInt("Armour1") == 0)
        {
            BuyBtnsTank2[0].SetActive(true);
            BuyBtnsTank2[1].SetActive(false);
            BuyBtnsTank2[2].SetActive(false);
            // As with the first tank, level 0 writes text but leaves the bar's fill unchanged.
            T2CurrentValue[0].text = CurrentAmountsT2[0].ToString();
        }
        #endregion
        #region Tier-2
        // Level 4 is this tank's first purchased level. It shows the second buy button, fills the
        // armour bar to 0.6 and shows CurrentAmountsT2[1].
        if (PlayerPrefs.GetInt("Armour1") == 4)
        {
            BuyBtnsTank2[0].SetActive(false);
            BuyBtnsTank2[1].SetActive(true);
            BuyBtnsTank2[2].SetActive(false);
            RefillTank2[0].GetComponent<Image>().fillAmount = 0.6f;
            T2CurrentValue[0].text = CurrentAmountsT2[1].ToString();
        }
        if (PlayerPrefs.GetInt("Armour1") == 5)
        {
            BuyBtnsTank2[0].SetActive(false);
            BuyBtnsTank2[1].SetActive(false);
            BuyBtnsTank2[2].SetActive(true);
            RefillTank2[0].GetComponent<Image>().fillAmount = 0.8f;
            T2CurrentValue[0].text = CurrentAmountsT2[2].ToString();
        }
        #endregion
        #region Tier-3
        // Level 6 is this tank's maximum and hides Upgrade_Items[4], which is 4 × 1 + 0 for tank
        // index 1 and stat 0.
        if (PlayerPrefs.GetInt("Armour1") == 6)
        {
            BuyBtnsTank2[0].SetActive(false);
            BuyBtnsTank2[1].SetActive(false);
            BuyBtnsTank2[2].SetActive(false);
            Upgrade_Items[4].SetActive(false);
            PlusBtnsTank2[0].SetActive(false);
            RefillTank2[0].GetComponent<Image>().fillAmount = 1f;
            T2CurrentValue[0].text = CurrentAmountsT2[3].ToString();
        }
        #endregion
        #endregion
        #region Attack
        #region Tier-1
        // The attack block follows the same layout: buttons 3 to 5, text slot 1, CurrentAmountsT2
        // 4 to 7, with the bar at 0.6, 0.8 and then 1.
        if (PlayerPrefs.GetInt("Attack1") == 0)
        {
            BuyBtnsTank2[3].SetActive(true);
            BuyBtnsTank2[4].SetActive(false);
            BuyBtnsTank2[5].SetActive(false);
            T2CurrentValue[1].text = CurrentAmountsT2[4].ToString();
        }
        #endregion
        #region Tier-2
        if (PlayerPrefs.GetInt("Attack1") == 4)
        {
            BuyBtnsTank2[3].SetActive(false);
            BuyBtnsTank2[4].SetActive(true);
            BuyBtnsTank2[5].SetActive(false);
            RefillTank2[1].GetComponent<Image>().fillAmount = 0.6f;
            T2CurrentValue[1].text = CurrentAmountsT2[5].ToString();
        }
        if (PlayerPrefs.GetInt("Attack1") == 5)
        {
            BuyBtnsTank2[3].SetActive(false);
            BuyBtnsTank2[4].SetActive(false);
            BuyBtnsTank2[5].SetActive(true);
            RefillTank2[1].GetComponent<Image>().fillAmount = 0.8f;
            T2CurrentValue[1].text = CurrentAmountsT2[6].ToString();
        }
        #endregion
        #region Tier-3
        // Attack1 = 6 hides Upgrade_Items[5] and PlusBtnsTank2[1] and shows CurrentAmountsT2[7].
        if (PlayerPrefs.GetInt("Attack1") == 6)
        {
            BuyBtnsTank2[3].SetActive(false);
            BuyBtnsTank2[4].SetActive(false);
            BuyBtnsTank2[5].SetActive(false);
            Upgrade_Items[5].SetActive(false);
            PlusBtnsTank2[1].SetActive(false);
            RefillTank2[1].GetComponent<Image>().fillAmount = 1f;
            T2CurrentValue[1].text = CurrentAmountsT2[7].ToString();
        }
        #endregion
        #endregion
        #region Speed
        #region Tier-1
        // In the speed block the bar goes to 0.75 at level 4 and 0.85 at level 5.
        if (PlayerPrefs.GetInt("Speed1") == 0)
        {
            BuyBtnsTank2[6].SetActive(true);
            BuyBtnsTank2[7].SetActive(false);
            BuyBtnsTank2[8].SetActive(false);
            T2CurrentValue[2].text = CurrentAmountsT2[8].ToString();
        }
        #endregion
        #region Tier-2
        if (PlayerPrefs.GetInt("Speed1") == 4)
        {
            BuyBtnsTank2[6].SetActive(false);
            BuyBtnsTank2[7].SetActive(true);
            BuyBtnsTank2[8].SetActive(false);
            RefillTank2[2].GetComponent<Image>().fillAmount = 0.75f;
            T2CurrentValue[2].text = CurrentAmountsT2[9].ToString();
        }
        if (PlayerPrefs.GetInt("Speed1") == 5)
        {
            BuyBtnsTank2[6].SetActive(false);
            BuyBtnsTank2[7].SetActive(false);
            BuyBtnsTank2[8].SetActive(true);
            RefillTank2[2].GetComponent<Image>().fillAmount = 0.85f;
            T2CurrentValue[2].text = CurrentAmountsT2[10].ToString();
        }
        #endregion
        #region Tier-3
        // Top speed hides Upgrade_Items[6].
        if (PlayerPrefs.GetInt("Speed1") == 6)
        {
            BuyBtnsTank2[6].SetActive(false);
            BuyBtnsTank2[7].SetActive(false);
            BuyBtnsTank2[8].SetActive(false);
            Upgrade_Items[6].SetActive(false);
            PlusBtnsTank2[2].SetActive(false);
            RefillTank2[2].GetComponent<Image>().fillAmount = 1f;
            T2CurrentValue[2].text = CurrentAmountsT2[11].ToString();
        }
        #endregion
        #endregion
        #region Fire Rate
        #region Tier-1
        // The fire rate block ends at buy button 11 and CurrentAmountsT2[15].
        if (PlayerPrefs.GetInt("FireSpeed1") == 0)
        {
            BuyBtnsTank2[9].SetActive(true);
            BuyBtnsTank2[10].SetActive(false);
            BuyBtnsTank2[11].SetActive(false);
            T2CurrentValue[3].text = CurrentAmountsT2[12].ToString();
        }
        #endregion
        #region Tier-2
        if (PlayerPrefs.GetInt("FireSpeed1") == 4)
        {
            BuyBtnsTank2[9].SetActive(false);
            BuyBtnsTank2[10].SetActive(true);
            BuyBtnsTank2[11].SetActive(false);
            RefillTank2[3].GetComponent<Image>().fillAmount = 0.7f;
            T2CurrentValue[3].text = CurrentAmountsT2[13].ToString();
        }
        if (PlayerPrefs.GetInt("FireSpeed1") == 5)
        {
            BuyBtnsTank2[9].SetActive(false);
            BuyBtnsTank2[10].SetActive(false);
            BuyBtnsTank2[11].SetActive(true);
            // The second step of this bar is 0.84 rather than a round tenth; the value is used as
            // written.
            RefillTank2[3].GetComponent<Image>().fillAmount = 0.84f;
            T2CurrentValue[3].text = CurrentAmountsT2[14].ToString();
        }
        #endregion
        #region Tier-3
        // FireSpeed1 = 6 hides Upgrade_Items[7], this tank's last slot.
        if (PlayerPrefs.GetInt("FireSpeed1") == 6)
        {
            BuyBtnsTank2[9].SetActive(false);
            BuyBtnsTank2[10].SetActive(false);
            BuyBtnsTank2[11].SetActive(false);
            Upgrade_Items[7].SetActive(false);
            PlusBtnsTank2[3].SetActive(false);
            RefillTank2[3].GetComponent<Image>().fillAmount = 1f;
            T2CurrentValue[3].text = CurrentAmountsT2[15].ToString();
        }
        #endregion
        #endregion
    }
    #endregion

    #region Tank3 Updation
    /// <summary>
    /// Handles the third tank with keys suffixed "2" and levels 0, 7, 8 and 9; stored values 1 to 6
    /// leave the UI unchanged. Its Upgrade_Items slots are 8 to 11. Example: Speed2 = 8 gives s =
    /// 2, shows BuyBtnsTank3[8], sets the bar to 0.75 and shows CurrentAmountsT3[4 × 2 + 2] =
    /// CurrentAmountsT3[10].
    /// </summary>
    void UpdtationForTank3()
    {
        #region Armour
        #region Tier-1
        if (PlayerPrefs.GetInt("Armour2") == 0)
        {
            BuyBtnsTank3[0].SetActive(true);
            BuyBtnsTank3[1].SetActive(false);
            BuyBtnsTank3[2].SetActive(false);
            T3CurrentValue[0].text = CurrentAmountsT3[0].ToString();
        }
        #endregion
        #region Tier-2
        // This tank's armour bar starts high, at 0.8 for level 7 and 0.9 for level 8.
        if (PlayerPrefs.GetInt("Armour2") == 7)
        {
            BuyBtnsTank3[0].SetActive(false);
            BuyBtnsTank3[1].SetActive(true);
            BuyBtnsTank3[2].SetActive(false);
            RefillTank3[0].GetComponent<Image>().fillAmount = 0.8f;
            T3CurrentValue[0].text = CurrentAmountsT3[1].ToString();
        }
        if (PlayerPrefs.GetInt("Armour2") == 8)
        {
            BuyBtnsTank3[0].SetActive(false);
            BuyBtnsTank3[1].SetActive(false);
            BuyBtnsTank3[2].SetActive(true);
            RefillTank3[0].GetComponent<Image>().fillAmount = 0.9f;
            T3CurrentValue[0].text = CurrentAmountsT3[2].ToString();
        }
        #endregion
        #region Tier-3
        // Armour2 = 9 hides Upgrade_Items[8], which is 4 × 2 + 0.
        if (PlayerPrefs.GetInt("Armour2") == 9)
        {
            BuyBtnsTank3[0].SetActive(false);
            BuyBtnsTank3[1].SetActive(false);
            BuyBtnsTank3[2].SetActive(false);
            Upgrade_Items[8].SetActive(false);
            PlusBtnsTank3[0].SetActive(false);
            RefillTank3[0].GetComponent<Image>().fillAmount = 1f;
            T3CurrentValue[0].text = CurrentAmountsT3[3].ToString();
        }
        #endregion
        #endregion
        #region Attack
        #region Tier-1
        // The attack bar steps are 0.75 and then 0.84.
        if (PlayerPrefs.GetInt("Attack2") == 0)
        {
            BuyBtnsTank3[3].SetActive(true);
            BuyBtnsTank3[4].SetActive(false);
            BuyBtnsTank3[5].SetActive(false);
            T3CurrentValue[1].text = CurrentAmountsT3[4].ToString();
        }
        #endregion
        #region Tier-2
        if (PlayerPrefs.GetInt("Attack2") == 7)
        {
            BuyBtnsTank3[3].SetActive(false);
            BuyBtnsTank3[4].SetActive(true);
            BuyBtnsTank3[5].SetActive(false);
            RefillTank3[1].GetComponent<Image>().fillAmount = 0.75f;
            T3CurrentValue[1].text = CurrentAmountsT3[5].ToString();
        }
        if (PlayerPrefs.GetInt("Attack2") == 8)
        {
            BuyBtnsTank3[3].SetActive(false);
            BuyBtnsTank3[4].SetActive(false);
            BuyBtnsTank3[5].SetActive(true);
            RefillTank3[1].GetComponent<Image>().fillAmount = 0.84f;
            T3CurrentValue[1].text = CurrentAmountsT3[6].ToString();
        }
        #endregion
        #region Tier-3
        // Attack2 = 9 hides Upgrade_Items[9] and PlusBtnsTank3[1].
        if (PlayerPrefs.GetInt("Attack2") == 9)
        {
            BuyBtnsTank3[3].SetActive(false);
            BuyBtnsTank3[4].SetActive(false);
            BuyBtnsTank3[5].SetActive(false);
            Upgrade_Items[9].SetActive(false);
            PlusBtnsTank3[1].SetActive(false);
            RefillTank3[1].GetComponent<Image>().fillAmount = 1f;
            T3CurrentValue[1].text = CurrentAmountsT3[7].ToString();
        }
        #endregion
        #endregion
        #region Speed
        #region Tier-1
        // The speed bar steps are 0.65 and then 0.75.
        if (PlayerPrefs.GetInt("Speed2") == 0)
        {
            BuyBtnsTank3[6].SetActive(true);
            BuyBtnsTank3[7].SetActive(false);
            BuyBtnsTank3[8].SetActive(false);
            T3CurrentValue[2].text = CurrentAmountsT3[8].ToString();
        }
        #endregion
        #region Tier-2
        if (PlayerPrefs.GetInt("Speed2") == 7)
        {
            BuyBtnsTank3[6].SetActive(false);
            BuyBtnsTank3[7].SetActive(true);
            BuyBtnsTank3[8].SetActive(false);
            RefillTank3[2].GetComponent<Image>().fillAmount = 0.65f;
            T3CurrentValue[2].text = CurrentAmountsT3[9].ToString();
        }
        if (PlayerPrefs.GetInt("Speed2") == 8)
        {
            BuyBtnsTank3[6].SetActive(false);
            BuyBtnsTank3[7].SetActive(false);
            BuyBtnsTank3[8].SetActive(true);
            RefillTank3[2].GetComponent<Image>().fillAmount = 0.75f;
            T3CurrentValue[2].text = CurrentAmountsT3[10].ToString();
        }
        #endregion
        #region Tier-3
        // Speed2 = 9 hides Upgrade_Items[10].
        if (PlayerPrefs.GetInt("Speed2") == 9)
        {
            BuyBtnsTank3[6].SetActive(false);
            BuyBtnsTank3[7].SetActive(false);
            BuyBtnsTank3[8].SetActive(false);
            Upgrade_Items[10].SetActive(false);
            PlusBtnsTank3[2].SetActive(false);
            RefillTank3[2].GetComponent<Image>().fillAmount = 1f;
            T3CurrentValue[2].text = CurrentAmountsT3[11].ToString();
        }
        #endregion
        #endregion
        #region Fire Rate
        #region Tier-1
        // The fire rate bar steps are 0.7 and then 0.85. Levels map to CurrentAmountsT3 12, 13, 14
        // and 15.
        if (PlayerPrefs.GetInt("FireSpeed2") == 0)
        {
            BuyBtnsTank3[9].SetActive(true);
            BuyBtnsTank3[10].SetActive(false);
            BuyBtnsTank3[11].SetActive(false);
            T3CurrentValue[3].text = CurrentAmountsT3[12].ToString();
        }
        #endregion
        #region Tier-2
        if (PlayerPrefs.GetInt("FireSpeed2") == 7)
        {
            BuyBtnsTank3[9].SetActive(false);
            BuyBtnsTank3[10].SetActive(true);
            BuyBtnsTank3[11].SetActive(false);
            RefillTank3[3].GetComponent<Image>().fillAmount = 0.7f;
            T3CurrentValue[3].text = CurrentAmountsT3[13].ToString();
        }
        if (PlayerPrefs.GetInt("FireSpeed2") == 8)
        {
            BuyBtnsTank3[9].SetActive(false);
            BuyBtnsTank3[10].SetActive(false);
            BuyBtnsTank3[11].SetActive(true);
            RefillTank3[3].GetComponent<Image>().fillAmount = 0.85f;
            T3CurrentValue[3].text = CurrentAmountsT3[14].ToString();
        }
        #endregion
        #region Tier-3
        // FireSpeed2 = 9 hides Upgrade_Items[11], the last slot for this tank.
        if (PlayerPrefs.GetInt("FireSpeed2") == 9)
        {
            BuyBtnsTank3[9].SetActive(false);
            BuyBtnsTank3[10].SetActive(false);
            BuyBtnsTank3[11].SetActive(false);
            Upgrade_Items[11].SetActive(false);
            PlusBtnsTank3[3].SetActive(false);
            RefillTank3[3].GetComponent<Image>().fillAmount = 1f;
            T3CurrentValue[3].text = CurrentAmountsT3[15].ToString();
        }
        #endregion
        #endregion
    }
    #endregion

    #region Tank4 Updation
    /// <summary>
    /// Handles the fourth tank with keys suffixed "3" and levels 0, 10, 11 and 12; stored values 1
    /// to 9 match nothing. Its Upgrade_Items slots are 12 to 15, so that array needs at least 16
    /// entries. Example: FireSpeed3 = 11 gives s = 3, shows BuyBtnsTank4[11], sets the bar to 0.85
    /// and shows CurrentAmountsT4[14].
    /// </summary>
    void UpdtationForTank4()
    {
        #region Armour
        #region Tier-1
        if (PlayerPrefs.GetInt("Armour3") == 0)
        {
            BuyBtnsTank4[0].SetActive(true);
            BuyBtnsTank4[1].SetActive(false);
            BuyBtnsTank4[2].SetActive(false);
            T4CurrentValue[0].text = CurrentAmountsT4[0].ToString();
        }
        #endregion
        #region Tier-2
        // Armour bar steps match the third tank's: 0.8 at level 10 and 0.9 at level 11.
        if (PlayerPrefs.GetInt("Armour3") == 10)
        {
            BuyBtnsTank4[0].SetActive(false);
            BuyBtnsTank4[1].SetActive(true);
            BuyBtnsTank4[2].SetActive(false);
            RefillTank4[0].GetComponent<Image>().fillAmount = 0.8f;
            T4CurrentValue[0].text = CurrentAmountsT4[1].ToString();
        }
        if (PlayerPrefs.GetInt("Armour3") == 11)
        {
            BuyBtnsTank4[0].SetActive(false);
            BuyBtnsTank4[1].SetActive(false);
            BuyBtnsTank4[2].SetActive(true);
            RefillTank4[0].GetComponent<Image>().fillAmount = 0.9f;
            T4CurrentValue[0].text = CurrentAmountsT4[2].ToString();
        }
        #endregion
        #region Tier-3
        // Armour3 = 12 hides Upgrade_Items[12], which is 4 × 3 + 0.
        if (PlayerPrefs.GetInt("Armour3") == 12)
        {
            BuyBtnsTank4[0].SetActive(false);
            BuyBtnsTank4[1].SetActive(false);
            BuyBtnsTank4[2].SetActive(false);
            Upgrade_Items[12].SetActive(false);
            PlusBtnsTank4[0].SetActive(false);
            RefillTank4[0].GetComponent<Image>().fillAmount = 1f;
            T4CurrentValue[0].text = CurrentAmountsT4[3].ToString();
        }
        #endregion
        #endregion
        #region Attack
        #region Tier-1
        // The attack block uses buttons 3 to 5 and CurrentAmountsT4 4 to 7, with bar steps 0.75
        // and 0.84.
        if (PlayerPrefs.GetInt("Attack3") == 0)
        {
            BuyBtnsTank4[3].SetActive(true);
            BuyBtnsTank4[4].SetActive(false);
            BuyBtnsTank4[5].SetActive(false);
            T4CurrentValue[1].text = CurrentAmountsT4[4].ToString();
        }
        #endregion
        #region Tier-2
        if (PlayerPrefs.GetInt("Attack3") == 10)
        {
            BuyBtnsTank4[3].SetActive(false);
            BuyBtnsTank4[4].SetActive(true);
            BuyBtnsTank4[5].SetActive(false);
            RefillTank4[1].GetComponent<Image>().fillAmount = 0.75f;
            T4CurrentValue[1].text = CurrentAmountsT4[5].ToString();
        }
        if (PlayerPrefs.GetInt("Attack3") == 11)
        {
            BuyBtnsTank4[3].SetActive(false);
            BuyBtnsTank4[4].SetActive(false);
            BuyBtnsTank4[5].SetActive(true);
            RefillTank4[1].GetComponent<Image>().fillAmount = 0.84f;
            T4CurrentValue[1].text = CurrentAmountsT4[6].ToString();
        }
        #endregion
        #region Tier-3
        // Attack3 = 12 hides Upgrade_Items[13].
        if (PlayerPrefs.GetInt("Attack3") == 12)
        {
            BuyBtnsTank4[3].SetActive(false);
            BuyBtnsTank4[4].SetActive(false);
            BuyBtnsTank4[5].SetActive(false);
            Upgrade_Items[13].SetActive(false);
            PlusBtnsTank4[1].SetActive(false);
            RefillTank4[1].GetComponent<Image>().fillAmount = 1f;
            T4CurrentValue[1].text = CurrentAmountsT4[7].ToString();
        }
        #endregion
        #endregion
        #region Speed
        #region Tier-1
        // The speed block uses bar steps 0.65 and 0.75 and CurrentAmountsT4 8 to 11.
        if (PlayerPrefs.GetInt("Speed3") == 0)
        {
            BuyBtnsTank4[6].SetActive(true);
            BuyBtnsTank4[7].SetActive(false);
            BuyBtnsTank4[8].SetActive(false);
            T4CurrentValue[2].text = CurrentAmountsT4[8].ToString();
        }
        #endregion
        #region Tier-2
        if (PlayerPrefs.GetInt("Speed3") == 10)
        {
            BuyBtnsTank4[6].SetActive(false);
            BuyBtnsTank4[7].SetActive(true);
            BuyBtnsTank4[8].SetActive(false);
            RefillTank4[2].GetComponent<Image>().fillAmount = 0.65f;
            T4CurrentValue[2].text = CurrentAmountsT4[9].ToString();
        }
        if (PlayerPrefs.GetInt("Speed3") == 11)
        {
            BuyBtnsTank4[6].SetActive(false);
            BuyBtnsTank4[7].SetActive(false);
            BuyBtnsTank4[8].SetActive(true);
            RefillTank4[2].GetComponent<Image>().fillAmount = 0.75f;
            T4CurrentValue[2].text = CurrentAmountsT4[10].ToString();
        }
        #endregion
        #region Tier-3
        // Speed3 = 12 hides Upgrade_Items[14].
        if (PlayerPrefs.GetInt("Speed3") == 12)
        {
            BuyBtnsTank4[6].SetActive(false);
            BuyBtnsTank4[7].SetActive(false);
            BuyBtnsTank4[8].SetActive(false);
            Upgrade_Items[14].SetActive(false);
            PlusBtnsTank4[2].SetActive(false);
            RefillTank4[2].GetComponent<Image>().fillAmount = 1f;
            T4CurrentValue[2].text = CurrentAmountsT4[11].ToString();
        }
        #endregion
        #endregion
        #region Fire Rate
        #region Tier-1
        // The fire rate block uses bar steps 0.7 and 0.85 and CurrentAmountsT4 12 to 15.
        if (PlayerPrefs.GetInt("FireSpeed3") == 0)
        {
            BuyBtnsTank4[9].SetActive(true);
            BuyBtnsTank4[10].SetActive(false);
            BuyBtnsTank4[11].SetActive(false);
            T4CurrentValue[3].text = CurrentAmountsT4[12].ToString();
        }
        #endregion
        #region Tier-2
        if (PlayerPrefs.GetInt("FireSpeed3") == 10)
        {
            BuyBtnsTank4[9].SetActive(false);
            BuyBtnsTank4[10].SetActive(true);
            BuyBtnsTank4[11].SetActive(false);
            RefillTank4[3].GetComponent<Image>().fillAmount = 0.7f;
            T4CurrentValue[3].text = CurrentAmountsT4[13].ToString();
        }
        if (PlayerPrefs.GetInt("FireSpeed3") == 11)
        {
            BuyBtnsTank4[9].SetActive(false);
            BuyBtnsTank4[10].SetActive(false);
            BuyBtnsTank4[11].SetActive(true);
            RefillTank4[3].GetComponent<Image>().fillAmount = 0.85f;
            T4CurrentValue[3].text = CurrentAmountsT4[14].ToString();
        }
        #endregion
        #region Tier-3
        // FireSpeed3 = 12 hides Upgrade_Items[15], the highest index any of these methods touches.
        if (PlayerPrefs.GetInt("FireSpeed3") == 12)
        {
            BuyBtnsTank4[9].SetActive(false);
            BuyBtnsTank4[10].SetActive(false);
            BuyBtnsTank4[11].SetActive(false);
            Upgrade_Items[15].SetActive(false);
            PlusBtnsTank4[3].SetActive(false);
            RefillTank4[3].GetComponent<Image>().fillAmount = 1f;
            T4CurrentValue[3].text = CurrentAmountsT4[15].ToString();
        }
        #endregion
        #endregion
    }
    #endregion
}
