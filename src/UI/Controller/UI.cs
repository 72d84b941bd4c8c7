/*
 * UI layers numbered from BACKGROUND (0) to TOP_TOP (5), plus a window controller interface.
 */
namespace UI.Controller
{
	public enum UILevel
	{
		BACKGROUND,
		NORMAL,
		HIGHT,
		TOP,
		TOP_HIGHT,
		TOP_TOP
	}

	public interface IController
	{
		bool CreateWin(int iDepth, bool byAction);
		bool DestroyWin(bool byAction);
	}
}
