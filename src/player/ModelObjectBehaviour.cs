using System.Collections.Generic;
using UnityEngine;

namespace player
{
    /// <summary>
    /// Runs a model's current animation with the frames and fires its events through
    /// onAnimationEvent when their time comes. A looping animation starts over after its last
    /// event; queued animations follow a finished one, and idle follows the last of them.
    /// </summary>
    public class ModelObjectBehaviour : MonoBehaviour
    {
        public delegate void animationEventDelegate(int idAnimation, string strEventName);
        public event animationEventDelegate onAnimationEvent;

        public int AnimationId { get; private set; }
        private WrapMode _mode;
        private float _speed = 1f;
        private float _time;
        private List<ModelAnimationEventData> _events = new List<ModelAnimationEventData>();
        private int _next;
        /// <summary>The animations still to play after the current one (playAnimationsAndReset).</summary>
        public Queue<int> Queue;
        public Model Owner;

        public void Play(int id, WrapMode mode, float speed, List<ModelAnimationEventData> events)
        {
            AnimationId = id;
            _mode = mode;
            _speed = speed;
            _events = events;
            _events.Sort((a, b) => a.fTime.CompareTo(b.fTime));
            Queue = null;
            _time = 0f;
            _next = 0;
        }

        public void Stop()
        {
            AnimationId = 0;
            _events = new List<ModelAnimationEventData>();
            Queue = null;
        }

        void Update()
        {
            if (AnimationId == 0)
            {
                return;
            }
            _time += Time.deltaTime * _speed;
            while (_next < _events.Count && _events[_next].fTime <= _time)
            {
                ModelAnimationEventData e = _events[_next++];
                if (onAnimationEvent != null)
                {
                    onAnimationEvent(e.idAnimation, e.strEventName);
                }
            }
            if (_next < _events.Count)
            {
                return;
            }
            if (_mode == WrapMode.Loop)
            {
                _time = 0f;
                _next = 0;
            }
            else if (Queue != null)
            {
                Queue<int> queue = Queue;
                if (queue.Count > 0)
                {
                    Owner.playAnimation(queue.Dequeue(), WrapMode.Once, 1f);
                    Queue = queue;
                }
                else
                {
                    Owner.idle();
                }
            }
            else
            {
                AnimationId = 0;
            }
        }
    }
}
