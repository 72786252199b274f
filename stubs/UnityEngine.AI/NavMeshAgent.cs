// Stand-in for Unity's navigation agent (UnityEngine.AI.NavMeshAgent), plainly: while enabled it
// moves straight toward its destination at its speed, stopping within stoppingDistance.
using StandIn;

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public float stoppingDistance;
        public Vector3 destination { get; private set; }
        public Vector3 velocity { get; private set; }
        bool hasPath;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            hasPath = true;
            return true;
        }

        internal void Move(float dt)
        {
            velocity = Vector3.zero;
            if (!enabled || !hasPath || dt <= 0f || !gameObject.activeInHierarchy) return;
            Vector3 from = transform.position, to = new Vector3(destination.x, from.y, destination.z);
            if ((to - from).magnitude <= System.Math.Max(stoppingDistance, 0.01f)) return;
            Vector3 next = Vector3.MoveTowards(from, to, speed * dt);
            velocity = (next - from) / dt;
            transform.position = next;
        }
    }
}
