/*
 * Declares two event handler delegates that take a sender plus lock-contention or type-format
 * event arguments.
 */
using ProtoBuf.Serializers;

namespace ProtoBuf.Meta
{
	public delegate void LockContentedEventHandler(object sender, LockContentedEventArgs args);

	public delegate void TypeFormatEventHandler(object sender, TypeFormatEventArgs args);
}
