/*
 * Lists five health bar colours, numbered from zero in the order they are declared.
 */
namespace CustomerHPBar
{
	public enum HPBarColor
	{
		eGreen,
		eRed,
		eBlue,
		eWhite,
		eYellow
	}
}
