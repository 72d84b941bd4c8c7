/*
 * A version entry made of a string and a float size, and a file entry pairing a path with its MD5.
 */
using LitJson;
using Utils;

namespace version
{
	public struct VersionNode
	{
		public string _strVersion;

		public float _fSize;
	}

	public struct FileMD5Node
	{
		public string _path;

		public string _md5;
	}
}
