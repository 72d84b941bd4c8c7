/// <summary>
/// Names the exported data file for the ChallengeCopyConfigItem table through the inherited
/// _fileName.
/// </summary>
public class ChallengeCopyConfig:ConfigDataBase<ChallengeCopyConfigItem>
{
	public ChallengeCopyConfig() : base()
	{
		_fileName = "export_xml/challenge_copy_config.bytes";
	}

}
