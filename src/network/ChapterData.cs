/*
 * Defines protobuf-net message contracts for chapter progress and chapter reward claims. A
 * ProtoBuf serializer converts them to and from bytes using the ProtoMember tag numbers.
 * pb_chapter_star_unit_status pairs a star with a status, and pb_chapter_unit groups any number of
 * these under one chapter number. sc_chapter_s carries a list of chapter units, while
 * sc_add_chapter and sc_update_chapter each wrap a single unit. cs_draw_chapter_rewards_request
 * names a chapter and a star; sc_draw_chapter_rewards_reply returns a result code, optional error
 * bytes and two reward lists. None of the classes has logic beyond field storage, so wire
 * compatibility rests on the tags and formats in the attributes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace network
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pb_chapter_star_unit_status")]
    public partial class pb_chapter_star_unit_status : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates each instance through this parameterless constructor before it
        /// fills fields from the stream, so the constructor has to stay if other constructors are
        /// added.
        /// </summary>
        public pb_chapter_star_unit_status() {}
        private uint _star;
        /// <summary>
        /// Tag 1 with TwosComplement is written as a varint, so small star values take one byte.
        /// IsRequired makes the serializer emit the field even when it is 0, so a zero star still
        /// reaches the peer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint star
        {
            get { return _star; }
            set { _star = value; }
        }
        private uint _status;
        /// <summary>
        /// Tag numbers, not property names, identify fields on the wire. Renaming status leaves the
        /// bytes unchanged, but changing 2 to another number makes peers read it as a different
        /// field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = "status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Lazily created storage for fields read from the stream whose tags this class does not
        /// declare. Keeping them lets such fields survive a read-then-write round trip.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;        
        /// <summary>
        /// protobuf-net calls this through the explicit IExtensible implementation. When
        /// createIfMissing is false and no unknown fields were seen, it returns the still-empty
        /// field.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"pb_chapter_unit")]
    public partial class pb_chapter_unit : global::ProtoBuf.IExtensible
    {
        public pb_chapter_unit() {}
        /// <summary>
        /// The chapter number under tag 1 only labels the star entries below. Nothing here checks
        /// that it is unique within sc_chapter_s.chapter_unit_s.
        /// </summary>
        private uint _chapter;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint chapter
        {
            get { return _chapter; }
            set { _chapter = value; }
        }
        
        /// <summary>
        /// Repeated field with tag 2, written as one length-prefixed sub-message per element and
        /// not packed; an empty list writes nothing. The list is readonly and exposed by getter
        /// only, so protobuf-net appends decoded items to it. Merging into an instance that already
        /// holds entries therefore adds to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_chapter_star_unit_status> _chapter_star_unit_status_s = new global::System.Collections.Generic.List<pb_chapter_star_unit_status>();
        [global::ProtoBuf.ProtoMember(2, Name=@"chapter_star_unit_status_s", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_chapter_star_unit_status> chapter_star_unit_status_s
        {
            get { return _chapter_star_unit_status_s; }
        }

        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_chapter_s")]
    public partial class sc_chapter_s : global::ProtoBuf.IExtensible
    {
        public sc_chapter_s() {}
        
        /// <summary>
        /// Tag 1 repeats pb_chapter_unit messages in list order. Entries with duplicate chapter
        /// numbers are carried as they are.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_chapter_unit> _chapter_unit_s = new global::System.Collections.Generic.List<pb_chapter_unit>();
        [global::ProtoBuf.ProtoMember(1, Name=@"chapter_unit_s", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_chapter_unit> chapter_unit_s
        {
            get { return _chapter_unit_s; }
        }
        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_add_chapter")]
    public partial class sc_add_chapter : global::ProtoBuf.IExtensible
    {
        public sc_add_chapter() {}
        /// <summary>
        /// The embedded chapter unit starts as null until it is assigned or read from the stream.
        /// sc_update_chapter uses the same tag and type, so both classes produce identical bytes
        /// for equal content. Only the type chosen at deserialization tells the two messages apart.
        /// </summary>
        private network.pb_chapter_unit _chapter_unit;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chapter_unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public network.pb_chapter_unit chapter_unit
        {
            get { return _chapter_unit; }
            set { _chapter_unit = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_update_chapter")]
    public partial class sc_update_chapter : global::ProtoBuf.IExtensible
    {
        public sc_update_chapter() {}
        /// <summary>
        /// Same tag, type and null start as sc_add_chapter.chapter_unit.
        /// </summary>
        private network.pb_chapter_unit _chapter_unit;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chapter_unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public network.pb_chapter_unit chapter_unit
        {
            get { return _chapter_unit; }
            set { _chapter_unit = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"cs_draw_chapter_rewards_request")]
    public partial class cs_draw_chapter_rewards_request : global::ProtoBuf.IExtensible
    {
        public cs_draw_chapter_rewards_request() {}

        /// <summary>
        /// chapter and star are both required varints, so a zero value is still written.
        /// </summary>
        private uint _chapter;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint chapter
        {
            get { return _chapter; }
            set { _chapter = value; }
        }
        private uint _star;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint star
        {
            get { return _star; }
            set { _star = value; }
        }
        /// <summary>
        /// Optional string whose initializer and DefaultValue are both the empty string. An empty
        /// mark is therefore left off the wire, and an absent field reads back as empty rather than
        /// null.
        /// </summary>
        private string _request_mark = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"request_mark", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string request_mark
        {
            get { return _request_mark; }
            set { _request_mark = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"sc_draw_chapter_rewards_reply")]
    public partial class sc_draw_chapter_rewards_reply : global::ProtoBuf.IExtensible
    {
        public sc_draw_chapter_rewards_reply() {}

        /// <summary>
        /// Result code under tag 1; this class gives its values no meaning, and a 0 is still
        /// written.
        /// </summary>
        private uint _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public uint result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Optional raw bytes under tag 2. With DefaultValue(null), a null array is not written and
        /// a missing field leaves the property null, so readers need a null check before using it.
        /// Nothing here decodes the bytes into text.
        /// </summary>
        private byte[] _err_msg;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"err_msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] err_msg
        {
            get { return _err_msg; }
            set { _err_msg = value; }
        }
        
        /// <summary>
        /// Repeated pb_reward_info entries under tag 3, appended during deserialization like the
        /// other getter-only lists.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_reward_info> _reward_info_s = new global::System.Collections.Generic.List<pb_reward_info>();
        [global::ProtoBuf.ProtoMember(3, Name=@"reward_info_s", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_reward_info> reward_info_s
        {
            get { return _reward_info_s; }
        }

        /// <summary>
        /// Tag 4 holds a string with the same empty default as the request's request_mark at tag 3.
        /// The two messages use different tag numbers for it, and nothing in these classes links
        /// the two values.
        /// </summary>
        private string _request_mark = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"request_mark", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string request_mark
        {
            get { return _request_mark; }
            set { _request_mark = value; }
        }
        /// <summary>
        /// Tag 5 is a second repeated list, of pb_reward_info_1_d, kept apart from reward_info_s.
        /// An empty list writes no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<pb_reward_info_1_d> _final_reward_info_1_d = new global::System.Collections.Generic.List<pb_reward_info_1_d>();
        [global::ProtoBuf.ProtoMember(5, Name=@"final_reward_info_1_d", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<pb_reward_info_1_d> final_reward_info_1_d
        {
            get { return _final_reward_info_1_d; }
        }
        private global::ProtoBuf.IExtension extensionObject;        
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
