/// <summary>
/// Base type for config loaders. LoadXML, ClearData and ReloadData do nothing here, and IsLoadedXML
/// returns false.
/// </summary>
public class ConfigDataCommon
{
	public ConfigDataCommon()
	{

	}

	public virtual void LoadXML()
	{

	}

	public virtual void ClearData()
	{

	}

	public virtual void ReloadData()
	{

	}

	public virtual bool IsLoadedXML()
	{
		return false;
	}
}
