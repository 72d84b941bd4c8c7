/*
 * Battle AI enums for player and action status, behaviour node kinds, parallel logic, node status,
 * condition checks and follow actions.
 */
namespace battleAI
{
	public enum EAIPlayerStatus
	{
		eIdle,
		eRunning,
		eAttacking
	}

	public enum EAIActionStatus
	{
		eActionReady,
		eActionRunning,
		eActionEnd
	}

	public enum EAINodeType
	{
		eNone,
		ePriority,
		eSequence,
		eParallel,
		eCondition,
		eAction
	}

	public enum EAIParallelLogicType
	{
		eAnd,
		eOr
	}

	public enum EAINodeStatus
	{
		eRunning,
		eEnd
	}

	public enum EConditionCheckType
	{
		eTrue,
		eFalse
	}

	public enum EFollowAction
	{
		eNone,
		eListen,
		eCancel
	}
}
