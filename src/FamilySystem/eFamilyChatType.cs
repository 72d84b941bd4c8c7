/*
 * Sorts family chat entries into seven kinds, with none as the zero default.
 */
namespace FamilySystem
{
	public enum eFamilyChatType
	{
		none,
		normal,
		visit,
		gift,
		join,
		letOut,
		manage
	}
}
