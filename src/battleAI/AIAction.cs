/*
 * The base leaf node of the behaviour tree. update drives a small state machine: onEnter runs
 * once, onExecute runs on each tick while the action is running, and onExit runs when onExecute
 * reports the end. The action then returns to ready, so the next update starts a fresh run.
 * Subclasses override the three hooks, and adding or removing children is refused.
 */
using Utils;

namespace battleAI
{
    public class AIAction : AIBaseNode
    {
        EAIActionStatus _eActionStatus = EAIActionStatus.eActionReady;


        public AIAction(
            AIDataObject aiData
            , AIConditionNode condition = null) : base(EAINodeType.eAction, aiData, condition)
        {

        }

        public virtual void onEnter()
        {

        }

        public virtual void onExit()
        {

        }

        public virtual EAIActionStatus onExecute()
        {
            return EAIActionStatus.eActionEnd;
        }


        /// <summary>
        /// With the default hooks, one call goes from ready to running to end and returns eEnd. A
        /// subclass that returns eActionRunning keeps the node at eRunning and skips onEnter on
        /// later calls.
        /// </summary>
        public override EAINodeStatus update()
        {
            EAINodeStatus eStatus = EAINodeStatus.eRunning;
            if (_eActionStatus == EAIActionStatus.eActionReady)
            {
                onEnter();
                _eActionStatus = EAIActionStatus.eActionRunning;
            }

            if (_eActionStatus == EAIActionStatus.eActionRunning)
            {
                _eActionStatus = onExecute();
            }

            if (_eActionStatus == EAIActionStatus.eActionEnd)
            {
                onExit();
                eStatus = EAINodeStatus.eEnd;
                _eActionStatus = EAIActionStatus.eActionReady;
            }
            return eStatus;
        }

        public override void addNode(AIBaseNode node)
        {
            LogSys.LogError(" Cannot add a node into action");
        }

        public override void removeNode(AIBaseNode node)
        {
            LogSys.LogError(" Cannot remove a node from action");
        }

        /// <summary>
        /// Returns to ready without calling onExit, so the next update starts again with onEnter.
        /// </summary>
        public override void clear()
        {
            _eActionStatus = EAIActionStatus.eActionReady;
        }
    }
}
