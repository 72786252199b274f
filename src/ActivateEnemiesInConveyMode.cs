/*
 * Turns on the assigned Enemy once an object tagged Player leaves this object's trigger.
 */
using UnityEngine;

public class ActivateEnemiesInConveyMode : MonoBehaviour
{

    bool OutRange;
    public GameObject Enemy;

    void OnTriggerExit(Collider other)
    {
        OutRange = false;

        if (other.tag == "Player")
        {
            Enemy.SetActive(true);
        }
    }
}
