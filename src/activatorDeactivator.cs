/*
 * Switches groups of objects on and off after a delay. One pair of lists is applied when the scene
 * starts, and another pair each time a collider with the configured tag enters the trigger. Newly
 * activated objects that carry a Text component have their DOTween animation restarted.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class activatorDeactivator : MonoBehaviour {

    public string colliderTag;
    public GameObject[] deactivator;
    public GameObject[] activator;

    public GameObject[] deactivatorTrig;
    public GameObject[] activatorTrig;

    public float timeDelayStart;
    public float timeDelayrig;

    private void Start()
    {
        StartCoroutine(activeDeactive(timeDelayStart, activator, deactivator));
    }

    public void OnTriggerEnter(Collider col)
    {
        if (col.tag == colliderTag)
        {
            // Each matching entry starts another delayed run.
            StartCoroutine(activeDeactive(timeDelayrig, activatorTrig, deactivatorTrig));
        }
    }

    /// <summary>
    /// Activation runs before deactivation, so an object that appears in both lists ends up
    /// inactive.
    /// </summary>
    IEnumerator activeDeactive(float timedelay, GameObject[] act, GameObject[] deact)
    {
        yield return new WaitForSeconds(timedelay);

        foreach (GameObject objs in act)
        {
            objs.SetActive(true);
            checkText(objs);
        }

        foreach (GameObject objs in deact)
        {
            objs.SetActive(false);
        }
    }

    void checkText(GameObject active)
    {
        if(active.GetComponent<Text>() !=null)
        {
            active.GetComponent<DOTweenAnimation>().DORestart();
        }
    }
}
