using System.Collections.Generic;
using System.Security;
using Mono.Xml;
using UnityEngine;

/// <summary>
/// A config table: reads Resources/&lt;_fileName&gt; (XML, one element per row under the root), has each
/// row parsed by a new T and keeps it under the key that row's Parse sets.
/// </summary>
public class ConfigDataBase<T> : ConfigDataCommon where T : ConfigDataItemBase, new()
{
	protected string _fileName;

	private Dictionary<string, T> _data = new Dictionary<string, T>();

	private bool _loaded;

	public override void LoadXML()
	{
		// Resources paths name the file without its extension: "export_xml/x.bytes" is "export_xml/x".
		TextAsset asset = Resources.Load(System.IO.Path.ChangeExtension(_fileName, null)) as TextAsset;
		if (asset == null)
		{
			Debug.LogError("config file not found: " + _fileName);
			return;
		}
		SecurityParser parser = new SecurityParser();
		parser.LoadXml(asset.text);
		SecurityElement root = parser.ToXml();
		if (root.Children != null)
		{
			foreach (SecurityElement row in root.Children)
			{
				T item = new T();
				item.Parse(row);
				_data[item.GetKey()] = item;
			}
		}
		_loaded = true;
	}

	public override void ClearData()
	{
		_data.Clear();
		_loaded = false;
	}

	public override void ReloadData()
	{
		ClearData();
		LoadXML();
	}

	public override bool IsLoadedXML()
	{
		return _loaded;
	}

	public T GetDataByKey(string key)
	{
		T item;
		_data.TryGetValue(key, out item);
		return item;
	}

	public T GetDataByKey(int key)
	{
		return GetDataByKey(key.ToString());
	}

	public T GetDataByKey(uint key)
	{
		return GetDataByKey(key.ToString());
	}

	public Dictionary<string, T> GetAllData()
	{
		return _data;
	}
}
