/*
 * Runs its children one after another. access starts at the first child, and update ticks the
 * active child. When that child ends, the node clears it, moves to the next and reports eRunning,
 * until the last child ends and it resets and returns eEnd. access must pass before update,
 * because update calls the active child directly.
 */
using System;

namespace battleAI
{
    public class AISequenceNode : AIBaseNode
    {
       
        protected AIBaseNode _activeNode = null;
        int _nActiveIndex = -1;

        public AISequenceNode(
            AIDataObject aiData
            , AIConditionNode condition) : base(EAINodeType.eSequence, aiData, condition)
        {

        }

        public override bool accessCheck()
        {
            bool bAccess = true;

            if (_activeNode == null)
            {
                // Requires at least one child, since indexing an empty list throws.
                bAccess = _listChildren[0].access();
                if (bAccess)
                {
                    _activeNode = _listChildren[0];
                    _nActiveIndex = 0;
                }
                return bAccess;
            }
            else
            {
                // While a child is active, only that child's accessCheck is asked, so its
                // precondition is not tested again.
                bAccess = _activeNode.accessCheck();
            }

            return bAccess;
        }


        public override EAINodeStatus update()
        {
            EAINodeStatus eStatus = _activeNode.update();

            if (eStatus == EAINodeStatus.eEnd)
            {
                // With three children the index goes 0, 1, 2 as each ends. After the third ends it
                // becomes 3, equal to Count, so the node resets to -1 and passes eEnd up.
                ++_nActiveIndex;

                // reach the end

                if (_nActiveIndex >= _listChildren.Count)
                {
                    _activeNode.clear();
                    _activeNode = null;
                    _nActiveIndex = -1;
                }
                else
                {
                    _activeNode.clear();
                    _activeNode = _listChildren[_nActiveIndex];
                    eStatus = EAINodeStatus.eRunning;
                }

            }

            return eStatus;
        }

        /// <summary>
        /// The active child is dropped here without its own clear call, but the loop below clears
        /// every child anyway.
        /// </summary>
        public override void clear()
        {
            if (_activeNode != null)
            {
                _activeNode = null;
                _nActiveIndex = -1;
            }

            foreach (AIBaseNode node in _listChildren)
            {
                node.clear();
            }
        }
    }
}
