// Stand-in for the A* Pathfinding Project's RichAI and Path: the agent walks straight to its target
// with the frame loop and reports arrival.
using UnityEngine;

namespace Pathfinding
{
    public class Path
    {
        public bool error;
    }

    public class RichAI : MonoBehaviour
    {
        public Transform target;
        public float maxSpeed = 1f;
        public float endReachedDistance = 0.01f;
        bool mReached;

        protected virtual void Start() { }

        /// <summary>Moves maxSpeed units a second toward the target; OnTargetReached runs once on each arrival.</summary>
        protected virtual void Update()
        {
            if (target == null) return;
            Vector3 pos = transform.position, goal = target.position;
            float dist = Vector3.Distance(pos, goal), step = maxSpeed * Time.deltaTime;
            if (dist > endReachedDistance)
            {
                mReached = false;
                transform.position = dist <= step ? goal : Vector3.Lerp(pos, goal, step / dist);
                dist = Vector3.Distance(transform.position, goal);
            }
            if (dist <= endReachedDistance && !mReached)
            {
                mReached = true;
                OnTargetReached();
            }
        }

        protected virtual void OnTargetReached() { }
    }
}
