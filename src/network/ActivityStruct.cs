/*
 * Declares message classes that protobuf-net maps to and from protocol buffer wire bytes: mission
 * lists and their add, update and delete messages, a verify reply, a draw request and its result,
 * free mission rewards, a monthly ticket, and offline pvp standing, player entries and progress.
 * Each class pairs a private backing field with a property whose ProtoMember attribute fixes the
 * field number, name and encoding. Nesting builds larger messages: sc_mission holds mission
 * entries, each may carry other_activity_mission_info, and that may carry pb_discount_info. Every
 * class keeps an extension object and has no logic beyond its accessors.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
namespace network
{
    /// <summary>
    /// sc_operation_verify_reply carries a single code in field 1. Because the field is required, a
    /// message built from this class always contains it, even when code is 0.
    /// </summary>
    [Serializable, ProtoContract(Name = @"sc_operation_verify_reply")]
    public class sc_operation_verify_reply : IExtensible
    {
        /// <summary>
        /// _code has no initializer, so a fresh instance reports 0 until the code is set or
        /// deserialised.
        /// </summary>
        private uint _code;
        /// <summary>
        /// TwosComplement on a uint gives a plain varint. A code of 300 is written as tag byte 0x08
        /// followed by 0xAC 0x02.
        /// </summary>
        [ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = DataFormat.TwosComplement)]
        public uint code
        {
            get { return _code; }
            set { _code = value; }
        }
        /// <summary>
        /// Backing store for the IExtensible contract. It stays null until protobuf-net requests it
        /// with createIfMissing set, so a message with no unknown fields allocates nothing extra.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Delegates to Extensible.GetExtensionObject and passes the field by ref so the helper can
        /// create and store the extension in place. Wire fields that match no ProtoMember are kept
        /// there and written back out on reserialisation, so fields this class does not declare
        /// pass through without loss.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// pb_discount_info holds three required uints, need_currency_id, original and now_price, in
    /// fields 1 to 3. The class does not relate them, so any comparison between original and
    /// now_price is left to the reader.
    /// </summary>
    [Serializable, ProtoContract(Name = @"pb_discount_info")]
    public class pb_discount_info : IExtensible
    {
        /// <summary>
        /// default(uint) is 0, the same value an unassigned field has, so the explicit initializer
        /// changes nothing at run time.
        /// </summary>
        private uint _need_currency_id = default(uint);
        [ProtoMember(1, IsRequired = true, Name = @"need_currency_id", DataFormat = DataFormat.TwosComplement)]
        public uint need_currency_id
        {
            get { return _need_currency_id; }
            set { _need_currency_id = value; }
        }
        private uint _original = default(uint);
        [ProtoMember(2, IsRequired = true, Name = @"original", DataFormat = DataFormat.TwosComplement)]
        public uint original
        {
            get { return _original; }
            set { _original = value; }
        }
        private uint _now_price = default(uint);
        [ProtoMember(3, IsRequired = true, Name = @"now_price", DataFormat = DataFormat.TwosComplement)]
        public uint now_price
        {
            get { return _now_price; }
            set { _now_price = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// other_activity_mission_info mixes required scalars, raw byte payloads, a repeated reward
    /// list and an optional discount. mission refers to it through its optional other_info field.
    /// </summary>
    [Serializable, ProtoContract(Name = @"other_activity_mission_info")]
    public class other_activity_mission_info : IExtensible
    {
        private uint _open_day = default(uint);
        [ProtoMember(1, IsRequired = true, Name = @"open_day", DataFormat = DataFormat.TwosComplement)]
        public uint open_day
        {
            get { return _open_day; }
            set { _open_day = value; }
        }

        private uint _class = default(uint);
        [ProtoMember(2, IsRequired = true, Name = @"class", DataFormat = DataFormat.TwosComplement)]
        public uint @class
        {
            get { return _class; }
            set { _class = value; }
        }

        /// <summary>
        /// Strings are length-delimited on the wire and read back as UTF-8 text. The byte[] fields
        /// below are handed over as raw bytes instead.
        /// </summary>
        private string _icon = default(string);
        [ProtoMember(3, IsRequired = true, Name = @"icon", DataFormat = DataFormat.Default)]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        /// <summary>
        /// title, content and jump_ui are byte arrays, not strings, so this type does no text
        /// decoding and the reader must decide how to interpret the bytes. Starting at null means
        /// an instance built in code holds no array until one is assigned.
        /// </summary>
        private byte[] _title = null;
        [ProtoMember(4, IsRequired = true, Name = @"title", DataFormat = DataFormat.Default)]
        public byte[] title
        {
            get { return _title; }
            set { _title = value; }
        }
        private byte[] _content = null;
        [ProtoMember(5, IsRequired = true, Name = @"content", DataFormat = DataFormat.Default)]
        public byte[] content
        {
            get { return _content; }
            set { _content = value; }
        }
        private uint _achieve_param = default(uint);
        [ProtoMember(6, IsRequired = true, Name = @"achieve_param", DataFormat = DataFormat.TwosComplement)]
        public uint achieve_param
        {
            get { return _achieve_param; }
            set { _achieve_param = value; }
        }
        private byte[] _jump_ui = null;
        [ProtoMember(7, IsRequired = true, Name = @"jump_ui", DataFormat = DataFormat.Default)]
        public byte[] jump_ui
        {
            get { return _jump_ui; }
            set { _jump_ui = value; }
        }
        /// <summary>
        /// Get-only and readonly: protobuf-net fills repeated fields by adding to the list the
        /// getter returns. Deserialising into an existing instance therefore appends to any entries
        /// already present instead of replacing them. Each element is written as its own field 8
        /// entry, and an empty list writes nothing.
        /// </summary>
        private readonly List<pb_reward_info> _reward_info = new List<pb_reward_info>();
        [ProtoMember(8, Name = @"reward_info", DataFormat = DataFormat.Default)]
        public List<pb_reward_info> reward_info
        {
            get { return _reward_info; }
        }

        /// <summary>
        /// Optional nested message: when it is absent from the bytes it stays null, so readers must
        /// check for null before reading its prices. DefaultValue(null) matches the initializer,
        /// and a null value is not written.
        /// </summary>
        private pb_discount_info _discount_buy_info = null;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"discount_buy_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public pb_discount_info discount_buy_info
        {
            get { return _discount_buy_info; }
            set { _discount_buy_info = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// mission combines required id, state and count varints with optional extra data in field 4.
    /// sc_mission, sc_mission_update and sc_mission_add all embed it.
    /// </summary>
    [Serializable, ProtoContract(Name = @"mission")]
    public class mission : IExtensible
    {
        private uint _id = default(uint);
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _state = default(uint);
        [ProtoMember(2, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        public uint state
        {
            get { return _state; }
            set { _state = value; }
        }
        private uint _count = default(uint);
        [ProtoMember(3, IsRequired = true, Name = @"count", DataFormat = DataFormat.TwosComplement)]
        public uint count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// A mission sent without field 4 deserialises with other_info null, so consumers need a
        /// null check before reading its icon, texts or rewards.
        /// </summary>
        private other_activity_mission_info _other_info = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"other_info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [DefaultValue(null)]
        public other_activity_mission_info other_info
        {
            get { return _other_info; }
            set { _other_info = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// sc_mission wraps a repeated list of mission entries under field 1. An empty list and no
    /// extension data produce an empty message body.
    /// </summary>
    [Serializable, ProtoContract(Name = @"sc_mission")]
    public class sc_mission : IExtensible
    {
        /// <summary>
        /// The list is created once with the object and never replaced, so a message with no
        /// mission entries yields an empty list rather than null.
        /// </summary>
        private readonly List<mission> _missions = new List<mission>();
        [ProtoMember(1, Name = @"missions", DataFormat = DataFormat.Default)]
        public List<mission> missions
        {
            get { return _missions; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// sc_mission_update and sc_mission_add have the same shape, one required mission at field 1.
    /// The bytes alone therefore do not say which of the two was sent, and the receiver must know
    /// the type before deserialising.
    /// </summary>
    [Serializable, ProtoContract(Name = @"sc_mission_update")]
    public class sc_mission_update : IExtensible
    {
        /// <summary>
        /// No initializer here, so mission_ stays null until it is assigned or read from the wire.
        /// </summary>
        private mission _mission_;
        [ProtoMember(1, IsRequired = true, Name = @"mission_", DataFormat = DataFormat.Default)]
        public mission mission_
        {
            get { return _mission_; }
            set { _mission_ = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"sc_mission_add")]
    public class sc_mission_add : IExtensible
    {
        private mission _mission_;
        [ProtoMember(1, IsRequired = true, Name = @"mission_", DataFormat = DataFormat.Default)]
        public mission mission_
        {
            get { return _mission_; }
            set { _mission_ = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// sc_mission_del carries only a mission id as a required varint, not the whole mission record.
    /// </summary>
    [Serializable, ProtoContract(Name = @"sc_mission_del")]
    public class sc_mission_del : IExtensible
    {
        private uint _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// cs_draw_mission_request also carries a single required id at field 1, so its encoding
    /// matches sc_mission_del's. The two are told apart only by the type the receiver deserialises
    /// into.
    /// </summary>
    [Serializable, ProtoContract(Name = @"cs_draw_mission_request")]
    public class cs_draw_mission_request : IExtensible
    {
        private uint _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// sc_draw_mission_result_reply pairs a required result varint with an optional error payload
    /// in field 2 and a repeated reward list in field 3.
    /// </summary>
    [Serializable, ProtoContract(Name = @"sc_draw_mission_result_reply")]
    public class sc_draw_mission_result_reply : IExtensible
    {
        private uint _result = default(uint);
        [ProtoMember(1, IsRequired = true, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        public uint result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Optional and defaulting to null: when the sender leaves it out, the property reads null.
        /// Even when present, err_msg is raw bytes with no decoding in this class.
        /// </summary>
        private byte[] _err_msg = null;
        [ProtoMember(2, IsRequired = false, Name = @"err_msg", DataFormat = DataFormat.Default)]
        [DefaultValue(null)]
        public byte[] err_msg
        {
            get { return _err_msg; }
            set { _err_msg = value; }
        }
        /// <summary>
        /// Fills the same way as reward_info above: protobuf-net appends each decoded field 3 entry
        /// to this list.
        /// </summary>
        private readonly List<pb_reward_info> _reward_info_s = new List<pb_reward_info>();
        [ProtoMember(3, Name = @"reward_info_s", DataFormat = DataFormat.Default)]
        public List<pb_reward_info> reward_info_s
        {
            get { return _reward_info_s; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// mission_free_reward_unit has required id, phase, icon, status, title and desc fields, plus a
    /// repeated reward list at field 7. None of its fields has an initializer, so the scalars start
    /// at 0 and the string and arrays start at null.
    /// </summary>
    [Serializable, ProtoContract(Name = @"mission_free_reward_unit")]
    public class mission_free_reward_unit : IExtensible
    {
        private uint _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private uint _phase;
        [ProtoMember(2, IsRequired = true, Name = @"phase", DataFormat = DataFormat.TwosComplement)]
        public uint phase
        {
            get { return _phase; }
            set { _phase = value; }
        }
        private string _icon;
        [ProtoMember(3, IsRequired = true, Name = @"icon", DataFormat = DataFormat.Default)]
        public string icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        private uint _status;
        [ProtoMember(4, IsRequired = true, Name = @"status", DataFormat = DataFormat.TwosComplement)]
        public uint status
        {
            get { return _status; }
            set { _status = value; }
        }
        private byte[] _title;
        [ProtoMember(5, IsRequired = true, Name = @"title", DataFormat = DataFormat.Default)]
        public byte[] title
        {
            get { return _title; }
            set { _title = value; }
        }
        private byte[] _desc;
        [ProtoMember(6, IsRequired = true, Name = @"desc", DataFormat = DataFormat.Default)]
        public byte[] desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        private readonly List<pb_reward_info> _reward_info_s = new List<pb_reward_info>();
        [ProtoMember(7, Name = @"reward_info_s", DataFormat = DataFormat.Default)]
        public List<pb_reward_info> reward_info_s
        {
            get { return _reward_info_s; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// sc_mission_free_rewards sends a whole list of reward units. The three classes after it carry
    /// one added unit, one updated unit, or only an id to delete.
    /// </summary>
    [Serializable, ProtoContract(Name = @"sc_mission_free_rewards")]
    public class sc_mission_free_rewards : IExtensible
    {
        private readonly List<mission_free_reward_unit> _mission_free_reward_unit_s = new List<mission_free_reward_unit>();
        [ProtoMember(1, Name = @"mission_free_reward_unit_s", DataFormat = DataFormat.Default)]
        public List<mission_free_reward_unit> mission_free_reward_unit_s
        {
            get { return _mission_free_reward_unit_s; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field 1 has the same number and type here and in sc_mission_free_rewards_update, so the two
    /// messages encode identically.
    /// </summary>
    [Serializable, ProtoContract(Name = @"sc_mission_free_reward_add")]
    public class sc_mission_free_reward_add : IExtensible
    {
        private mission_free_reward_unit _mission_free_reward_unit_;
        [ProtoMember(1, IsRequired = true, Name = @"mission_free_reward_unit_", DataFormat = DataFormat.Default)]
        public mission_free_reward_unit mission_free_reward_unit_
        {
            get { return _mission_free_reward_unit_; }
            set { _mission_free_reward_unit_ = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"sc_mission_free_rewards_update")]
    public class sc_mission_free_rewards_update : IExtensible
    {
        private mission_free_reward_unit _mission_free_reward_unit_;
        [ProtoMember(1, IsRequired = true, Name = @"mission_free_reward_unit_", DataFormat = DataFormat.Default)]
        public mission_free_reward_unit mission_free_reward_unit_
        {
            get { return _mission_free_reward_unit_; }
            set { _mission_free_reward_unit_ = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// As with sc_mission_del, deletion carries only the id rather than the full unit.
    /// </summary>
    [Serializable, ProtoContract(Name = @"sc_mission_free_rewards_del")]
    public class sc_mission_free_rewards_del : IExtensible
    {
        private uint _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.TwosComplement)]
        public uint id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// sc_monthly_ticket carries days and draw as required varints, followed by is_life_card and
    /// life_card_draw in fields 3 and 4.
    /// </summary>
    [Serializable, ProtoContract(Name = @"sc_monthly_ticket")]
    public class sc_monthly_ticket : IExtensible
    {
        private uint _days;
        [ProtoMember(1, IsRequired = true, Name = @"days", DataFormat = DataFormat.TwosComplement)]
        public uint days
        {
            get { return _days; }
            set { _days = value; }
        }
        private uint _draw;
        [ProtoMember(2, IsRequired = true, Name = @"draw", DataFormat = DataFormat.TwosComplement)]
        public uint draw
        {
            get { return _draw; }
            set { _draw = value; }
        }

        #region 终生月卡

        /// <summary>
        /// A bool with DataFormat.Default is encoded as a varint of 0 or 1. Because the field is
        /// required, false is still written, so it is present even when the flag is off.
        /// </summary>
        private bool _is_life_card;
        [ProtoMember(3, IsRequired = true, Name = @"is_life_card", DataFormat = DataFormat.Default)]
        public bool is_life_card
        {
            get { return _is_life_card; }
            set { _is_life_card = value; }
        }

        private uint _life_card_draw;
        [ProtoMember(4, IsRequired = true, Name = @"life_card_draw", DataFormat = DataFormat.TwosComplement)]
        public uint life_card_draw
        {
            get { return _life_card_draw; }
            set { _life_card_draw = value; }
        }

        #endregion

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// cs_draw_monthly_ticket carries a single required type value. Nothing in this class limits
    /// which values it may hold.
    /// </summary>
    [Serializable, ProtoContract(Name = @"cs_draw_monthly_ticket")]
    public class cs_draw_monthly_ticket : IExtensible
    {
        private uint _type;
        [ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        public uint type
        {
            get { return _type; }
            set { _type = value; }
        }

        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// sc_offline_pvp_update bundles eight fields. All are required varints except points_draw,
    /// which is repeated.
    /// </summary>
    [Serializable, ProtoContract(Name = @"sc_offline_pvp_update")]
    public class sc_offline_pvp_update : IExtensible
    {
        private uint _honor;
        [ProtoMember(1, IsRequired = true, Name = @"honor", DataFormat = DataFormat.TwosComplement)]
        public uint honor
        {
            get { return _honor; }
            set { _honor = value; }
        }

        private uint _rank;
        [ProtoMember(2, IsRequired = true, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
        public uint rank
        {
            get { return _rank; }
            set { _rank = value; }
        }

        private uint _left_times;
        [ProtoMember(3, IsRequired = true, Name = @"left_times", DataFormat = DataFormat.TwosComplement)]
        public uint left_times
        {
            get { return _left_times; }
            set { _left_times = value; }
        }

        private uint _cd_time;
        [ProtoMember(4, IsRequired = true, Name = @"cd_time", DataFormat = DataFormat.TwosComplement)]
        public uint cd_time
        {
            get { return _cd_time; }
            set { _cd_time = value; }
        }

        private uint _total_times;
        [ProtoMember(5, IsRequired = true, Name = @"total_times", DataFormat = DataFormat.TwosComplement)]
        public uint total_times
        {
            get { return _total_times; }
            set { _total_times = value; }
        }

        private uint _points;
        [ProtoMember(6, IsRequired = true, Name = @"points", DataFormat = DataFormat.TwosComplement)]
        public uint points
        {
            get { return _points; }
            set { _points = value; }
        }

        /// <summary>
        /// Not packed: each uint is written as its own field 7 tag plus varint, so [1, 2, 300]
        /// encodes as 0x38 0x01 0x38 0x02 0x38 0xAC 0x02. Deserialising into an existing instance
        /// appends to the current list.
        /// </summary>
        private readonly List<uint> _points_draw = new List<uint>();
        [ProtoMember(7, Name = @"points_draw", DataFormat = DataFormat.TwosComplement)]
        public List<uint> points_draw
        {
            get { return _points_draw; }
        }

        private uint _top_rank;
        [ProtoMember(8, IsRequired = true, Name = @"top_rank", DataFormat = DataFormat.TwosComplement)]
        public uint top_rank
        {
            get { return _top_rank; }
            set { _top_rank = value; }
        }

        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// cs_offline_pvp_object_query holds a single required query_type varint.
    /// </summary>
    [Serializable, ProtoContract(Name = @"cs_offline_pvp_object_query")]
    public class cs_offline_pvp_object_query : IExtensible
    {
        private uint _query_type;
        [ProtoMember(1, IsRequired = true, Name = @"query_type", DataFormat = DataFormat.TwosComplement)]
        public uint query_type
        {
            get { return _query_type; }
            set { _query_type = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// sc_offline_pvp_object_update carries repeated pb_offline_pvp_object_info entries. The list
    /// is empty, not null, when none are sent.
    /// </summary>
    [Serializable, ProtoContract(Name = @"sc_offline_pvp_object_update")]
    public class sc_offline_pvp_object_update : IExtensible
    {
        private readonly List<pb_offline_pvp_object_info> _obj_info_list = new List<pb_offline_pvp_object_info>();
        [ProtoMember(1, Name = @"obj_info_list", DataFormat = DataFormat.Default)]
        public List<pb_offline_pvp_object_info> obj_info_list
        {
            get { return _obj_info_list; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// pb_offline_pvp_object_info groups a player's uuid, name bytes, level, icon, rank and leader
    /// hero uuid with a repeated hero list, an optional float and a required shaping string.
    /// </summary>
    [Serializable, ProtoContract(Name = @"pb_offline_pvp_object_info")]
    public class pb_offline_pvp_object_info : IExtensible
    {
        private string _player_uuid;
        [ProtoMember(1, IsRequired = true, Name = @"player_uuid", DataFormat = DataFormat.Default)]
        public string player_uuid
        {
            get { return _player_uuid; }
            set { _player_uuid = value; }
        }

        /// <summary>
        /// player_name is bytes while player_uuid and player_icon are strings, so the name is the
        /// only one of these the reader must decode itself.
        /// </summary>
        private byte[] _player_name;
        [ProtoMember(2, IsRequired = true, Name = @"player_name", DataFormat = DataFormat.Default)]
        public byte[] player_name
        {
            get { return _player_name; }
            set { _player_name = value; }
        }
        private uint _player_level;
        [ProtoMember(3, IsRequired = true, Name = @"player_level", DataFormat = DataFormat.TwosComplement)]
        public uint player_level
        {
            get { return _player_level; }
            set { _player_level = value; }
        }
        private string _player_icon;
        [ProtoMember(4, IsRequired = true, Name = @"player_icon", DataFormat = DataFormat.Default)]
        public string player_icon
        {
            get { return _player_icon; }
            set { _player_icon = value; }
        }
        private uint _rank;
        [ProtoMember(5, IsRequired = true, Name = @"rank", DataFormat = DataFormat.TwosComplement)]
        public uint rank
        {
            get { return _rank; }
            set { _rank = value; }
        }
        private string _leader_hero_uuid;
        [ProtoMember(6, IsRequired = true, Name = @"leader_hero_uuid", DataFormat = DataFormat.Default)]
        public string leader_hero_uuid
        {
            get { return _leader_hero_uuid; }
            set { _leader_hero_uuid = value; }
        }

        private readonly List<pb_offline_pvp_object_hero> _obj_hero_list = new List<pb_offline_pvp_object_hero>();
        [ProtoMember(7, Name = @"obj_hero_list", DataFormat = DataFormat.Default)]
        public List<pb_offline_pvp_object_hero> obj_hero_list
        {
            get { return _obj_hero_list; }
        }
        /// <summary>
        /// FixedSize on a float writes a 4-byte little-endian IEEE value under tag 0x45 rather than
        /// a varint. Because the field is optional with DefaultValue 0, a fighting of exactly 0 is
        /// not written. A reader then sees 0 whether the sender sent 0 or sent nothing.
        /// </summary>
        private float _fighting = default(float);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"fighting", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [DefaultValue(default(float))]
        public float fighting
        {
            get { return _fighting; }
            set { _fighting = value; }
        }
        private string _shaping;
        [ProtoMember(9, IsRequired = true, Name = @"shaping", DataFormat = DataFormat.Default)]
        public string shaping
        {
            get { return _shaping; }
            set { _shaping = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// cs_offline_pvp_progress_query sends a required flag in field 1 and an optional progress_type
    /// in field 2.
    /// </summary>
    [Serializable, ProtoContract(Name = @"cs_offline_pvp_progress_query")]
    public class cs_offline_pvp_progress_query : IExtensible
    {
        private uint _flag;
        [ProtoMember(1, IsRequired = true, Name = @"flag", DataFormat = DataFormat.TwosComplement)]
        public uint flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        /// <summary>
        /// Optional with default 0: a progress_type of 0 is not written, so the receiver cannot
        /// tell 0 from an omitted field. Any other value, such as 2, goes out as tag 0x10 followed
        /// by 0x02.
        /// </summary>
        private uint _progress_type = default(uint);
        [ProtoMember(2, IsRequired = false, Name = @"progress_type", DataFormat = DataFormat.TwosComplement)]
        [DefaultValue(default(uint))]
        public uint progress_type
        {
            get { return _progress_type; }
            set { _progress_type = value; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// This class and the next each wrap one repeated field named list at field 1. The element type
    /// differs, pb_reward_info here and pb_progress_info next, and it decides how each entry is
    /// read.
    /// </summary>
    [Serializable, ProtoContract(Name = @"sc_offline_pvp_progress_receive_back")]
    public class sc_offline_pvp_progress_receive_back : IExtensible
    {
        private readonly List<pb_reward_info> _list = new List<pb_reward_info>();
        [ProtoMember(1, Name = @"list", DataFormat = DataFormat.Default)]
        public List<pb_reward_info> list
        {
            get { return _list; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Each pb_progress_info entry decoded from field 1 is appended to this list, which is created
    /// empty with the object.
    /// </summary>
    [Serializable, ProtoContract(Name = @"sc_offline_pvp_progress_update")]
    public class sc_offline_pvp_progress_update : IExtensible
    {
        private readonly List<pb_progress_info> _list = new List<pb_progress_info>();
        [ProtoMember(1, Name = @"list", DataFormat = DataFormat.Default)]
        public List<pb_progress_info> list
        {
            get { return _list; }
        }
        private IExtension extensionObject;

        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
