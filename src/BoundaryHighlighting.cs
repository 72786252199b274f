/*
 * Shows this object's mesh while an object tagged Player is inside its trigger, and hides it again
 * when that object leaves.
 */
using UnityEngine;

public class BoundaryHighlighting : MonoBehaviour {
    private void OnTriggerEnter(Collider other)
    {
        if(other.tag == "Player")
        {
            gameObject.GetComponent<MeshRenderer>().enabled = true;
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.tag == "Player")
        {
            gameObject.GetComponent<MeshRenderer>().enabled = false;
        }
    }
}
