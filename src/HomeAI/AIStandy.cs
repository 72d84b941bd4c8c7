 
/*
 * An action that sets the HomeAIObject to idle on entry and ends on its first execute, so a single
 * update call finishes it and returns eEnd.
 */
using UnityEngine;

namespace HomeAI
{
    public class AIStandy : battleAI.AIAction
    {

        HomeAIObject _aiGuildPlayerData;

        public AIStandy(HomeAIObject aiData) : base(aiData, null)
        {
            _aiGuildPlayerData = aiData;
        }

        public override void onEnter()
        {
            if (_aiGuildPlayerData != null)
            {
                _aiGuildPlayerData.idle();
            }
        }

        public override battleAI.EAIActionStatus onExecute()
        {
            
            return battleAI.EAIActionStatus.eActionEnd;
        }
    }
}
