/*
 * Serializes unsigned 64-bit values. Read boxes the result of source.ReadUInt64, and Write unboxes
 * to UInt64 for ProtoWriter.WriteUInt64. The constructor's model argument is ignored.
 */
using System;
using ProtoBuf.Meta;
namespace ProtoBuf.Serializers
{
    sealed class UInt64Serializer : IProtoSerializer
    {
        public UInt64Serializer(TypeModel model) { }

        static readonly Type expectedType = typeof(UInt64);

        bool IProtoSerializer.RequiresOldValue { get { return false; } }
        bool IProtoSerializer.ReturnsValue { get { return true; } }

        public Type ExpectedType { get { return expectedType; } }

        public object Read(object value, ProtoReader source)
        {
            return source.ReadUInt64();
        }

        public void Write(object value, ProtoWriter dest)
        {
            // Only a boxed ulong passes this cast, so a boxed long fails to unbox.
            ProtoWriter.WriteUInt64((UInt64)value, dest);
        }
    }
}
