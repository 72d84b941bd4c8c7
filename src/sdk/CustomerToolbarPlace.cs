/*
 * Six toolbar positions from top-left to bottom-right, numbered 1 through 6.
 */
namespace sdk
{
	public enum CustomerToolbarPlace
	{
		QUICK_SDK_TOOLBAR_TOP_LEFT = 1,
		QUICK_SDK_TOOLBAR_TOP_RIGHT,
		QUICK_SDK_TOOLBAR_MID_LEFT,
		QUICK_SDK_TOOLBAR_MID_RIGHT,
		QUICK_SDK_TOOLBAR_BOT_LEFT,
		QUICK_SDK_TOOLBAR_BOT_RIGHT
	}
}
