/*
 * Declares the message contracts that protobuf-net uses to encode and decode data exchanged with a
 * peer: plain classes whose properties are bound to numbered protobuf fields, and enums whose
 * members are bound to fixed wire values. The classes do not call one another; they are linked
 * only through enum-typed fields and the nested GameRondaData in PlayerGameRondaDataNotify. Each
 * class holds no logic and no shared state, so a message is built by setting properties in any
 * order and passing the object to the serializer. Each class also keeps an extension buffer so
 * that fields it does not declare survive a decode followed by a re-encode.
 */
namespace protocol.v2
{

    /// <summary>
    /// Both fields are marked IsRequired, so protobuf-net writes them on every encode, even when
    /// count is 0, instead of omitting values equal to their default.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"NewMsgTypeCountNotify")]
    public class NewMsgTypeCountNotify : ProtoBuf.IExtensible
    {
        public NewMsgTypeCountNotify() { }

        private protocol.v2.MsgType _type;
        /// <summary>
        /// TwosComplement writes the value as a plain varint: a count of 5 costs one byte after the
        /// tag, while a negative int is sign-extended to 64 bits and costs ten.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public protocol.v2.MsgType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _count;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        /// <summary>
        /// Starts null and stays null unless the decoder meets field numbers this class does not
        /// declare, or a caller asks with createIfMissing set; those unknown bytes are kept here
        /// and written back on the next encode. The same pattern closes every class below.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, so it is reachable only through an IExtensible
        /// reference and stays off the class's public surface; the helper creates or returns the
        /// buffer held in extensionObject.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps a single GameRondaData so it can be sent as its own message type.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerGameRondaDataNotify")]
    public class PlayerGameRondaDataNotify : ProtoBuf.IExtensible
    {
        public PlayerGameRondaDataNotify() { }

