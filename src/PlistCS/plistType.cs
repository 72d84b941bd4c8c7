/*
 * Chooses a plist format: Auto, Binary or Xml, numbered from zero.
 */
namespace PlistCS
{
	public enum plistType
	{
		Auto,
		Binary,
		Xml
	}
}
