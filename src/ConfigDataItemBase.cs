/*
 * Holds one config item as values looked up by string key, and keeps the keys in the order they
 * were first set. Only subclasses can write values, through the protected indexer setter.
 */
using System.Collections.Generic;
using System.Security;

public class ConfigDataItemBase
{
	protected string _key;

	protected Dictionary<string, object> _dictKVP = new Dictionary<string, object>();

	protected List<string> _listKeys = new List<string>();

	public string GetKey()
	{
		return _key;
	}

	public List<string> getKeys()
	{
		return _listKeys;
	}

	public object this[string strIdx]
	{
		get
		{
			object value;
			// A missing key reads as null rather than throwing.
			if (!_dictKVP.TryGetValue(strIdx, out value))
			{
				return null;
			}
			return value;
		}
		// A null or empty key is ignored. Setting a key again overwrites its value but keeps its
		// first position in _listKeys.
		protected set
		{
			if (!string.IsNullOrEmpty(strIdx))
			{
				if (!_dictKVP.ContainsKey(strIdx))
				{
					_listKeys.Add(strIdx);
				}
				_dictKVP[strIdx] = value;
			}
		}
	}

	public virtual void Parse(SecurityElement element)
	{
	}
}
