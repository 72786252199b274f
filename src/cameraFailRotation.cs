/*
 * Points this object at the target's position once, when the scene starts.
 */
using UnityEngine;

public class cameraFailRotation : MonoBehaviour {

    public Transform target;
    private Vector3 point;
    private float speedMod = 8;
    // Use this for initialization
    void Start () {
        point = target.transform.position;
        transform.LookAt(point);
    }
}
