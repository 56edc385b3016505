// Stand-in for Unity's UI, AI and SceneManagement members that the game's scripts use: plain
// values, and an agent that walks straight to its destination. It is not Unity.
namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        public float value { get; set; }
    }

    public class Text : Behaviour
    {
        public string text { get; set; }
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        const float speed = 3.5f;
        Vector3? target;

        public Vector3 destination { set => target = value; }

        public float remainingDistance => target == null ? 0f : Vector3.Distance(transform.position, target.Value);

        // Called by StandIn.Frame: a straight, steady walk that never passes the destination.
        internal void Move(float seconds)
        {
            if (target == null) return;
            Vector3 from = transform.position, to = target.Value;
            float left = remainingDistance, step = speed * seconds;
            if (left <= step)
            {
                transform.position = to;
                return;
            }
            float part = step / left;
            transform.position = new Vector3(from.x + (to.x - from.x) * part, from.y + (to.y - from.y) * part, from.z + (to.z - from.z) * part);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    // The scripts only name this namespace in a using; this empty class lets it exist.
    public static class SceneManager
    {
    }
}
