/*
 * Asset path kinds: eNone is zero, followed by Resources, StreamingAssets and persistent.
 */
namespace customerPath
{
	public enum EAssetPathType
	{
		eNone,
		eResources,
		eStreamingAssets,
		ePersistent
	}
}
