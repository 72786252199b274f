// Stand-in for Unity's navigation agent (UnityEngine.AI.NavMeshAgent), plainly: while enabled it
// moves straight toward its destination at its speed, stopping within stoppingDistance. Its
// starting and stopping, which a player sees, are traced.
using StandIn;

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public float stoppingDistance;
        public Vector3 destination { get; private set; }
        public Vector3 velocity { get; private set; }
        bool hasPath, moving;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            hasPath = true;
            return true;
        }

        internal void Move(float dt)
        {
            velocity = Vector3.zero;
            if (dt <= 0f) return;
            Vector3 from = transform.position, to = new Vector3(destination.x, from.y, destination.z);
            if (enabled && hasPath && gameObject.activeInHierarchy && (to - from).magnitude > System.Math.Max(stoppingDistance, 0.01f))
            {
                Vector3 next = Vector3.MoveTowards(from, to, speed * dt);
                velocity = (next - from) / dt;
                transform.position = next;
            }
            bool now = velocity.sqrMagnitude > 0f;
            if (now != moving) Trace.Line((now ? "moving: " : "stopped: ") + name);
            moving = now;
        }
    }
}
