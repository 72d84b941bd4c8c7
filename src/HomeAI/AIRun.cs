/*
 * An action that walks the HomeAIObject's player toward a point returned by randomRun and stays
 * running until the player is within the NavMeshAgent's stopping distance of that point. On exit
 * it calls idle. The AIAction.update state machine calls the hooks in order: onEnter once,
 * onExecute each tick, then onExit when onExecute reports the end.
 */
using battleAI;
 

namespace HomeAI
{
    public class AIRun : AIAction
    {
       
        HomeAIObject _aiGuildPlayerData;
        /// <summary>
        /// Stays zero until onEnter sets it, and is replaced each time the action is entered.
        /// </summary>
        UnityEngine.Vector3 _v3Target = UnityEngine.Vector3.zero;

        public AIRun(HomeAIObject aiData) : base(aiData, null)
        {
            _aiGuildPlayerData = aiData;
        }

        /// <summary>
        /// With no data object this returns true, so the action ends at once instead of failing.
        /// Otherwise it compares the straight-line distance against stoppingDistance. For example,
        /// a player 0.4 away with a stopping distance of 0.5 has arrived.
        /// </summary>
        public bool checkArrived()
        {
            if (_aiGuildPlayerData == null)
            {
                return true;
            }

            UnityEngine.Vector3 v3PlayerPosition = _aiGuildPlayerData.goPlayer.transform.position;
            float fStopingDis = _aiGuildPlayerData.goPlayer.GetComponent<UnityEngine.NavMeshAgent>().stoppingDistance;

            float fDistance = UnityEngine.Vector3.Distance
                (_v3Target,v3PlayerPosition);
            if (fDistance <= fStopingDis)
            {
                
                return true;
            }

            return false;
        }
         

        #region override

        public override void onEnter()
        {   
            if(_aiGuildPlayerData == null)
            {
                return;
            }

            _v3Target = _aiGuildPlayerData.randomRun();
        }

        public override void onExit()
        {
            if(_aiGuildPlayerData != null)
            {
                _aiGuildPlayerData.idle();
            }
        }

        public override EAIActionStatus onExecute()
        {
            EAIActionStatus eStatus = EAIActionStatus.eActionRunning;

            if(checkArrived())
            {
                eStatus = EAIActionStatus.eActionEnd;
            }

            return eStatus;
        }

        #endregion
    }
}
