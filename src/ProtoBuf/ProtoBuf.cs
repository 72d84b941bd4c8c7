/*
 * protobuf-net option enums, plus the extension interfaces through which an object exposes extra
 * data as streams that are begun and then ended.
 */
using System.IO;

namespace ProtoBuf
{
	public enum ImplicitFields
	{
		None,
		AllPublic,
		AllFields
	}

	public enum DataFormat
	{
		Default,
		ZigZag,
		TwosComplement,
		FixedSize,
		Group
	}

	public interface IExtension
	{
		int GetLength();

		Stream BeginAppend();

		void EndAppend(Stream stream, bool commit);

		Stream BeginQuery();

		void EndQuery(Stream stream);
	}

	public interface IExtensible
	{
		IExtension GetExtensionObject(bool createIfMissing);
	}

	public enum PrefixStyle
	{
		None,
		Base128,
		Fixed32,
		Fixed32BigEndian
	}

	internal enum TimeSpanScale
	{
		Days,
		Hours,
		Minutes,
		Seconds,
		Milliseconds,
		Ticks,
		/// <summary>
		/// MinMax is set to 15 explicitly, apart from the time units, which run from 0 to 5.
		/// </summary>
		MinMax = 15
	}
}
