/*
 * Applies the same delayed activate-then-deactivate step as LevelStarter, but only when
 * ActiveDeactiveOnClick is called, and it waits timer seconds first.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;


public class LevelStarterArg : MonoBehaviour
{

    public GameObject[] activator;
    public GameObject[] deactivator;
    public float timer;
    public void ActiveDeactiveOnClick()
    {
        // Each call starts a separate coroutine, so calling it twice runs the toggle twice.
        StartCoroutine(activeDeactive(timer, deactivator, activator));
    }

    IEnumerator activeDeactive(float delaytime,GameObject[] deactives, GameObject[] actives)
    {
        yield return new WaitForSeconds(delaytime);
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
        // An activated object with a Text also needs a DOTweenAnimation, which is restarted here.
        if(active.GetComponent<Text>() != null)
        {
            active.GetComponent<DOTweenAnimation>().DORestart();
        }
    }




}
