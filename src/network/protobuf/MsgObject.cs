/*
 * Pairs a decoded message with its protocol id so RunCallback can hand both to
 * MsgCallManager.RunCallback for dispatch.
 */
namespace network.protobuf
{
    public struct MsgObject
    {
        public ProtoID _protoType;
        public object _proto;

        public MsgObject(ProtoID protoType,  object proto)
        {
            _protoType = protoType;
            _proto = proto;
        }

        public void RunCallback()
        {
            MsgCallManager.RunCallback(_protoType, _proto);
        }
    }
}
