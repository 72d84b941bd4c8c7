/*
 * An abstract condition leaf. Its update reports eEnd once check returns true and eRunning while
 * it returns false.
 */
namespace battleAI
{
    public abstract class AIConditionNode : AIBaseNode
    {
      

        public abstract bool check();

        public AIConditionNode(AIDataObject aiData) : base(EAINodeType.eCondition, aiData, null)
        {
            
        }

        public override EAINodeStatus update()
        {
            EAINodeStatus eStatus = check() ? EAINodeStatus.eEnd : EAINodeStatus.eRunning;
            return eStatus;
        }
    }
}
