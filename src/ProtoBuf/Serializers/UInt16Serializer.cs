/*
 * Reads and writes unsigned 16-bit values for protobuf-net through ProtoReader.ReadUInt16 and
 * ProtoWriter.WriteUInt16. The TypeModel argument is not used.
 */
using System;
using ProtoBuf.Meta;
namespace ProtoBuf.Serializers
{
    class UInt16Serializer : IProtoSerializer
    {
        public UInt16Serializer(TypeModel model) { }

        static readonly Type expectedType = typeof(UInt16);

        /// <summary>
        /// Read ignores the value passed in and returns a new one, which is what these two flags
        /// report.
        /// </summary>
        bool IProtoSerializer.RequiresOldValue { get { return false; } }
        bool IProtoSerializer.ReturnsValue { get { return true; } }

        public virtual Type ExpectedType { get { return expectedType; } }

        public virtual object Read(object value, ProtoReader source)
        {
            return source.ReadUInt16();
        }

        public virtual void Write(object value, ProtoWriter dest)
        {
            // The unboxing cast throws unless value is a boxed ushort.
            ProtoWriter.WriteUInt16((ushort)value, dest);
        }

    }
}
