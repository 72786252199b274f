/*
 * Scrolls the track texture while the NavMeshAgent is moving and sets the shared movingWheels.f
 * flag to match.
 */
using UnityEngine;
using UnityEngine.AI;

public class movingTankChain : MonoBehaviour {

	public  NavMeshAgent agent;

    void Update()
    {
        if (agent.velocity.magnitude > 0){
			GetComponent<MeshRenderer>().material.mainTextureOffset = new Vector2(Time.time * 0, Time.time*1.0f);
			movingWheels.f = true;
		}else{
			movingWheels.f = false;
		}
	}
}
