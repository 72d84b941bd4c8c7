/*
 * Number kinds start at 1, so ePhy is 1, eCrit is 7 and zero names nothing.
 */
namespace battleClient.number
{
	public enum ENumberType
	{
		ePhy = 1,
		eWater,
		eFire,
		eWind,
		eMiss,
		eEMiss,
		eCrit
	}
}
