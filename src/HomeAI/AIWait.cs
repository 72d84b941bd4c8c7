/*
 * A timed action that ends once its configured seconds have run out. It counts down by
 * Time.deltaTime on each update and never uses the data object.
 */
using UnityEngine;

namespace HomeAI
{
    public class AIWait : battleAI.AIAction
    {
        float _fWaitSeconds;
        float _fLeftSeconds;

        public AIWait(HomeAIObject aiData, float fSeconds) : base(aiData, null)
        {
            _fWaitSeconds = fSeconds;
        }        
             
        #region override

        public override void onEnter()
        {
            _fLeftSeconds = _fWaitSeconds;
        }

        public override battleAI.EAIActionStatus onExecute()
        {
           
            // With zero seconds, the first frame already drops the count below zero, so the action
            // ends on its first execute.
            _fLeftSeconds -= Time.deltaTime;
            battleAI.EAIActionStatus eStatus = battleAI.EAIActionStatus.eActionRunning;

            // The test is strictly below zero. With 1 second and 0.5 per frame the count goes 0.5,
            // 0, -0.5, so the action ends on the third frame.
            if(_fLeftSeconds < 0)
            {
                _fLeftSeconds = _fWaitSeconds;
                eStatus = battleAI.EAIActionStatus.eActionEnd;
            }

            return eStatus;
        }

        #endregion
    }
}
