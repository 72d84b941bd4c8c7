/*
 * An animation event record holding an animation id, a float time and an event name.
 */
namespace player
{
	public struct ModelAnimationEventData
	{
		public int idAnimation;

		public float fTime;

		public string strEventName;
	}
}
