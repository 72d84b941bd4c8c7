/*
 * The common base for all behaviour-tree nodes. It stores the node type, the AIDataObject, an
 * optional precondition and a list of children. access is the gate a parent tests before running a
 * node: it combines the precondition with the accessCheck hook. Composites and actions override
 * update, clear and the child methods.
 */
using System.Collections.Generic;

namespace battleAI
{
    public class AIBaseNode
    {
        protected EAINodeType _eNodeType;
        protected string _strName = string.Empty;
        protected AIConditionNode _preCondition = null;
        /// <summary>
        /// Starts as eEnd, and this base class's update never changes it.
        /// </summary>
        protected EAINodeStatus _eNodeStatus = EAINodeStatus.eEnd;

        /// <summary>
        /// Kept in insertion order. Priority and sequence nodes use this order for child priority
        /// and for run order.
        /// </summary>
        protected List<AIBaseNode> _listChildren = new List<AIBaseNode>();

        protected AIDataObject _aiData = null;

        public AIBaseNode(EAINodeType eType, AIDataObject aiData, AIConditionNode condition)
        {
            _eNodeType = eType;
            _aiData = aiData;
            _preCondition = condition;
        }

        public string Name
        {
            get
            {
                return _strName;
            }
        }

        public EAINodeType NodeType
        {
            get
            {
                return _eNodeType;
            }
        }

        public EAINodeStatus Status
        {
            get
            {
                return _eNodeStatus;
            }
        }

        /// <summary>
        /// A node without a precondition passes.
        /// </summary>
        public virtual bool checkPreCondtion()
        {
            if (_preCondition == null)
            {
                return true;
            }
            else
            {
                return _preCondition.check();
            }
        }

        public virtual bool accessCheck()
        {
            return true;
        }

        /// <summary>
        /// The precondition is tested first, so accessCheck only runs when it holds. That order
        /// matters because in priority and sequence nodes accessCheck also picks the active child.
        /// </summary>
        public bool access()
        {
            if (!checkPreCondtion())
            {
                return false;
            }

            if (!accessCheck())
            {
                return false;
            }

            return true;
        }

        public virtual EAINodeStatus update()
        {
            return EAINodeStatus.eEnd;
        }

        /// <summary>
        /// A null node is ignored. The same node can be added twice and is then stored twice.
        /// </summary>
        public virtual void addNode(AIBaseNode node)
        {
            if (node == null)
            {
                return;
            }

            _listChildren.Add(node);
        }

        public virtual void removeNode(AIBaseNode node)
        {
            if (node == null)
            {
                return;
            }

            // List.Remove drops only the first match and does nothing if the node is not in the
            // list.
            _listChildren.Remove(node);
        }

        public virtual void clear()
        {

        }

        public string nodeName()
        {
            // Returns the runtime type's full name, not _strName.
            string strName = this.GetType().FullName;
            return strName;
        }
    }
}
