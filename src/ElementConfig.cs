/// <summary>
/// Config data collection of ElementConfigItem entries whose constructor only sets _fileName.
/// </summary>
public class ElementConfig : ConfigDataBase<ElementConfigItem>
{
    public ElementConfig()
    {
        _fileName = "export_xml/element_config.bytes";
    }
}
