/*
 * Tracks the enemies left in a level and ends the level when they reach zero. Start counts this
 * object's children, and each DestroyEnemies call lowers that count, then updates GameManager's
 * target counter and the destroyed-units score. Level 7 adds castle enemies and a flag-raising
 * sequence. Levels 9 and 12 release further enemy waves from EnemyIndex on repeating 3 s timers,
 * which start when the Player enters the trigger.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.Analytics;


public class Complete : MonoBehaviour
{

    public int timeLeft = 30;
    public int timeLeftfor12 = 20;
    public GameObject completePanel;
    public GameObject Manager;
    public static int EnemyCount;
    public GameObject CameraForFlagAnimation;
    public GameObject[] flagPirated;
    public GameObject flagvictory;
    public GameObject[] insideCastleEnemy;
    public GameObject[] EnemyIndex;
    public int i = 0;
    int tempEnemyCount;
    public static int final_destroyedunits;
    static bool once;
    bool timerStarted;

    // Use this for initialization
    void Start()
    {
        Time.timeScale = 1;
        EnemyCount = 0;
        i = 0;
        // Only direct children are counted, not grandchildren. tempEnemyCount keeps this starting
        // total so kills can be worked out later.
        foreach (Transform child in transform)
        {
            EnemyCount++;
        }

        tempEnemyCount = EnemyCount;
    }

    /// <summary>
    /// Call this once per destroyed enemy. When the count reaches zero it stops the tank engine and
    /// starts victory, then the level checks, target counter and score all run on the new count.
    /// </summary>
    public void DestroyEnemies()
    {
        EnemyCount--;

        if (EnemyCount <= 0)
        {
            GameManager.instance.Rtc_Tank.GetComponent<RTC_TankController>().engineRunning = false;

            Manager.GetComponent<GameManager>().startVictoryWork();
        }

        checkLevelsConditions();

        checkkkObjs();

        checkunitDestryObjs();
    }

    void checkLevelsConditions()
    {
        if (GameManager.instance.templvl == 7 && EnemyCount <= 0)
        {
            StartCoroutine(vicFlag());

            foreach (GameObject act in GameManager.instance.ObjsTo_DeActive)
            {
                act.SetActive(false);
            }
            GameManager.instance.Map.SetActive(false);
        }

        // Fires on the destroy that brings the count to exactly 4, and turns on every castle enemy
        // at that point.
        if (GameManager.instance.templvl == 7 && EnemyCount == 4)
        {
            foreach (GameObject Enemy in insideCastleEnemy)
            {
                Enemy.SetActive(true);
            }
        }
    }

    /// <summary>
    /// The level 7 flag sequence waits 5 s, switches to the flag camera, waits 5 s, swaps in the
    /// animated second flag, waits 5 s, then shows the victory flag and waits 8 s before
    /// GameManager.complete runs. That is about 23 s in all.
    /// </summary>
    IEnumerator vicFlag()
    {
        yield return new WaitForSeconds(5f);

        GameManager.instance.RtcCamera.SetActive(false);

        CameraForFlagAnimation.SetActive(true);

        yield return new WaitForSeconds(5.0f);

        flagPirated[0].SetActive(false);
        flagPirated[1].SetActive(true);
        flagPirated[1].GetComponent<Animation>().enabled = true;

        yield return new WaitForSeconds(5f);
        flagvictory.SetActive(true);
        flagPirated[1].SetActive(false);
        flagvictory.GetComponent<Animation>().enabled = true;
        yield return new WaitForSeconds(8f);

        StartCoroutine(GameManager.instance.complete());
    }

    void activecom()
    {
        completePanel.SetActive(true);
        Time.timeScale = 0;
    }

    void OnTriggerEnter(Collider other)
    {
        if (GameManager.instance.templvl == 9 && other.gameObject.tag == "Player")
        {
            EnemyIndex[0].SetActive(true);
            // timerStarted lets only the first Player entry start the Timer chain, so re-entering
            // does not stack chains.
            if (!timerStarted) StartCoroutine(Timer());
            timerStarted = true;
        }

        if (GameManager.instance.templvl == 12 && other.gameObject.tag == "Player")
        {
            if (!timerStarted) StartCoroutine(Timer());
            timerStarted = true;
        }
    }

    IEnumerator Timer()
    {
        // In level 9, each 3 s tick lowers timeLeft while i is at most 4. With timeLeft at 30, the
        // first extra wave appears after 30 ticks (90 s) and later waves every 20 ticks (60 s).
        // Ticking stops once i passes 4.
        if (GameManager.instance.templvl == 9)
        {
            yield return new WaitForSeconds(3f);
            if (i <= 4)
            {
                timeLeft--;
                StartCoroutine(Timer());
            }

            if (timeLeft == 0)
            {
                timeLeft = 20;
                i = i + 1;

                EnemyIndex[i].SetActive(true);
            }
        }

        if (GameManager.instance.templvl == 12)
        {
            if (EnemyCount == 4)
            {
                EnemyIndex[0].SetActive(true);
            }

            yield return new WaitForSeconds(3f);
            timeLeftfor12--;
            // This chain never stops on its own; it restarts before the wave check, and the waves
            // end with the last entry of EnemyIndex.
            StartCoroutine(Timer());
            // With timeLeftfor12 at 20, the first extra wave comes after 20 ticks (60 s) and later
            // waves every 12 ticks (36 s).
            if (timeLeftfor12 == 0 && i < EnemyIndex.Length - 1)
            {
                timeLeftfor12 = 12;

                i = i + 1;

                EnemyIndex[i].SetActive(true);
            }
        }
    }

    void checkkkObjs()
    {
        if (EnemyCount < tempEnemyCount)
        {
            // Each call after a destroy adds one here, and the on-screen text shows the new total.
            GameManager.instance.remainingtargetamount += 1;
            GameManager.instance.objsremaining.text = GameManager.instance.remainingtargetamount.ToString();
        }
        if (GameManager.instance.templvl == 3)
        {
            if (EnemyCount < 3 && !once)
            {
                // once is static and never reset, so tutorial step 2 is sent at most once per
                // session, even if the scene reloads.
                AnalyticsEvent.TutorialStep(2);

                once = true;
            }

            if (EnemyCount == 0)
            {
                AnalyticsEvent.TutorialStep(7);
            }
        }
    }

    void checkunitDestryObjs()
    {
        int kills = tempEnemyCount - EnemyCount;
        // The score is 150 per kill. For example, with 8 enemies at start and 5 left, kills is 3
        // and final_destroyedunits is 450.
        final_destroyedunits = (kills * 150);
    }
}
