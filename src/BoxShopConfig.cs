/// <summary>
/// Names the exported data file for the BoxShopConfigItem table through the inherited _fileName.
/// </summary>
public class BoxShopConfig:ConfigDataBase<BoxShopConfigItem>
{
	public BoxShopConfig() : base()
	{
		_fileName = "export_xml/box_shop_config.bytes";
	}

}
