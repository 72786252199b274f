/*
 * Ends the level in victory when an object tagged convey enters this trigger, freezing the tank's
 * physics first.
 */
using UnityEngine;

public class ConveyCompleteLevel : MonoBehaviour {

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "convey")
        {
            GameManager.instance.Rtc_Tank.GetComponent<Rigidbody>().isKinematic = true;

            GameManager.instance.startVictoryWork();
        }
    }
}
