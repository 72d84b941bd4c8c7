/*
 * Wraps a string serializer so Uri values are stored as text. Write hands the AbsoluteUri string
 * to the tail serializer, and Read turns the string from the tail back into a Uri.
 */
using System;
using ProtoBuf.Meta;
namespace ProtoBuf.Serializers
{
    sealed class UriDecorator : ProtoDecoratorBase
    {
        public UriDecorator(TypeModel model, IProtoSerializer tail) : base(tail) { }

        static readonly Type expectedType = typeof(Uri);

        public override Type ExpectedType { get { return expectedType; } }

        public override bool RequiresOldValue { get { return false; } }

        public override bool ReturnsValue { get { return true; } }

        public override void Write(object value, ProtoWriter dest)
        {
            Tail.Write(((Uri)value).AbsoluteUri, dest);
        }

        public override object Read(object value, ProtoReader source)
        {
            string s = (string)Tail.Read(null, source);
            // An empty string comes back as null, because new Uri rejects empty text. Any other
            // string the Uri constructor cannot parse throws.
            return s.Length == 0 ? null : new Uri(s);
        }
    }
}
