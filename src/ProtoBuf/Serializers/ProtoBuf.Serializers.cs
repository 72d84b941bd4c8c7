/*
 * Internal serializer interfaces: one adds callbacks and instance creation to a serializer, and
 * the other exposes a wrapped serializer through a property.
 */
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
	internal interface IProtoTypeSerializer : IProtoSerializer
	{
		void Callback(object value, TypeModel.CallbackType callbackType, SerializationContext context);

		bool CanCreateInstance();

		object CreateInstance(ProtoReader source);

		bool HasCallbacks(TypeModel.CallbackType callbackType);
	}

	internal interface ISerializerProxy
	{
		IProtoSerializer Serializer
		{
			get;
		}
	}
}
