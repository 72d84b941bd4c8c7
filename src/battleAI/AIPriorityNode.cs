/*
 * A selector. When access is checked, it picks the first child in list order whose access passes,
 * and update then runs only that child until it ends. Switching to a different child clears the
 * old one. When the child ends it is cleared and dropped, so the next access chooses again.
 */
namespace battleAI
{
    public class AIPriorityNode : AIBaseNode
    {
        protected AIBaseNode _activeNode = null;

        public AIPriorityNode(
            AIDataObject aiData
            , AIConditionNode condition = null) : base(EAINodeType.ePriority, aiData, condition)
        {

        }

        /// <summary>
        /// Runs on every access call, so a child earlier in the list can take over from a later one
        /// that is still running.
        /// </summary>
        public override bool accessCheck()
        {
            foreach (AIBaseNode node in _listChildren)
            {
                if (node.access())
                {
                    if (_activeNode != null && _activeNode != node)
                    {
                        _activeNode.clear();
                    }
                    _activeNode = node;
                    return true;
                }
            }

            return false;
        }

        public override EAINodeStatus update()
        {
            // With no active child, because access was not called or failed, update ends at once.
            if (_activeNode == null)
            {
                _eNodeStatus = EAINodeStatus.eEnd;
                return _eNodeStatus;
            }

            _eNodeStatus = _activeNode.update();
            if (_eNodeStatus == EAINodeStatus.eEnd)
            {
                _activeNode.clear();
                _activeNode = null;
            }

            return _eNodeStatus;
        }

        public override void clear()
        {
            if (_activeNode != null)
            {
                _activeNode.clear();
                _activeNode = null;
            }
        }
    }
}
