/*
 * Declares the protocol-buffer message contracts that protobuf-net serializes for
 * festival-recharge and wonderful-activity reward draws, activity list updates, shop purchases,
 * discounts, purchase limits and per-item flags. Each property is mapped to a numbered wire tag
 * through ProtoMember, and that number, not the property name or declaration order, fixes the
 * binary layout, so renumbering a tag breaks compatibility with whatever peer reads the bytes.
 * Messages nest: wonderful_activity_info is carried inside the list, update and add messages, and
 * discount info sits in unit_shop_items_discount inside sc_shop_items_discount. Several replies
 * carry lists of pb_reward_info. Repeated fields are get-only lists created with their object, so
 * they are never null and deserialization appends into them. Every class keeps a private extension
 * object, so fields with undeclared tags are retained instead of being dropped.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
using ProtoBuf.Meta;

namespace network
{
    [Serializable, ProtoContract(Name = @"cs_draw_festival_recharge_activity_info_req")]
    public partial class cs_draw_festival_recharge_activity_info_req : IExtensible
    {
        /// <summary>
        /// Backing fields for the tagged properties below; protobuf-net reads and writes them
        /// through the properties. activity_id is required, so it is always written under tag 1 as
        /// a varint, even when its value is 0.
        /// </summary>
        private uint _activity_id;
        private byte[] _request_mark;
        [ProtoMember(1, IsRequired = true, Name = @"activity_id", DataFormat = DataFormat.TwosComplement)]
        public uint activity_id
        {
            get { return _activity_id; }
            set { _activity_id = value; }
        }

        /// <summary>
        /// Optional raw bytes under tag 2; while null nothing is written, and when the tag is
        /// absent on read the property stays null. No text encoding is applied here, so any
        /// decoding is left to the caller.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"request_mark", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] request_mark
        {
            get { return _request_mark; }
            set { _request_mark = value; }
        }

        #region Implementation of IExtensible
        /// <summary>
        /// Holds fields read from the wire whose tags this class does not declare, so they survive
        /// a read-then-write round trip. Extensible.GetExtensionObject only allocates it when
        /// createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }

    [Serializable, ProtoContract(Name = @"sc_draw_festival_recharge_activity_info_rep")]
    public partial class sc_draw_festival_recharge_activity_info_rep : IExtensible
    {
        /// <summary>
        /// Reply shape: a required result under tag 1, optional err_msg bytes under tag 2, rewards
        /// under tag 3 and request_mark under tag 4. err_msg is raw bytes, so turning it into text
        /// is up to the caller.
        /// </summary>
        private uint _result;
        private byte[] _err_msg;
        private byte[] _request_mark;
        /// <summary>
        /// Created with the object and never replaced; when data is merged into an existing
        /// instance, decoded rewards are appended after any items already in the list.
        /// </summary>
        private readonly List<pb_reward_info> _reward_info_s = new List<pb_reward_info>();
        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public uint result
        {
            get { return _result; }
            set { _result = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"err_msg", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] err_msg
        {
            get { return _err_msg; }
            set { _err_msg = value; }
        }
        /// <summary>
        /// Each reward is written as its own tag-3 sub-message, and an empty list writes nothing,
        /// so an empty list and an absent field read back the same way.
        /// </summary>
        [ProtoMember(3, Name = @"reward_info_s", DataFormat = DataFormat.Default)]
        public List<pb_reward_info> reward_info_s
        {
            get { return _reward_info_s; }
        }
		
        /// <summary>
        /// The same name sits under tag 4 here but tag 2 in the request, so the two messages'
        /// layouts differ and copying between them has to go through the properties.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"request_mark", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] request_mark
        {
            get { return _request_mark; }
            set { _request_mark = value; }
        }

        #region Implementation of IExtensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }

    [Serializable, ProtoContract(Name = @"sc_inactivate_festival_recharge_activity_req")]
    public partial class sc_inactivate_festival_recharge_activity_req : IExtensible
    {

        #region Implementation of IExtensible
        /// <summary>
        /// Declares no fields, so with no extension data it serializes to zero bytes; any fields a
        /// peer does send are kept in the extension object.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }

    [Serializable, ProtoContract(Name=@"wonderful_activity_info")]
    public partial class wonderful_activity_info : IExtensible
    {
        /// <summary>
        /// One activity entry: title, sub_title, desc, type, activity_id, status, condition_type
        /// and progress are all required and always written; rewards, model_id, the condition
        /// parameters and time are optional or repeated. Strings use UTF-8 under their tags.
        /// </summary>
        private string _title;
        private string _sub_title;
        private string _desc;
        private uint _type;
        /// <summary>
        /// Repeated reward sub-messages under tag 5, written one entry per element; the list is
        /// never null.
        /// </summary>
        private readonly List<pb_reward_info>  _rewards_info_s = new List<pb_reward_info>();

        [ProtoMember(1, IsRequired = true, Name = @"title", DataFormat = DataFormat.Default)]
        public string title
        {
            get { return _title; }
            set { _title = value; }
        }
        [ProtoMember(2, IsRequired = true, Name = @"sub_title", DataFormat = DataFormat.Default)]
        public string sub_title
        {
            get { return _sub_title; }
            set { _sub_title = value; }
        }
        [ProtoMember(3, IsRequired = true, Name = @"desc", DataFormat = DataFormat.Default)]
        public string desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        [ProtoMember(4, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }
        [ProtoMember(5, Name = @"rewards_info_s", DataFormat = DataFormat.Default)]
        public List<pb_reward_info> rewards_info_s
        {
            get { return _rewards_info_s; }
        }
  
        /// <summary>
        /// Optional: the DefaultValue of 0 matches the field's starting value, so a model_id of 0
        /// is not written and an absent tag 6 reads back as 0.
        /// </summary>
        private uint _model_id;
        [DefaultValue((uint)0)]
        [ProtoMember(6, IsRequired = false, Name = @"model_id", DataFormat = DataFormat.TwosComplement)]
        public uint model_id
        {
            get { return _model_id; }
            set { _model_id = value; }
        }
        /// <summary>
        /// Required under tag 7; sc_delete_wonderful_activity_info carries a field of the same name
        /// and type under tag 1.
        /// </summary>
        private uint _activity_id;
        [ProtoMember(7, IsRequired = true, Name = @"activity_id", DataFormat = DataFormat.TwosComplement)]
        public uint activity_id
        {
            get { return _activity_id; }
            set { _activity_id = value; }
        }

        private uint _status;
        [ProtoMember(8, IsRequired = true, Name = @"status", DataFormat = DataFormat.TwosComplement)]
        public uint status
        {
            get { return _status; }
            set { _status = value; }
        }
        private string _condition_type;
        [ProtoMember(9, IsRequired = true, Name = @"condition_type", DataFormat = DataFormat.Default)]
        public string condition_type
        {
            get { return _condition_type; }
            set { _condition_type = value; }
        }
        /// <summary>
        /// Repeated ints under tag 10 without packing, so each element is its own tag-plus-varint
        /// entry. Negative values are sign-extended to 64 bits: -1 takes ten bytes of payload,
        /// while 5 takes one.
        /// </summary>
        private readonly List<int> _achieve_condition_param1s = new List<int>();
        [ProtoMember(10, Name = @"achieve_condition_param1s", DataFormat = DataFormat.TwosComplement)]
        public List<int> achieve_condition_param1s
        {
            get { return _achieve_condition_param1s; }
        }
  
        /// <summary>
        /// A single optional int despite sitting beside a list; 0 matches the default and is not
        /// written, and negative values cost ten varint bytes as with tag 10.
        /// </summary>
        private int _achieve_condition_param2s;
        [DefaultValue((int)0)]
        [ProtoMember(11, IsRequired = false, Name = @"achieve_condition_param2s", DataFormat = DataFormat.TwosComplement)]
        public int achieve_condition_param2s
        {
            get { return _achieve_condition_param2s; }
            set { _achieve_condition_param2s = value; }
        }
        private string _progress;
        [ProtoMember(12, IsRequired = true, Name = @"progress", DataFormat = DataFormat.Default)]
        public string progress
        {
            get { return _progress; }
            set { _progress = value; }
        }
        /// <summary>
        /// Starts as an empty string and DefaultValue("") matches it, so an unchanged value is
        /// omitted and an absent tag 13 reads back as empty rather than null.
        /// </summary>
        private string _time = string.Empty;
        [DefaultValue("")]
        [ProtoMember(13, IsRequired = false, Name = @"time", DataFormat = DataFormat.Default)]
        public string time
        {
            get { return _time; }
            set { _time = value; }
        }
        #region Implementation of IExtensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    [Serializable, ProtoContract(Name = @"cs_activity_quota_buy")]
    public partial class cs_activity_quota_buy : IExtensible
    {
        /// <summary>
        /// Carries only the required activity id under tag 1.
        /// </summary>
        private uint _activity_id;
        [ProtoMember(1, IsRequired = true, Name = @"activity_id", DataFormat = DataFormat.TwosComplement)]
        public uint activity_id
        {
            get { return _activity_id; }
            set { _activity_id = value; }
        }
        #region Implementation of IExtensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    [Serializable, ProtoContract(Name=@"sc_all_wonderful_activity_info")]
    public partial class sc_all_wonderful_activity_info : IExtensible
    {
        /// <summary>
        /// Each entry is written as a length-delimited tag-1 sub-message using the
        /// wonderful_activity_info layout; an empty list produces an empty message.
        /// </summary>
        private readonly List<wonderful_activity_info> _activity_info_s = new List<wonderful_activity_info>();
        [ProtoMember(1, Name = @"activity_info_s", DataFormat = DataFormat.Default)]
        public List<wonderful_activity_info> activity_info_s
        {
            get { return _activity_info_s; }
        }
  
        #region Implementation of IExtensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    [Serializable, ProtoContract(Name = @"sc_update_wonderful_activity_info")]
    public partial class sc_update_wonderful_activity_info : IExtensible
    {
        /// <summary>
        /// One required nested entry under tag 1. The layout matches sc_add_wonderful_activity_info
        /// exactly, so identical content gives identical bytes and the receiver must know which
        /// type it is reading from outside this payload.
        /// </summary>
        private wonderful_activity_info _activity_info;
        [ProtoMember(1, IsRequired = true, Name = @"activity_info", DataFormat = DataFormat.Default)]
        public wonderful_activity_info activity_info
        {
            get { return _activity_info; }
            set { _activity_info = value; }
        }
        #region Implementation of IExtensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    [Serializable, ProtoContract(Name=@"sc_add_wonderful_activity_info")]
    public partial class sc_add_wonderful_activity_info : IExtensible
    {
        /// <summary>
        /// Same single-entry layout as the update message; only the contract type tells them apart.
        /// </summary>
        private wonderful_activity_info _activity_info;
        [ProtoMember(1, IsRequired = true, Name = @"activity_info", DataFormat = DataFormat.Default)]
        public wonderful_activity_info activity_info
        {
            get { return _activity_info; }
            set { _activity_info = value; }
        }
        #region Implementation of IExtensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    [Serializable, ProtoContract(Name = @"sc_delete_wonderful_activity_info")]
    public partial class sc_delete_wonderful_activity_info : IExtensible
    {
        /// <summary>
        /// Carries just the activity id, as a required tag-1 varint, with no entry body.
        /// </summary>
        private uint _activity_id;
        [ProtoMember(1, IsRequired = true, Name = @"activity_id", DataFormat = DataFormat.TwosComplement)]
        public uint activity_id
        {
            get { return _activity_id; }
            set { _activity_id = value; }
        }
        #region Implementation of IExtensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }

    [Serializable, ProtoContract(Name = @"cs_draw_wonderful_activity_info_req")]
    public partial class cs_draw_wonderful_activity_info_req : IExtensible
    {
        /// <summary>
        /// Same tags and types as cs_draw_festival_recharge_activity_info_req: required activity_id
        /// at tag 1, optional request_mark bytes at tag 2.
        /// </summary>
        private uint _activity_id;
        private byte[] _request_mark;
        [ProtoMember(1, IsRequired = true, Name = @"activity_id", DataFormat = DataFormat.TwosComplement)]
        public uint activity_id
        {
            get { return _activity_id; }
            set { _activity_id = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"request_mark", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] request_mark
        {
            get { return _request_mark; }
            set { _request_mark = value; }
        }
                #region Implementation of IExtensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }

    [Serializable, ProtoContract(Name=@"sc_draw_wonderful_activity_info_rep")]
    public partial class sc_draw_wonderful_activity_info_rep : IExtensible
    {
        /// <summary>
        /// Same layout as sc_draw_festival_recharge_activity_info_rep: result at tag 1, err_msg at
        /// 2, rewards at 3, request_mark at 4.
        /// </summary>
        private uint _result;
        private byte[] _err_msg;
        private byte[] _request_mark;
        private readonly List<pb_reward_info> _reward_info_s = new List<pb_reward_info>();

        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public uint result
        {
            get { return _result; }
            set { _result = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"err_msg", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] err_msg
        {
            get { return _err_msg; }
            set { _err_msg = value; }
        }

        [ProtoMember(3, Name = @"reward_info_s", DataFormat = DataFormat.Default)]
        public List<pb_reward_info> reward_info_s
        {
            get { return _reward_info_s; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"request_mark", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] request_mark
        {
            get { return _request_mark; }
            set { _request_mark = value; }
        }

        #region Implementation of IExtensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }

    [Serializable, ProtoContract(Name = @"sc_inactivate_wonderful_activity_req")]
    public partial class sc_inactivate_wonderful_activity_req : IExtensible
    {
        #region Implementation of IExtensible
        /// <summary>
        /// No declared fields; serializes to zero bytes when its extension object is empty.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }

    [Serializable, ProtoContract(Name=@"cs_shop_buy")]
    public partial class cs_shop_buy : IExtensible
    {
        /// <summary>
        /// Required goods id under tag 1, always written even when 0.
        /// </summary>
        private uint _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Starts at 1 and DefaultValue(1u) matches, so a count of 1 is not written and an absent
        /// tag 2 reads back as 1; a count of 10 writes tag 2 with varint 10, and a count of 0 is
        /// written explicitly.
        /// </summary>
        private uint _count = 1u;
        [ProtoMember(2, IsRequired = false, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(1u)]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }
        #region Implementation of IExtensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    [Serializable, ProtoContract(Name=@"sc_shop_buy_result")]
    public partial class sc_shop_buy_result : IExtensible
    {
        /// <summary>
        /// Declared tags run 1 to 4 and 6 to 10; tag 5 is not declared here, so a tag-5 field from
        /// the peer is kept in the extension object rather than read into a property.
        /// </summary>
        private uint _result;
        private byte[] _err_msg;
        private uint _tip_type;
        private byte[] _tips_msg;
        /// <summary>
        /// Backing for tag 9; starts at 0, which matches its DefaultValue, so 0 is omitted and
        /// absence reads back as 0.
        /// </summary>
        private int _inevitable_reward_pos;
        private readonly List<pb_reward_info> _reward_info_s = new List<pb_reward_info>();
        private readonly List<pb_reward_info> _inevitable_reward_info_s = new List<pb_reward_info>();
        private readonly List<pb_reward_info> _other_reward_info_s = new List<pb_reward_info>();

        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public uint result
        {
            get { return _result; }
            set { _result = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"err_msg", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] err_msg
        {
            get { return _err_msg; }
            set { _err_msg = value; }
        }

        /// <summary>
        /// Optional: 0 is the default and is not written, so 0 and an absent tag 3 are
        /// indistinguishable after reading.
        /// </summary>
        [DefaultValue(0u)]
        [ProtoMember(3, IsRequired = false, Name = @"tip_type", DataFormat = DataFormat.TwosComplement)]
        public uint tip_type
        {
            get { return _tip_type; }
            set { _tip_type = value; }
        }
        [ProtoMember(4, Name = @"reward_info_s", DataFormat = DataFormat.Default)]
        public List<pb_reward_info> reward_info_s
        {
            get { return _reward_info_s; }
        }

        /// <summary>
        /// Raw bytes under tag 6, written only when non-null.
        /// </summary>
        [DefaultValue(null)]
        [ProtoMember(6, IsRequired = false, Name = @"tips_msg", DataFormat = DataFormat.Default)]
        public byte[] tips_msg
        {
            get { return _tips_msg; }
            set { _tips_msg = value; }
        }

        /// <summary>
        /// A separate repeated list under tag 7; it is filled independently of reward_info_s and
        /// other_reward_info_s, each under its own tag.
        /// </summary>
        [ProtoMember(7, Name = @"inevitable_reward_info_s", DataFormat = DataFormat.Default)]
        public List<pb_reward_info> inevitable_reward_info_s
        {
            get { return _inevitable_reward_info_s; }
        }
        [ProtoMember(8, Name = @"other_reward_info_s", DataFormat = DataFormat.Default)]
        public List<pb_reward_info> other_reward_info_s
        {
            get { return _other_reward_info_s; }
        }

        /// <summary>
        /// Declared as a signed int, so a negative position is written as a ten-byte sign-extended
        /// varint.
        /// </summary>
        [DefaultValue(0)]
        [ProtoMember(9, IsRequired = false, Name = @"inevitable_reward_pos", DataFormat = DataFormat.TwosComplement)]
        public int inevitable_reward_pos
        {
            get { return _inevitable_reward_pos; }
            set { _inevitable_reward_pos = value; }
        }

        /// <summary>
        /// Repeated sub-messages under tag 10 of type pb_reward_info_1_d, held in its own
        /// never-null list.
        /// </summary>
        private readonly List<pb_reward_info_1_d> _final_reward_info_1_d = new List<pb_reward_info_1_d>();
        [ProtoMember(10, Name = @"final_reward_info_1_d", DataFormat = DataFormat.Default)]
        public List<pb_reward_info_1_d> final_reward_info_1_d
        {
            get { return _final_reward_info_1_d; }
        }
        

        #region Implementation of IExtensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    [Serializable, ProtoContract(Name = @"sc_update_shopitems_control")]
    public partial class sc_update_shopitems_control : IExtensible
    {
        /// <summary>
        /// All five fields are required, so each is written on every serialization, even when 0 or
        /// false; have_first_ten goes on the wire as a varint 0 or 1.
        /// </summary>
        private uint _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _free_times;
        [ProtoMember(2, IsRequired = true, Name = @"free_times", DataFormat = DataFormat.TwosComplement)]
        public uint free_times
        {
            get { return _free_times; }
            set { _free_times = value; }
        }
        private uint _require_times;
        [ProtoMember(3, IsRequired = true, Name = @"require_times", DataFormat = DataFormat.TwosComplement)]
        public uint require_times
        {
            get { return _require_times; }
            set { _require_times = value; }
        }
        private uint _cd_end_time;
        [ProtoMember(4, IsRequired = true, Name = @"cd_end_time", DataFormat = DataFormat.TwosComplement)]
        public uint cd_end_time
        {
            get { return _cd_end_time; }
            set { _cd_end_time = value; }
        }
        private bool _have_first_ten;
        [ProtoMember(5, IsRequired = true, Name = @"have_first_ten", DataFormat = DataFormat.Default)]
        public bool have_first_ten
        {
            get { return _have_first_ten; }
            set { _have_first_ten = value; }
        }
        #region Implementation of IExtensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }

    [Serializable, ProtoContract(Name = @"sc_update_shop_limit_times")]
    public partial class sc_update_shop_limit_times : IExtensible
    {
        /// <summary>
        /// Three required varints: goods_id, today_buy_count and limit_times, all always written.
        /// </summary>
        private uint _goods_id;
        [ProtoMember(1, IsRequired = true, Name = @"goods_id", DataFormat = DataFormat.TwosComplement)]
        public uint goods_id
        {
            get { return _goods_id; }
            set { _goods_id = value; }
        }
        private uint _today_buy_count;
        [ProtoMember(2, IsRequired = true, Name = @"today_buy_count", DataFormat = DataFormat.TwosComplement)]
        public uint today_buy_count
        {
            get { return _today_buy_count; }
            set { _today_buy_count = value; }
        }
        private uint _limit_times;
        [ProtoMember(3, IsRequired = true, Name = @"limit_times", DataFormat = DataFormat.TwosComplement)]
        public uint limit_times
        {
            get { return _limit_times; }
            set { _limit_times = value; }
        }
        #region Implementation of IExtensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    [Serializable, ProtoContract(Name = @"shop_items_discount_info")]
    public partial class shop_items_discount_info : IExtensible
    {
        /// <summary>
        /// Five required fields: goods_id, buy_count, gold_cost and diamond_cost as varints and
        /// icon as a UTF-8 string, all always written.
        /// </summary>
        private uint _goods_id;
        [ProtoMember(1, IsRequired = true, Name = @"goods_id", DataFormat = DataFormat.TwosComplement)]
        public uint goods_id
        {
            get { return _goods_id; }
            set { _goods_id = value; }
        }
        private uint _buy_count;
        [ProtoMember(2, IsRequired = true, Name = @"buy_count", DataFormat = DataFormat.TwosComplement)]
        public uint buy_count
        {
            get { return _buy_count; }
            set { _buy_count = value; }
        }
        private uint _gold_cost;
        [ProtoMember(3, IsRequired = true, Name = @"gold_cost", DataFormat = DataFormat.TwosComplement)]
        public uint gold_cost
        {
            get { return _gold_cost; }
            set { _gold_cost = value; }
        }
        private uint _diamond_cost;
        [ProtoMember(4, IsRequired = true, Name = @"diamond_cost", DataFormat = DataFormat.TwosComplement)]
        public uint diamond_cost
        {
            get { return _diamond_cost; }
            set { _diamond_cost = value; }
        }
        private string _icon;
        [ProtoMember(5, IsRequired = true, Name = @"icon", DataFormat = DataFormat.Default)]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        #region Implementation of IExtensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
  
    [Serializable, ProtoContract(Name = @"unit_shop_items_discount")]
    public partial class unit_shop_items_discount : IExtensible
    {
        /// <summary>
        /// Groups discount entries under a goods_id; each nested shop_items_discount_info also
        /// carries its own goods_id, and nothing here checks that the two agree.
        /// </summary>
        private uint _goods_id;
        private readonly List<shop_items_discount_info> _shop_items_discount_info_s = new List<shop_items_discount_info>();
        [ProtoMember(1, IsRequired = true, Name = @"goods_id", DataFormat = DataFormat.TwosComplement)]
        public uint goods_id
        {
            get { return _goods_id; }
            set { _goods_id = value; }
        }
        /// <summary>
        /// Repeated tag-2 sub-messages in the shop_items_discount_info layout, held in a never-null
        /// list.
        /// </summary>
        [ProtoMember(2, Name = @"shop_items_discount_info_s", DataFormat = DataFormat.Default)]
        public List<shop_items_discount_info> shop_items_discount_info_s
        {
            get { return _shop_items_discount_info_s; }
        }
  
        #region Implementation of IExtensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    [Serializable, ProtoContract(Name = @"sc_shop_items_discount")]
    public partial class sc_shop_items_discount : IExtensible
    {
        /// <summary>
        /// Top-level list of per-goods discount groups under tag 1; an empty list writes nothing.
        /// </summary>
        private readonly List<unit_shop_items_discount> _unit_shop_items_discount_s = new List<unit_shop_items_discount>();
        [ProtoMember(1, Name = @"unit_shop_items_discount_s", DataFormat = DataFormat.Default)]
        public List<unit_shop_items_discount> unit_shop_items_discount_s
        {
            get { return _unit_shop_items_discount_s; }
        }
  
        #region Implementation of IExtensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    [Serializable, ProtoContract(Name = @"cs_shop_discount_buy_request")]
    public partial class cs_shop_discount_buy_request : IExtensible
    {
        /// <summary>
        /// Unlike cs_shop_buy's count, buy_count is required with no default, so it is written even
        /// when it is 1 or 0.
        /// </summary>
        private uint _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _buy_count;
        [ProtoMember(2, IsRequired = true, Name = @"buy_count", DataFormat = DataFormat.TwosComplement)]
        public uint buy_count
        {
            get { return _buy_count; }
            set { _buy_count = value; }
        }
        #region Implementation of IExtensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    [Serializable, ProtoContract(Name = @"shop_item_flag")]
    public partial class shop_item_flag : IExtensible
    {
        /// <summary>
        /// Required goods id under tag 1.
        /// </summary>
        private uint _goods_id;
        [ProtoMember(1, IsRequired = true, Name = @"goods_id", DataFormat = DataFormat.TwosComplement)]
        public uint goods_id
        {
            get { return _goods_id; }
            set { _goods_id = value; }
        }

        /// <summary>
        /// Optional flag: 0 matches the default and is omitted, so only non-zero values appear
        /// under tag 2.
        /// </summary>
        private uint _first_cost_diamond_flag;
        [DefaultValue(0u)]
        [ProtoMember(2, IsRequired = false, Name = @"first_cost_diamond_flag", DataFormat = DataFormat.TwosComplement)]
        public uint first_cost_diamond_flag
        {
            get { return _first_cost_diamond_flag; }
            set { _first_cost_diamond_flag = value; }
        }
        #region Implementation of IExtensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
    [Serializable, ProtoContract(Name = @"sc_shop_item_flag")]
    public partial class sc_shop_item_flag : IExtensible
    {
        /// <summary>
        /// Repeated shop_item_flag sub-messages under tag 1, one entry per element in a never-null
        /// list.
        /// </summary>
        private readonly List<shop_item_flag> _flag_s = new List<shop_item_flag>();
        [ProtoMember(1, Name = @"flag_s", DataFormat = DataFormat.Default)]
        public List<shop_item_flag> flag_s
        {
            get { return _flag_s; }
        }
  
        #region Implementation of IExtensible
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        #endregion
    }
}