        /// <summary>
        /// DataFormat.Default on a class-typed member encodes it as a nested message: the
        /// GameRondaData fields are serialized first and then written under tag 1 with their byte
        /// length as a prefix.
        /// </summary>
        private GameRondaData _data;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"data", DataFormat = ProtoBuf.DataFormat.Default)]
        public GameRondaData data
        {
            get { return _data; }
            set { _data = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a variable number of task ids in one repeated field.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerFinishTaskNotify")]
    public class PlayerFinishTaskNotify : ProtoBuf.IExtensible
    {
        public PlayerFinishTaskNotify() { }

        /// <summary>
        /// Readonly and created up front because protobuf-net fills a list property by adding to
        /// the existing instance; there is no setter, so callers add ids with Add or AddRange.
        /// Decoding into an object that already holds ids appends to them rather than replacing
        /// them.
        /// </summary>
        private readonly System.Collections.Generic.List<int> _taskIds = new System.Collections.Generic.List<int>();
        /// <summary>
        /// Not packed, so each id is written with its own tag: ids 3 and 7 encode as four bytes. An
        /// empty list writes nothing, and decoding such a message leaves the list empty, not null.
        /// </summary>
        [ProtoBuf.ProtoMember(1, Name = @"taskIds", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> taskIds
        {
            get { return _taskIds; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a single required taskId, so even task id 0 is written on the wire.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerFinishTaskRequst")]
    public class PlayerFinishTaskRequst : ProtoBuf.IExtensible
    {
        public PlayerFinishTaskRequst() { }

        private int _taskId;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"taskId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int taskId
        {
            get { return _taskId; }
            set { _taskId = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Both fields are optional with defaults false and 0, so an answer with isSuccess false and
    /// finishId 0 encodes to zero bytes, and a reader cannot tell a value sent as default from one
    /// left out.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerFinishTaskAnswer")]
    public class PlayerFinishTaskAnswer : ProtoBuf.IExtensible
    {
        public PlayerFinishTaskAnswer() { }

        private bool _isSuccess;
        /// <summary>
        /// DefaultValue tells protobuf-net which value to omit on encode; a missing field decodes
        /// to the backing field's start value, which here is also false.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"isSuccess", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private int _finishId;
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"finishId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int finishId
        {
            get { return _finishId; }
            set { _finishId = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The single msg field is required and has no initializer, so it is null until a caller sets
    /// it.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerSendAllServerMsgRequest")]
    public class PlayerSendAllServerMsgRequest : ProtoBuf.IExtensible
    {
        public PlayerSendAllServerMsgRequest() { }

        private string _msg;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"msg", DataFormat = ProtoBuf.DataFormat.Default)]
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// state is a required int, so a state of 0 is still written and can be told apart from an
    /// absent answer body.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerSendAllServerMsgAnswer")]
    public class PlayerSendAllServerMsgAnswer : ProtoBuf.IExtensible
    {
        public PlayerSendAllServerMsgAnswer() { }

        private int _state;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// All three fields are required; msg and name start as null because they have no initializer,
    /// while uid starts at 0.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerSendAllServerMsgNotify")]
    public class PlayerSendAllServerMsgNotify : ProtoBuf.IExtensible
    {
        public PlayerSendAllServerMsgNotify() { }

        private string _msg;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"msg", DataFormat = ProtoBuf.DataFormat.Default)]
        public string msg
        {
            get { return _msg; }
            set { _msg = value; }
        }
        private int _uid;
        /// <summary>
        /// uid uses field 2 between the two strings; the order of tags on the wire follows the
        /// field numbers, not the property order.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private string _name;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// All three fields are optional, so a request can carry any subset; only values that differ
    /// from their defaults are written.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerEditInformationRequest")]
    public class PlayerEditInformationRequest : ProtoBuf.IExtensible
    {
        public PlayerEditInformationRequest() { }

        /// <summary>
        /// The initializer and the DefaultValue attribute must agree: if the initializer differed,
        /// a value equal to DefaultValue would be left out on encode, and the receiving side would
        /// then read back the initializer instead of what was sent.
        /// </summary>
        private int _birthday = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"birthday", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }
        /// <summary>
        /// Starts as the empty string to match DefaultValue(""), so an empty province is not
        /// written and decodes back as "" rather than null.
        /// </summary>
        private string _province = "";
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"province", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string province
        {
            get { return _province; }
            set { _province = value; }
        }
        private string _signature = "";
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"signature", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Adds a required state in field 1, which shifts birthday, province and signature to fields 2,
    /// 3 and 4, one higher than in the request; values copied between the two classes have to be
    /// matched by property name, not by field number.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerEditInformationAnswer")]
    public class PlayerEditInformationAnswer : ProtoBuf.IExtensible
    {
        public PlayerEditInformationAnswer() { }

        /// <summary>
        /// Required, so it is written even when 0, while the three optional fields that follow are
        /// written only when they differ from 0 or "".
        /// </summary>
        private int _state;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private int _birthday = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"birthday", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }
        private string _province = "";
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"province", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string province
        {
            get { return _province; }
            set { _province = value; }
        }
        private string _signature = "";
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"signature", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field numbering starts at 2 here; the numbers, not the property names, identify fields on
    /// the wire, so renaming a property keeps compatibility while renumbering a field does not.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerGetCompetitionAwardRequst")]
    public class PlayerGetCompetitionAwardRequst : ProtoBuf.IExtensible
    {
        public PlayerGetCompetitionAwardRequst() { }

        /// <summary>
        /// Required, so it is written even when 0, unlike the optional contact fields that follow.
        /// </summary>
        private int _taskId;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"taskId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int taskId
        {
            get { return _taskId; }
            set { _taskId = value; }
        }
        /// <summary>
        /// A long under TwosComplement is a varint of up to ten bytes; the value 0 equals the
        /// default and is not written at all.
        /// </summary>
        private long _phoneNum = default(long);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"phoneNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long phoneNum
        {
            get { return _phoneNum; }
            set { _phoneNum = value; }
        }
        /// <summary>
        /// Initialized to "" to match DefaultValue(""), so an unset value is omitted and decodes
        /// back as "" rather than null.
        /// </summary>
        private string _address = "";
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"address", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string address
        {
            get { return _address; }
            set { _address = value; }
        }
        private string _consignee = "";
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"consignee", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string consignee
        {
            get { return _consignee; }
            set { _consignee = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Uses fields 1 and 3 only; both are optional, so a false result with task id 0 encodes to an
    /// empty message.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerGetCompetitionAwardAnswer")]
    public class PlayerGetCompetitionAwardAnswer : ProtoBuf.IExtensible
    {
        public PlayerGetCompetitionAwardAnswer() { }

        private bool _isSuccess;
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"isSuccess", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        /// <summary>
        /// Field 3 decodes into taskId; an incoming field 2 matches no member and is held in the
        /// extension buffer instead.
        /// </summary>
        private int _taskId;
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"taskId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int taskId
        {
            get { return _taskId; }
            set { _taskId = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries only a required int operateType; the shown code attaches no meaning to its values.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerClientOperateRequst")]
    public class PlayerClientOperateRequst : ProtoBuf.IExtensible
    {
        public PlayerClientOperateRequst() { }

        private int _operateType;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"operateType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int operateType
        {
            get { return _operateType; }
            set { _operateType = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// All three fields are required; the two strings start as null since they have no initializer,
    /// and amount starts at 0.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerWithdrawDepositRequst")]
    public class PlayerWithdrawDepositRequst : ProtoBuf.IExtensible
    {
        public PlayerWithdrawDepositRequst() { }

        private int _amount;
        /// <summary>
        /// amount is a signed int under TwosComplement, so a negative value would encode in ten
        /// bytes and decode unchanged.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"amount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        private string _alipayCcount;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"alipayCcount", DataFormat = ProtoBuf.DataFormat.Default)]
        public string alipayCcount
        {
            get { return _alipayCcount; }
            set { _alipayCcount = value; }
        }
        private string _realName;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"realName", DataFormat = ProtoBuf.DataFormat.Default)]
        public string realName
        {
            get { return _realName; }
            set { _realName = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Mixes a required flag with an optional amount: isSuccess is written on every encode, amount
    /// only when it is not 0.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerWithdrawDepositAnswer")]
    public class PlayerWithdrawDepositAnswer : ProtoBuf.IExtensible
    {
        public PlayerWithdrawDepositAnswer() { }

        private bool _isSuccess;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"isSuccess", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private int _amount;
        /// <summary>
        /// An amount of 0 is omitted and decodes back as 0 from the backing field's start value.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"amount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int amount
        {
            get { return _amount; }
            set { _amount = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// type selects one of the BoundAcountType values and boundParm carries the accompanying
    /// string; both are required.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerboundAcountRequst")]
    public class PlayerboundAcountRequst : ProtoBuf.IExtensible
    {
        public PlayerboundAcountRequst() { }

        /// <summary>
        /// The backing field starts at default(BoundAcountType), which is PHONE (0), and because
        /// the member is required that value is written even if the caller never sets type.
        /// </summary>
        private BoundAcountType _type;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public BoundAcountType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private string _boundParm;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"boundParm", DataFormat = ProtoBuf.DataFormat.Default)]
        public string boundParm
        {
            get { return _boundParm; }
            set { _boundParm = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only state is required; accId and sessionId are optional and left out of the encoded bytes
    /// while they are empty.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerboundAcountAnswer")]
    public class PlayerboundAcountAnswer : ProtoBuf.IExtensible
    {
        public PlayerboundAcountAnswer() { }

        private int _state;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// Initialized to "" to match DefaultValue(""), so a receiver that gets no accId reads ""
        /// rather than null.
        /// </summary>
        private string _accId = "";
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"accId", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string accId
        {
            get { return _accId; }
            set { _accId = value; }
        }
        private string _sessionId = "";
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"sessionId", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string sessionId
        {
            get { return _sessionId; }
            set { _sessionId = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a single required int photoSize, written even when 0.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerChangeMyPhotoStateRequst")]
    public class PlayerChangeMyPhotoStateRequst : ProtoBuf.IExtensible
    {
        public PlayerChangeMyPhotoStateRequst() { }

        private int _photoSize;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"photoSize", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int photoSize
        {
            get { return _photoSize; }
            set { _photoSize = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The ProtoEnum Value on each member is the number sent on the wire, and here it matches the
    /// C# value, so casting between int and AlertType gives the same number the peer sees.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"AlertType")]
    public enum AlertType
    {
        /// <summary>
        /// Negative members such as -100 are encoded as int32 varints sign-extended to 64 bits, so
        /// they take ten bytes on the wire, while 1 to 17 take one byte.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = @"SYSTEM_BUSY", Value = -100)]
        SYSTEM_BUSY = -100,
        [ProtoBuf.ProtoEnum(Name = @"SYSTEM_ERROR", Value = -101)]
        SYSTEM_ERROR = -101,
        [ProtoBuf.ProtoEnum(Name = @"DISABLE_SPEAK", Value = 1)]
        DISABLE_SPEAK = 1,
        [ProtoBuf.ProtoEnum(Name = @"NAME_IS_HAVE", Value = 2)]
        NAME_IS_HAVE = 2,
        [ProtoBuf.ProtoEnum(Name = @"NAME_NOT_VALID", Value = 3)]
        NAME_NOT_VALID = 3,
        [ProtoBuf.ProtoEnum(Name = @"NEED_GOLD", Value = 4)]
        NEED_GOLD = 4,
        [ProtoBuf.ProtoEnum(Name = @"NEED_MONEY", Value = 5)]
        NEED_MONEY = 5,
        [ProtoBuf.ProtoEnum(Name = @"ROOM_NOT_FIND", Value = 6)]
        ROOM_NOT_FIND = 6,
        [ProtoBuf.ProtoEnum(Name = @"PLAY_GAMEING", Value = 7)]
        PLAY_GAMEING = 7,
        [ProtoBuf.ProtoEnum(Name = @"NOT_IN_ROOM", Value = 8)]
        NOT_IN_ROOM = 8,
        [ProtoBuf.ProtoEnum(Name = @"NOT_IN_SIT", Value = 9)]
        NOT_IN_SIT = 9,
        [ProtoBuf.ProtoEnum(Name = @"ROOM_GAMEING", Value = 10)]
        ROOM_GAMEING = 10,
        [ProtoBuf.ProtoEnum(Name = @"IN_ROOM", Value = 11)]
        IN_ROOM = 11,
        [ProtoBuf.ProtoEnum(Name = @"ROOM_NOT_EXIST", Value = 12)]
        ROOM_NOT_EXIST = 12,
        [ProtoBuf.ProtoEnum(Name = @"GNO_CREATE_ROOM", Value = 13)]
        GNO_CREATE_ROOM = 13,
        [ProtoBuf.ProtoEnum(Name = @"GNO_ENTER_ROOM", Value = 14)]
        GNO_ENTER_ROOM = 14,
        [ProtoBuf.ProtoEnum(Name = @"ROOM_ALREADY_FULL", Value = 15)]
        ROOM_ALREADY_FULL = 15,
        [ProtoBuf.ProtoEnum(Name = @"NEED_PERMISSION_ROOM", Value = 16)]
        NEED_PERMISSION_ROOM = 16,
        [ProtoBuf.ProtoEnum(Name = @"NOT_OPEN_RANK_SEASON", Value = 17)]
        NOT_OPEN_RANK_SEASON = 17
    }

    /// <summary>
    /// Values run from 0 to 5; since 0 is S_FOR_APPLY, default(ApplyFriendType) and any unset field
    /// of this type hold that member.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"ApplyFriendType")]
    public enum ApplyFriendType
    {
        [ProtoBuf.ProtoEnum(Name = @"S_FOR_APPLY", Value = 0)]
        S_FOR_APPLY = 0,
        [ProtoBuf.ProtoEnum(Name = @"F_BY_NO_ONE", Value = 1)]
        F_BY_NO_ONE = 1,
        [ProtoBuf.ProtoEnum(Name = @"F_BY_SELF_FULL", Value = 2)]
        F_BY_SELF_FULL = 2,
        [ProtoBuf.ProtoEnum(Name = @"F_BY_OTHER_FULL", Value = 3)]
        F_BY_OTHER_FULL = 3,
        [ProtoBuf.ProtoEnum(Name = @"F_BY_IN_APPLY", Value = 4)]
        F_BY_IN_APPLY = 4,
        [ProtoBuf.ProtoEnum(Name = @"F_BY_SET_LIMIT", Value = 5)]
        F_BY_SET_LIMIT = 5
    }

    /// <summary>
    /// Values run without gaps from 1 to 14; default(AttribType) is 0, which none of the members
    /// names.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"AttribType")]
    public enum AttribType
    {
        [ProtoBuf.ProtoEnum(Name = @"LEVEL", Value = 1)]
        LEVEL = 1,
        [ProtoBuf.ProtoEnum(Name = @"EXP", Value = 2)]
        EXP = 2,
        [ProtoBuf.ProtoEnum(Name = @"GOLD", Value = 3)]
        GOLD = 3,
        [ProtoBuf.ProtoEnum(Name = @"MONEY", Value = 4)]
        MONEY = 4,
        [ProtoBuf.ProtoEnum(Name = @"SP", Value = 5)]
        SP = 5,
        [ProtoBuf.ProtoEnum(Name = @"VIPLEVEL", Value = 6)]
        VIPLEVEL = 6,
        [ProtoBuf.ProtoEnum(Name = @"RECHARGENUM", Value = 7)]
        RECHARGENUM = 7,
        [ProtoBuf.ProtoEnum(Name = @"EXPEND_M_T", Value = 8)]
        EXPEND_M_T = 8,
        [ProtoBuf.ProtoEnum(Name = @"EXPEND_G_T", Value = 9)]
        EXPEND_G_T = 9,
        [ProtoBuf.ProtoEnum(Name = @"GOLD_W_E", Value = 10)]
        GOLD_W_E = 10,
        [ProtoBuf.ProtoEnum(Name = @"SEASON_S", Value = 11)]
        SEASON_S = 11,
        [ProtoBuf.ProtoEnum(Name = @"LIVENESS", Value = 12)]
        LIVENESS = 12,
        [ProtoBuf.ProtoEnum(Name = @"WALLET", Value = 13)]
        WALLET = 13,
        [ProtoBuf.ProtoEnum(Name = @"PHOTOSIZE", Value = 14)]
        PHOTOSIZE = 14
    }

    /// <summary>
    /// Used by PlayerboundAcountRequst.type; values are 0 to 2, so PHONE is also
    /// default(BoundAcountType).
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"BoundAcountType")]
    public enum BoundAcountType
    {
        [ProtoBuf.ProtoEnum(Name = @"PHONE", Value = 0)]
        PHONE = 0,
        [ProtoBuf.ProtoEnum(Name = @"WECHAT", Value = 1)]
        WECHAT = 1,
        [ProtoBuf.ProtoEnum(Name = @"QQ", Value = 2)]
        QQ = 2
    }

    /// <summary>
    /// Mixes a negative member, a small range from 0 to 3 and an outlying 1000, and each encodes as
    /// its own Value.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"ClientShowType")]
    public enum ClientShowType
    {
        /// <summary>
        /// -1 is sign-extended on encode and takes ten bytes, whereas DEFAULT at 0 is the
        /// default(ClientShowType) value.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = @"NO_MODIFY", Value = -1)]
        NO_MODIFY = -1,
        [ProtoBuf.ProtoEnum(Name = @"DEFAULT", Value = 0)]
        DEFAULT = 0,
        [ProtoBuf.ProtoEnum(Name = @"ITEM_STORE", Value = 1)]
        ITEM_STORE = 1,
        [ProtoBuf.ProtoEnum(Name = @"DIAMOND_STORE", Value = 2)]
        DIAMOND_STORE = 2,
        [ProtoBuf.ProtoEnum(Name = @"GAME_BALANCE", Value = 3)]
        GAME_BALANCE = 3,
        /// <summary>
        /// 1000 needs two varint bytes, since one varint byte holds only values up to 127.
        /// </summary>
        [ProtoBuf.ProtoEnum(Name = @"NOTSHOW", Value = 1000)]
        NOTSHOW = 1000
    }

}
