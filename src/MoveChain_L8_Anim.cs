/*
 * Scrolls the agent's material texture vertically with time each frame and keeps movingWheels.f
 * true.
 */
using UnityEngine;

public class MoveChain_L8_Anim : MonoBehaviour {

    public GameObject agent;
    void Update()
    {
        agent.GetComponent<MeshRenderer>().material.mainTextureOffset = new Vector2(Time.time * 0, Time.time * 1.0f);
        movingWheels.f = true;
    }
}
