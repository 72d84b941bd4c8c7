/*
 * Effect motion kinds: default, line track or parabola track, numbered from zero.
 */
namespace effect
{
	public enum EEffectBehaviour
	{
		eDefault,
		eLineTrack,
		eParabolaTrack
	}
}
