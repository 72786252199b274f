/*
 * Creates a marker object at the tank's starting position. While EnemyShooting.enemyTeritory is
 * true, each frame finds the RTC_TankController object and sends the agent toward it; otherwise
 * the agent heads back to the marker.
 */
using UnityEngine;
using UnityEngine.AI;

public class navmeshagent : MonoBehaviour {

	public Transform target;
	NavMeshAgent agent;
	GameObject empty;
    
    void Start()
    {
        agent = GetComponent<NavMeshAgent>();
        empty = new GameObject("Tank Guarding Position");
        empty.GetComponent<Transform>().position = transform.position;
    }
    
    void Update()
    {
        if (EnemyShooting.enemyTeritory)
        {
            target = FindObjectOfType<RTC_TankController>().GetComponent<Transform>();
            agent.SetDestination(target.position);
        }
        else
        {
            agent.SetDestination(empty.GetComponent<Transform>().position);
        }
    }
}
