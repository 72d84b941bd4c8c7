/*
 * A composite that ticks its children within one update. In eAnd mode it records the indices of
 * children that have ended, skips them on later ticks, and ends once every child has ended, then
 * clears the record. In eOr mode it ends as soon as any child ends. Entry requires every child's
 * access to pass.
 */
using System;
using System.Collections.Generic;

namespace battleAI
{
    public class AIParallelNode : AIBaseNode
    {
        EAIParallelLogicType _eLogicType = EAIParallelLogicType.eAnd;
        /// <summary>
        /// Positions in _listChildren of the children that have ended; only eAnd mode adds entries.
        /// </summary>
        List<int> _listEndNodeIdexs = new List<int>();

        public AIParallelNode(
             AIDataObject aiData
            , EAIParallelLogicType eLogicType
            , AIConditionNode condition = null) : base(EAINodeType.ePriority, aiData, condition)
        {
            _eLogicType = eLogicType;

        }

        public override bool accessCheck()
        {
            // can enter only if every child can be entered
            foreach (AIBaseNode node in _listChildren)
            {
                // Each child's access also runs that child's own accessCheck, which for priority
                // or sequence children selects their active child.
                if (!node.access())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Example in eAnd mode with three children: child 1 ends on the first tick, and children 0
        /// and 2 end on the second. On the second tick three indices are recorded, so the node
        /// clears the record and returns eEnd.
        /// </summary>
        public override EAINodeStatus update()
        {
            for (int i = 0; i < _listChildren.Count; i++)
            {
                if (_eLogicType == EAIParallelLogicType.eAnd)
                {
                    if (_listEndNodeIdexs.Contains(i))
                    {
                        continue;
                    }

                    AIBaseNode node = _listChildren[i];
                    EAINodeStatus eStatus = node.update();
                    if (eStatus == EAINodeStatus.eEnd)
                    {
                        _listEndNodeIdexs.Add(i);
                    }
                }
                else
                {
                    // once one endnode has benn ended, just this node should end
                    if (_eLogicType == EAIParallelLogicType.eOr)
                    {
                        // Children after the first one to end are not updated on that tick.
                        AIBaseNode node = _listChildren[i];
                        EAINodeStatus eStatus = node.update();
                        if (eStatus == EAINodeStatus.eEnd)
                        {
                            return EAINodeStatus.eEnd;
                        }
                    }
                }
            }

            // eOr mode never records indices, so for eOr this only holds when there are no
            // children. In either mode an empty child list ends at once.
            if (_listChildren.Count == _listEndNodeIdexs.Count)
            {
                _listEndNodeIdexs.Clear();
                return EAINodeStatus.eEnd;
            }

            return EAINodeStatus.eRunning;
        }

        public override void removeNode(AIBaseNode node)
        {
            if (_eLogicType == EAIParallelLogicType.eAnd)
            {
                // The index is looked up before base.removeNode, while the node is still in the
                // list. An absent node gives -1, which is never recorded.
                int nIndex = _listChildren.IndexOf(node);
                if (_listEndNodeIdexs.Contains(nIndex))
                {
                    _listEndNodeIdexs.Remove(nIndex);
                }
            }

            base.removeNode(node);
        }

        public override void clear()
        {
            if (_eLogicType == EAIParallelLogicType.eAnd)
            {
                _listEndNodeIdexs.Clear();
            }

            // Children are cleared in both modes; only clearing the ended-index list depends on
            // the mode.
            foreach (AIBaseNode node in _listChildren)
            {
                node.clear();
            }
        }
    }
}
