/*
 * Spawns health and air-strike pickups from two pools of inactive child objects, either placed
 * directly above a shared target point or dropped from 100 units up inside a pooled smoke box.
 * randomlyGene rolls which pool to use and whether to parachute, and conditioncheck then overrides
 * that roll for certain levels. PowerUps hands collected pickups and boxes back through addPower
 * and addsmokeBox, which return them to their pools. addPower also counts the pickup in static
 * totals that are saved to PlayerPrefs. checkPowersPrefs reloads those totals into the GameManager
 * texts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.Analytics;
using UnityEngine.UI;

public class PowerGenerator : MonoBehaviour
{

    public Transform Power1Parent;
    public Transform Power2Parent;
    public Transform parachutePowerPos;
    public Transform SmokeBoxParent;
    /// <summary>
    /// Static, so every PowerGenerator shares one drop point; Start sets it from dumy.
    /// </summary>
    public static Transform Enemy_Targets;
    public Transform dumy;

    /// <summary>
    /// Pools of inactive pickups; an item is removed while it is out in the world and added back by
    /// addPower when collected.
    /// </summary>
    public List<Transform> allPower1 = new List<Transform>();
    public List<Transform> allPower2 = new List<Transform>();
    public List<Transform> allSmokeBox = new List<Transform>();
    public Transform tempPower;

    /// <summary>
    /// 1 picks the health pool, 2 the air-strike pool; any other value, such as the 0 that
    /// conditioncheck sets, spawns nothing.
    /// </summary>
    public int randCon;
    private bool isparaOn;
    /// <summary>
    /// 1 means drop by parachute; any other value places the pickup directly.
    /// </summary>
    public int randConParashute;
    public int powercon = 2;
    public int paraCon = 2;
    bool hasFunc;

    /// <summary>
    /// Set by PowerUps just before addPower, which reads it to pick the pool and counter.
    /// </summary>
    public static int powercollectedtype;

    public static int airStrikes, healths;


    public Transform SmokeBox;
    public GameObject Smoke;
    public Transform player;
    public GameObject[] activator;
    GameObject levelfuncs;


    // Use this for initialization
    void Start()
    {
        // Runs before the pools are filled, so at this point it only presets the roll fields;
        // randomlyGene reapplies it after each roll.
        conditioncheck();


        Enemy_Targets = dumy;
        // Each pool takes the current children of its parent and hides them, so spawning always
        // starts from inactive items.
        foreach (Transform children in Power1Parent)
        {
            allPower1.Add(children);
            children.gameObject.SetActive(false);
        }
        foreach (Transform children in Power2Parent)
        {
            allPower2.Add(children);
            children.gameObject.SetActive(false);
        }
        foreach (Transform children in SmokeBoxParent)
        {
            allSmokeBox.Add(children);
            children.gameObject.SetActive(false);
        }
        facing_towards_player = false;

    }

    bool facing_towards_player;
    // Update is called once per frame
    void Update()
    {
        // Set by the first parachute drop and not cleared afterwards in this class, so the latest
        // smoke box keeps turning toward the player.
        if (facing_towards_player)
        {
            SmokeBox.LookAt(player);
        }
    }

    public void randomlyGene()
    {
        // The integer Random.Range excludes its upper bound. With powercon 2 this gives 1 or 2,
        // and with paraCon 2 the parachute roll gives 0 or 1.
        randCon = Random.Range(1, powercon + 1);
        randConParashute = Random.Range(0, paraCon);
        // Applied after the roll so the level rules win. For example, on level 3 with EnemyCount 2
        // it always picks the air-strike pool with no parachute, and on levels 8, 12 and 15
        // randCon 0 matches neither branch below.
        conditioncheck();
        if (randCon == 1)
        {
            powerPos(allPower1);

        }
        if (randCon == 2)
        {
            powerPos(allPower2);
        }
    }

    void conditioncheck()
    {
        if (GameManager.instance.templvl == 3)
        {
            if (Complete.EnemyCount == 2)
            {
                randConParashute = 0;
                randCon = 2;
            }
            if (Complete.EnemyCount == 1)
            {
                randConParashute = 1;
                randCon = 1;
            }
        }
        if (GameManager.instance.templvl == 8 || GameManager.instance.templvl == 12 || GameManager.instance.templvl == 15)
        {
            randConParashute = 0;
            randCon = 0;
        }
        if (GameManager.instance.templvl == 10)
        {
            randConParashute = 0;
        }
    }

    /// <summary>
    /// On level 3, shows the tutorial object for the current enemy count; for any other count the
    /// object chosen on an earlier call is reused.
    /// </summary>
    void checkconditionactives()
    {
        if (GameManager.instance.templvl == 3)
        {
            if (Complete.EnemyCount == 2)
            {
                levelfuncs = LevelsFunctions.instance.levelFunc[0];
            }
            if (Complete.EnemyCount == 1)
            {
                levelfuncs = LevelsFunctions.instance.levelFunc[1];
            }
            levelfuncs.SetActive(true);
        }
    }

    /// <summary>
    /// On level 3, moves the same tutorial object onto the pickup; hasFunc is only set here.
    /// </summary>
    void checkconditionPos(Transform powerpos)
    {
        if (GameManager.instance.templvl == 3)
        {
            hasFunc = true;
            if (Complete.EnemyCount == 2)
            {
                levelfuncs = LevelsFunctions.instance.levelFunc[0];
            }
            if (Complete.EnemyCount == 1)
            {
                levelfuncs = LevelsFunctions.instance.levelFunc[1];
            }
            levelfuncs.transform.position = powerpos.position;
        }
    }


    /// <summary>
    /// Expects the list to hold at least one item; the first one is always taken.
    /// </summary>
    void powerPos(List<Transform> allPresentPower)
    {
        if (randConParashute == 1)
        {
            parashutePos(allPresentPower);

            StartCoroutine(delaySound());

        }
        else
        {
            tempPower = allPresentPower[0];
            tempPower.gameObject.SetActive(true);
            allPresentPower.Remove(tempPower);
            // Unparented so the pickup stays put in the world and is no longer counted as a child
            // of the pool parent.
            tempPower.SetParent(null);
            // The pickup floats 2 units above the shared target.
            tempPower.position = Enemy_Targets.position + new Vector3(0, 2, 0);
            checkconditionPos(tempPower);
            checkconditionactives();
            tempPower.gameObject.GetComponent<MeshRenderer>().enabled = true;

        }
    }



    IEnumerator delaySound()
    {
        yield return new WaitForSeconds(2);
        SoundMenager.Singlton.inforcementarrived.Play();

    }

    void parashutePos(List<Transform> allPresentPowers)
    {
        facing_towards_player = true;
        // Takes the first pooled smoke box, which must exist, and carries the pickup as its child
        // so the two fall together.
        SmokeBox = allSmokeBox[0];
        SmokeBox.gameObject.SetActive(true);
        SmokeBox.SetParent(null);
        SmokeBox.GetChild(1).gameObject.SetActive(true);
        allSmokeBox.Remove(SmokeBox);
        tempPower = allPresentPowers[0];
        tempPower.gameObject.SetActive(true);
        allPresentPowers.Remove(tempPower);
        tempPower.SetParent(SmokeBox);
        // The pickup is hidden and its tween paused while it falls; addPower re-enables the
        // renderer for health pickups.
        tempPower.gameObject.GetComponent<MeshRenderer>().enabled = false;
        tempPower.GetComponent<DG.Tweening.DOTweenAnimation>().DOPause();
        // Physics is switched on so the box can fall from 100 units above the target.
        SmokeBox.GetComponent<Rigidbody>().isKinematic = false;
        parachutePowerPos = SmokeBox.GetChild(2);

        tempPower.position = parachutePowerPos.position;
        SmokeBox.position = parachutePowerPos.position;
        SmokeBox.rotation = player.rotation;
        if (GameManager.instance.templvl != 3)
        {
            SmokeBox.position = Enemy_Targets.position + new Vector3(0, 100, 0);

        }
        if (GameManager.instance.templvl == 3)
        {
            SmokeBox.position = Enemy_Targets.position + new Vector3(0, 100, 0);

        }
        if (GameManager.instance.templvl != 3)
        {
            // 0.1 units per second along the target's local down direction, converted to world
            // space.
            SmokeBox.GetComponent<Rigidbody>().velocity = Enemy_Targets.TransformDirection(Vector3.down * 0.1f);
        }
        if (GameManager.instance.templvl == 3)
        {
            SmokeBox.GetComponent<Rigidbody>().velocity = Enemy_Targets.TransformDirection(Vector3.down * 0.1f);
        }
        tempPower.gameObject.GetComponent<MeshRenderer>().enabled = false;
        SmokeBox.GetComponent<parachute>().off(tempPower);
        tempPower.GetComponent<MiniMapComponent>().enabled = false;
        StartCoroutine(parachuteoff(tempPower));
    }

    /// <summary>
    /// The tutorial object appears at once but only moves onto the pickup after 26.2 seconds.
    /// </summary>
    IEnumerator parachuteoff(Transform power)
    {
        checkconditionactives();
        yield return new WaitForSeconds(26.2f);
        checkconditionPos(power);
    }


    public void addsmokeBox(Transform smokeBoxx)
    {
        smokeBoxx.gameObject.SetActive(false);
        // Hides child 0 before the box goes back into the pool under SmokeBoxParent.
        smokeBoxx.GetChild(0).gameObject.SetActive(false);
        allSmokeBox.Add(smokeBoxx);
        smokeBoxx.SetParent(SmokeBoxParent);
    }

    public void addPower(Transform powerTriggerd)
    {
        if (powercollectedtype == 1)
        {
            allPower1.Add(powerTriggerd);
            powerTriggerd.gameObject.SetActive(false);
            powerTriggerd.SetParent(Power1Parent);
            powerTriggerd.gameObject.GetComponent<MeshRenderer>().enabled = true;
            healths++;
            // Saved at once so checkPowersPrefs, called right after by PowerUps, reads back the
            // new total.
            PlayerPrefs.SetInt("Healths", healths);
            GameManager.instance.repairhealth_text.text = healths.ToString();
            if (GameManager.instance.templvl == 3 && Complete.EnemyCount == 1)
            {
                AnalyticsEvent.TutorialStep(6);
            }
        }
        if (powercollectedtype == 2)
        {
            allPower2.Add(powerTriggerd);
            powerTriggerd.gameObject.SetActive(false);
            powerTriggerd.SetParent(Power2Parent);
            airStrikes++;
            PlayerPrefs.SetInt("Airstrikes", airStrikes);
            GameManager.instance.airStrikes_text.text = airStrikes.ToString();
        }

        // Checked after either pickup type, unlike the step-6 event, which fires only for health.
        if (GameManager.instance.templvl == 3 && Complete.EnemyCount == 2)
        {
            AnalyticsEvent.TutorialStep(3);
        }

    }

    public static void checkPowersPrefs()
    {
        // GetInt returns 0 for a missing key, so a first run shows 0 in white; any positive count
        // is shown green.
        healths = PlayerPrefs.GetInt("Healths");
        GameManager.instance.repairhealth_text.text = healths.ToString();

        airStrikes = PlayerPrefs.GetInt("Airstrikes");
        GameManager.instance.airStrikes_text.text = airStrikes.ToString();

        if (healths > 0)
        {
            GameManager.instance.repairhealth_text.color = Color.green;

        }
        if (healths <= 0)
        {
            GameManager.instance.repairhealth_text.color = Color.white;

        }

        if (airStrikes > 0)
        {
            GameManager.instance.airStrikes_text.color = Color.green;

        }
        if (airStrikes <= 0)
        {
            GameManager.instance.airStrikes_text.color = Color.white;

        }
    }
}
