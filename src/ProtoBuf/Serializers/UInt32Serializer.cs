/*
 * Serializes unsigned 32-bit values. Read returns source.ReadUInt32 boxed as an object, and Write
 * unboxes to uint before calling ProtoWriter.WriteUInt32. The model argument is not used.
 */
using System;
using ProtoBuf.Meta;
namespace ProtoBuf.Serializers
{
    sealed class UInt32Serializer : IProtoSerializer
    {
        public UInt32Serializer(TypeModel model) { }

        static readonly Type expectedType = typeof(UInt32);

        bool IProtoSerializer.RequiresOldValue { get { return false; } }
        bool IProtoSerializer.ReturnsValue { get { return true; } }

        public Type ExpectedType { get { return expectedType; } }

        public object Read(object value, ProtoReader source)
        {
            return source.ReadUInt32();
        }

        public void Write(object value, ProtoWriter dest)
        {
            // Unboxing needs an exact boxed uint, so a boxed int throws InvalidCastException.
            ProtoWriter.WriteUInt32((uint)value, dest);
        }

    }
}
