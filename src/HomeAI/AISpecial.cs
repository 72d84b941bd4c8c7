 
 
/*
 * An action that calls special on the HomeAIObject when entered and reports the end on its first
 * execute, so one base update runs its whole enter, execute and exit cycle.
 */
namespace HomeAI
{
    public class AISpecial : battleAI.AIAction
    {

        HomeAIObject _aiGuildPlayerData;

        public AISpecial(HomeAIObject aiData) : base(aiData, null)
        {
            _aiGuildPlayerData = aiData;
        }

        #region override

        public override void onEnter()
        {
            if (_aiGuildPlayerData != null)
            {
                _aiGuildPlayerData.special();
            }
        }

        public override battleAI.EAIActionStatus onExecute()
        {
            return battleAI.EAIActionStatus.eActionEnd;
        }

        #endregion
    }
}
