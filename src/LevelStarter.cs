/*
 * Toggles groups of objects for a level step. On Start it applies one activate/deactivate set at
 * once and a second set after timeOfStartdelay seconds. When a collider tagged colliderTag enters
 * the trigger, it applies a third set after timeOfTrigDelay. A matching entry can also start
 * victory work, freeze the player tank's rigidbody, and switch this object off 0.2 s after the
 * trigger set runs.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class LevelStarter : MonoBehaviour
{
    public string colliderTag;

    public GameObject[] deactivator;
    public GameObject[] activator;

    public GameObject[] deactivatorDelayed;
    public GameObject[] activatorDelayed;

    public GameObject[] deactivatorOnTrig;
    public GameObject[] activatorOnTrig;

    public float timeOfTrigDelay;

    public bool islast;


    public bool shouldselfDest;

    public float timeOfStartdelay;

    public bool shouldStopTrig;
    void Start()
    {

        StartCoroutine(activeDeactive(0f,deactivator,activator));
        StartCoroutine(activeDeactive(timeOfStartdelay, deactivatorDelayed, activatorDelayed));
    }

    

    public void OnTriggerEnter(Collider col)
    {
       
        if (col.tag == colliderTag)
        {
            if (islast)
            {
                GameManager.instance.startVictoryWork();
                
            }
            StartCoroutine(activeDeactive(timeOfTrigDelay, deactivatorOnTrig, activatorOnTrig));

            // Scheduled on every matching entry, but turnSelfOff only acts when shouldselfDest is
            // set.
            Invoke("turnSelfOff", (timeOfTrigDelay + .2f));

            if (shouldStopTrig)
            {
                GameManager.instance.Rtc_Tank.GetComponent<Rigidbody>().isKinematic = true;

                
            }

            
        }
    }

    void turnSelfOff()
    {
        if (shouldselfDest)
        {
            gameObject.SetActive(false);
        }


    }

    IEnumerator activeDeactive(float delaytime,GameObject[] deactives, GameObject[] actives)
    {
        yield return new WaitForSeconds(delaytime);
        // Activation runs before deactivation, so an object listed in both arrays ends up
        // inactive.
        foreach(GameObject activate in actives)
        {
            activate.SetActive(true);
            checkText(activate);
        }

        foreach(GameObject deactivate in deactives)
        {
            deactivate.SetActive(false);
        }

        

        

    }

    void checkText(GameObject active)
    {
        // Only objects with a Text get their DOTweenAnimation restarted, so any such object must
        // also carry that component.
        if(active.GetComponent<Text>() != null)
        {
            active.GetComponent<DOTweenAnimation>().DORestart();
        }
    }

}
