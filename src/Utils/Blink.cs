/*
 * Blinks its GameObject by switching it active and inactive on a repeating timer, which starts
 * from Awake or from play.
 */
using UnityEngine;

namespace Utils
{
    public class Blink : MonoBehaviour
    {
        public float CycleTime = 1.0f;
        public float VisibleBlank = 0;
        public float StartDelay = 0;
        public bool PlayerOnAwake = false;
        public bool VisibleOnAwake = false;

        //--------------------
        private bool _bPlaying = false;
        private bool _bVisible = true;

        public void play()
        {
            // Cancels the running timer, so a second play restarts the schedule instead of
            // doubling it.
            if (_bPlaying)
            {
                CancelInvoke("blinkCycleImpl");
            }
            InvokeRepeating("blinkCycleImpl", StartDelay, CycleTime);
            _bPlaying = true;
        }

        private void blinkCycleImpl()
        {
            // Ticks alternate: one schedules reactivation after VisibleBlank seconds, and the next
            // deactivates at once. _bVisible tracks which tick comes next.
            if (_bVisible)
            {
                Invoke("visibleImpl", VisibleBlank);
            }
            else
            {
                gameObject.SetActive(false);
            }
            _bVisible = !_bVisible;
        }

        private void visibleImpl()
        {
            gameObject.SetActive(true);
        }

        // Use this for initialization
        void Awake()
        {
            // Keeps the reactivation delay within one cycle.
            VisibleBlank = Mathf.Min(VisibleBlank, CycleTime);
            _bPlaying = PlayerOnAwake ? true : false;
            _bVisible = VisibleOnAwake ? true : false;
            gameObject.SetActive(_bVisible);
            if (_bPlaying) this.play();
        }
    }
}
