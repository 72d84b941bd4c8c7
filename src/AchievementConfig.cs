/// <summary>
/// Names the exported data file for the AchievementConfigItem table through the inherited
/// _fileName.
/// </summary>
public class AchievementConfig:ConfigDataBase<AchievementConfigItem>
{
	public AchievementConfig() : base()
	{
		_fileName = "export_xml/achievement.bytes";
	}

}
