/*
 * Shows tutorial hints and enemies, and sends tutorial-step analytics, when this object's trigger
 * meets colliders tagged check1, check2 or check3.
 */
using UnityEngine;
using UnityEngine.Analytics;

public class analyticsConditions : MonoBehaviour {

    public GameObject EnemyL3;
    public GameObject[] infoL3;

    public GameObject EnemyL2;
    public GameObject[] infoL2;

    public GameObject EnemyL2B;
    public GameObject[] infoL2B;

    private void OnTriggerEnter(Collider other)
    {
        if(other.tag =="check1")
        {
            foreach (GameObject info in infoL2)
            {
                info.SetActive(true);
            }

            AnalyticsEvent.TutorialStep(1);
        }

        // check2 sends step 6 before showing EnemyL2B and its hints.
        if (other.tag == "check2")
        {
            AnalyticsEvent.TutorialStep(6);

            EnemyL2B.SetActive(true);
            foreach (GameObject info in infoL2B)
            {
                info.SetActive(true);
            }
        }

        // check3 sends step 1 again, the same step as check1, then activates EnemyL3 and its
        // hints.
        if (other.tag == "check3")
        {
            AnalyticsEvent.TutorialStep(1);

            EnemyL3.SetActive(true);
            foreach (GameObject info in infoL3)
            {
                info.SetActive(true);
            }
        }
    }
}
