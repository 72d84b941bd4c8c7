/// <summary>
/// Names the exported data file for the AchievementBaseConfigItem table through the inherited
/// _fileName.
/// </summary>
public class AchievementBaseConfig:ConfigDataBase<AchievementBaseConfigItem>
{
	public AchievementBaseConfig() : base()
	{
		_fileName = "export_xml/achievement_base_config.bytes";
	}

}
