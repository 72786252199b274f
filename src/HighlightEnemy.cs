/*
 * Casts a ray forward from this object each frame while E1health.E1Highlight is set. When the ray
 * hits an E1-tagged tank, it outlines that tank and hands it to MissileAttack as the target, and
 * it clears both when the ray moves away. The same ray drives tutorial steps. In level 2, the
 * first E1 hit activates levelFunc[1] one second later. In level 3, aiming at an enemy while two
 * remain freezes the player tank, and once one enemy remains it unfreezes the tank and swaps
 * tutorial objects.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class HighlightEnemy : MonoBehaviour
{
    public static HighlightEnemy instance;

    public Material[] tanktexture;

    public GameObject missileAttackebtn;

    public Transform Tank;

    bool onceForFire;
    bool onceForFire2;

    public static bool disabletutFire;

    bool once;
    bool once_de_activator;
    bool once_activator;

    
    /// <summary>
    /// Indices 0 to 3 are used: in level 3, objects 1-3 are hidden first and object 0 is shown one
    /// frame later.
    /// </summary>
    public GameObject[] deactive_activator_deactivater;

    private void Awake()
    {
        instance = this;
    }
    void Start()
    {
        onceForFire = false;
        onceForFire2 = false;
        disabletutFire = false;
        once = true;
        once_de_activator = true;
        once_activator = true;
    }

    void changemat(Material mat)
    {
        mat.SetColor("_EmissionColor", Color.red);
        mat.EnableKeyword("_EMISSION");
        MissileAttack.highlighted = true;
    }
    void hittank(Transform tank)
    {
        MissileAttack.Enemy_Targets = tank;
        MissileAttack.highlighted = true;
    }

    void dontHit(Material mat, GameObject thehit)
    {
        mat.DisableKeyword("_EMISSION");
    }

    void Update()
    {

        // Bit 8 is set and then inverted, so the ray hits every layer except layer 8.
        int layerMask = 1 << 8;

        layerMask = ~layerMask;

        if (E1health.E1Highlight)
        {
            RaycastHit hit;

            if (Physics.Raycast(transform.position, transform.TransformDirection(Vector3.forward), out hit, Mathf.Infinity, layerMask))
            {
                if (hit.collider.tag == "E1")
                {

                    // Aiming straight from one tank to another clears the first one's outline.
                    if (Tank != null && Tank != hit.collider.transform.parent)
                    {
                        Tank.transform.parent.GetComponent<Outline>().enabled = false;
                    }
                    // Tank is the hit collider's parent, and the Outline sits one level higher, on
                    // Tank's own parent.
                    Tank = hit.collider.transform.parent;
                    Tank.transform.parent.GetComponent<Outline>().enabled = true;
                    hittank(Tank);

                }
                else if (Tank != null)
                {
                    Tank.transform.parent.GetComponent<Outline>().enabled = false;
                }


                if (hit.collider.tag != "E1")
                {

                    // Runs after the outline branch, so any non-E1 hit drops the missile target
                    // while Tank keeps its last value.
                    MissileAttack.highlighted = false;
                    MissileAttack.Enemy_Targets = null;
                }

                if (!onceForFire)
                {
                    
                    // Starts the coroutine on the first E1 hit in level 2; the flag is set at
                    // once, so later frames don't start the one-second wait again.
                    if (GameManager.instance.templvl == 2 && hit.collider.tag == "E1")
                    {
                        StartCoroutine(activeFire());
                        onceForFire = true;
                        

                        AnalyticsEvent.TutorialStep(3);
                    }
                }

                if (!onceForFire2)
                {
                    
                    // Reports step 9 once, on the first level-2 E1 hit while Complete.EnemyCount
                    // is 1.
                    if (GameManager.instance.templvl == 2 && hit.collider.tag == "E1" && Complete.EnemyCount == 1)
                    {
                        
                        onceForFire2 = true;
                        AnalyticsEvent.TutorialStep(9);
                    }
                }


                // With two enemies left in level 3, the player tank's rigidbody is kinematic only
                // while the ray rests on an E1 collider.
                if (GameManager.instance.templvl == 3 && Complete.EnemyCount == 2 && hit.collider.tag == "E1")
                {
                    GameManager.instance.Rtc_Tank.GetComponent<Rigidbody>().isKinematic = true;
                    
                }

                if (GameManager.instance.templvl == 3 && Complete.EnemyCount == 2 && hit.collider.tag != "E1")
                {
                    GameManager.instance.Rtc_Tank.GetComponent<Rigidbody>().isKinematic = false;
                    

                }

            }
            // A ray that hits nothing has left the enemy too: outline, target and the level-3 freeze
            // are cleared as for a non-E1 hit.
            else
            {
                if (Tank != null)
                {
                    Tank.transform.parent.GetComponent<Outline>().enabled = false;
                }
                MissileAttack.highlighted = false;
                MissileAttack.Enemy_Targets = null;
                if (GameManager.instance.templvl == 3 && Complete.EnemyCount == 2)
                {
                    GameManager.instance.Rtc_Tank.GetComponent<Rigidbody>().isKinematic = false;
                }
            }

            // Checked on every highlighting frame, hit or not: the first frame unfreezes the tank
            // and hides objects 1-3, the next shows object 0, and after that both flags stop any
            // further work.
            if ( GameManager.instance.templvl == 3 && Complete.EnemyCount == 1)
            {
                if (once_de_activator)
                {
                    GameManager.instance.Rtc_Tank.GetComponent<Rigidbody>().isKinematic = false;

                    deactive_activator_deactivater[1].SetActive(false);
                    deactive_activator_deactivater[2].SetActive(false);
                    deactive_activator_deactivater[3].SetActive(false);

                    once_de_activator = false;
                    AnalyticsEvent.TutorialStep(5);

                }
                else if (!once_de_activator && once_activator)
                {
                    deactive_activator_deactivater[0].SetActive(true);
                    once_activator = false;
                }
                

            }


        }




    }

    /// <summary>
    /// Waits one second after the first aim before calling conditioncheck.
    /// </summary>
    IEnumerator activeFire()
    {
        yield return new WaitForSeconds(1f);

        conditioncheck();
    }

    void conditioncheck()
    {

        // The level is checked again after the wait, so a level change during that second skips
        // the activation.
        if (GameManager.instance.templvl == 2)
        {

            // levelFunc[1] is activated before its LevelStarterArg is called, because a coroutine
            // can't start on an inactive object.
            LevelsFunctions.instance.levelFunc[1].SetActive(true);
            LevelsFunctions.instance.levelFunc[1].GetComponent<LevelStarterArg>().ActiveDeactiveOnClick();
        }

    }


    void ConditionDisable()
    {

        GameManager.instance.Rtc_Tank.GetComponent<Rigidbody>().isKinematic = false;
        once = false;
    }

}
