/*
 * Declares the protocol.v2 messages that protobuf-net writes to and reads from the wire. Each
 * class maps properties to fixed field numbers, so changing a number, type or DataFormat breaks
 * compatibility with the other side. Requests pair with answers by name, while notifies and syncs
 * arrive on their own. Small pair types such as IntIntME, IntStrME and StrBoolME stand in for maps
 * as repeated key/value entries. Messages nest: LoginAnswer carries a WorldInfoProto,
 * EnterWorldAnswer a LocalPlayerInfo with its EquipInfo, and MailInfo a head plus a content
 * holding OriginalItemInfo items.
 */
namespace protocol.v2
{
    /// <summary>
    /// Pairs by name with ApplyFriendRequst and carries the outcome in one required type field of
    /// protocol.v2.ApplyFriendType. Because IsRequired is true, protobuf-net writes the field even
    /// when it holds the enum's zero value, so the encoded answer is never empty. The enum goes on
    /// the wire as its number in a TwosComplement varint: a member numbered 2 encodes as 08 02, the
    /// tag byte for field 1 followed by the value.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"ApplyFriendAnswer")]
    public class ApplyFriendAnswer : ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net creates messages through this public parameterless constructor. Every field
        /// initializer, including list allocations and defaults that match a DefaultValue, has
        /// therefore run before any field is read from the wire.
        /// </summary>
        public ApplyFriendAnswer() { }

        private protocol.v2.ApplyFriendType _type;
        /// <summary>
        /// ProtoMember fixes the wire number, here 1. Name only labels the member, and
        /// DataFormat.TwosComplement writes the value as a plain varint. Changing either the number
        /// or the format changes the bytes, so both sides must change together.
        /// </summary>
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public protocol.v2.ApplyFriendType type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Holds any field read under a number this class does not declare. protobuf-net creates it
        /// on demand through GetExtensionObject when createIfMissing is true, and writes its
        /// contents back when the message is serialized again. Data from a peer with more fields
        /// therefore survives a read and rewrite instead of being dropped. Every class below ends
        /// with the same two members, which behave the same way.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Names the player to befriend by uid under tag 1. Because the field is required, even a uid
    /// of 0 is written, making the message the two bytes 08 00. A negative uid is sign-extended as
    /// TwosComplement and takes ten bytes for the value, so -1 becomes 08 followed by FF nine times
    /// and 01.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"ApplyFriendRequst")]
    public class ApplyFriendRequst : ProtoBuf.IExtensible
    {
        public ApplyFriendRequst() { }

        private int _uid;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Room description carried by GetRoomAnswer, GetLastRoomAnswer, GetRoomsAnswer and
    /// GetRoomsByIdsAnswer. Only roomId (tag 1) and isShow (tag 8) are required. Every other scalar
    /// is optional, and protobuf-net leaves it out while it equals its DefaultValue; a reader that
    /// finds it missing keeps the initializer. Example: roomId 5, isShow true, empty lists and
    /// every other field at its default encode as 08 05 40 01, four bytes.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"BaseRoomInfo")]
    public class BaseRoomInfo : ProtoBuf.IExtensible
    {
        public BaseRoomInfo() { }

        private int _roomId;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"roomId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int roomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }
        /// <summary>
        /// name, sid and mark start as "" rather than null, so reading a message without them
        /// yields empty strings.
        /// </summary>
        private string _name = "";
        /// <summary>
        /// IsRequired false together with DefaultValue("") tells protobuf-net to skip the member
        /// while it equals "". The field initializer above and this attribute must name the same
        /// value; otherwise a value equal to one would be dropped and read back as the other.
        /// </summary>
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _sid = "";
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"sid", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string sid
        {
            get { return _sid; }
            set { _sid = value; }
        }
        /// <summary>
        /// Repeated IntIntME entries under tag 4, each written as its own length-prefixed
        /// sub-message because IsPacked is not set. The list exists from construction and has only
        /// a getter, so callers fill it with Add. protobuf-net appends each entry it reads, so
        /// merging into an instance that already has entries adds to them. Duplicate keys are not
        /// checked, and an empty list writes nothing.
        /// </summary>
        private readonly System.Collections.Generic.List<IntIntME> _jobs = new System.Collections.Generic.List<IntIntME>();
        [ProtoBuf.ProtoMember(4, Name = @"jobs", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<IntIntME> jobs
        {
            get { return _jobs; }
        }
        private int _roomType = default(int);
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"roomType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int roomType
        {
            get { return _roomType; }
            set { _roomType = value; }
        }
        /// <summary>
        /// Seat entries as key/value pairs under tag 6, following the same list rules as jobs.
        /// DynamicRoomInfo has a list of the same name under tag 2 instead.
        /// </summary>
        private readonly System.Collections.Generic.List<IntIntME> _sit = new System.Collections.Generic.List<IntIntME>();
        [ProtoBuf.ProtoMember(6, Name = @"sit", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<IntIntME> sit
        {
            get { return _sit; }
        }
        /// <summary>
        /// roomType, process and endGameTimes all default to 0. A value of 0 is not written, so the
        /// receiver finds the field absent and reads 0 back.
        /// </summary>
        private int _process = default(int);
        [ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"process", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int process
        {
            get { return _process; }
            set { _process = value; }
        }
        /// <summary>
        /// Required bool under tag 8, so it is always written: false as 40 00, true as 40 01.
        /// </summary>
        private bool _isShow;
        [ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"isShow", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool isShow
        {
            get { return _isShow; }
            set { _isShow = value; }
        }
        /// <summary>
        /// The declared default is MoldType.LIST_6_N. A room of that mold omits tag 9, and any
        /// message without tag 9 reads back as LIST_6_N. Both sides must declare the same default,
        /// or such rooms are read as a different mold.
        /// </summary>
        private protocol.v2.MoldType _moldType = protocol.v2.MoldType.LIST_6_N;
        [ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"moldType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(protocol.v2.MoldType.LIST_6_N)]
        public protocol.v2.MoldType moldType
        {
            get { return _moldType; }
            set { _moldType = value; }
        }
        private int _endGameTimes = default(int);
        [ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"endGameTimes", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int endGameTimes
        {
            get { return _endGameTimes; }
            set { _endGameTimes = value; }
        }
        private string _mark = "";
        [ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"mark", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string mark
        {
            get { return _mark; }
            set { _mark = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One required isSuccess flag under tag 1; false is still written, as 08 00.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"ClientSettingSaveAnswer")]
    public class ClientSettingSaveAnswer : ProtoBuf.IExtensible
    {
        public ClientSettingSaveAnswer() { }

        private bool _isSuccess;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"isSuccess", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The client's settings text under tag 1. It is optional with default "", so an empty string
    /// is not sent and the whole request then encodes to zero bytes. EnterWorldAnswer has a field
    /// of the same name and type under tag 5.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"ClientSettingSaveRequest")]
    public class ClientSettingSaveRequest : ProtoBuf.IExtensible
    {
        public ClientSettingSaveRequest() { }

        private string _clientSetting = "";
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"clientSetting", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string clientSetting
        {
            get { return _clientSetting; }
            set { _clientSetting = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Latitude and longitude as doubles with DataFormat.FixedSize, so each is written as a tag
    /// byte plus 8 little-endian bytes whatever its value: 18 bytes for the pair, tagged 09 and 11.
    /// lat is tag 1 and lon is tag 2. UpdateGPSPost declares them the other way round, so the bytes
    /// of one message parse into the other with the coordinates swapped.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"CoordinateInfo")]
    public class CoordinateInfo : ProtoBuf.IExtensible
    {
        public CoordinateInfo() { }

        private double _lat;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"lat", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public double lat
        {
            get { return _lat; }
            set { _lat = value; }
        }
        private double _lon;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"lon", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public double lon
        {
            get { return _lon; }
            set { _lon = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Match-room settings: roomType and speakTime are required ints, and jobs is a repeated int
    /// list. IsPacked is not set, so each job is its own tag-3 varint: jobs [1, 2, 10] become 18 01
    /// 18 02 18 0A, six bytes, after the two required fields. An empty jobs list adds nothing.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"CreateMatchRoomInfo")]
    public class CreateMatchRoomInfo : ProtoBuf.IExtensible
    {
        public CreateMatchRoomInfo() { }

        private int _roomType;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"roomType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int roomType
        {
            get { return _roomType; }
            set { _roomType = value; }
        }
        private int _speakTime;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"speakTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int speakTime
        {
            get { return _speakTime; }
            set { _speakTime = value; }
        }
        private readonly System.Collections.Generic.List<int> _jobs = new System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(3, Name = @"jobs", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> jobs
        {
            get { return _jobs; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// uid is optional with default 0, so a uid of 0 is not sent. An answer without tag 1 and one
    /// with uid 0 read back the same.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"CreateRoleAnswer")]
    public class CreateRoleAnswer : ProtoBuf.IExtensible
    {
        public CreateRoleAnswer() { }

        private int _uid = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// name, sex and portrait are required, and registerPlatform is optional and omitted while
    /// empty. test is a repeated string list under tag 11, leaving tags 5 to 10 undeclared;
    /// anything that arrives under those numbers lands in the extension object rather than in a
    /// property.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"CreateRoleRequest")]
    public class CreateRoleRequest : ProtoBuf.IExtensible
    {
        public CreateRoleRequest() { }

        private string _name;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private int _sex;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"sex", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        private string _portrait;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"portrait", DataFormat = ProtoBuf.DataFormat.Default)]
        public string portrait
        {
            get { return _portrait; }
            set { _portrait = value; }
        }
        private string _registerPlatform = "";
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"registerPlatform", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string registerPlatform
        {
            get { return _registerPlatform; }
            set { _registerPlatform = value; }
        }
        private readonly System.Collections.Generic.List<string> _test = new System.Collections.Generic.List<string>();
        [ProtoBuf.ProtoMember(11, Name = @"test", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<string> test
        {
            get { return _test; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares a single field, state, under tag 2, with tag 1 left unused. It is required, so 0 is
    /// sent like any other value; the ErrorType enum names the values 0 to 4 that this field is
    /// read as.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"CreateRoomAnswer")]
    public class CreateRoomAnswer : ProtoBuf.IExtensible
    {
        public CreateRoomAnswer() { }

        private int _state;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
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
    /// roomType, speakTime and moldType are required; jobs is an unpacked repeated int list under
    /// tag 5. moldType is a plain int here, while BaseRoomInfo.moldType is typed
    /// protocol.v2.MoldType. Both travel as varints, so the same number means the same mold only
    /// while the enum's numbers match the ints sent here.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"CreateRoomRequest")]
    public class CreateRoomRequest : ProtoBuf.IExtensible
    {
        public CreateRoomRequest() { }

        private string _name;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private bool _isShow;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"isShow", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool isShow
        {
            get { return _isShow; }
            set { _isShow = value; }
        }
        private int _roomType;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"roomType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int roomType
        {
            get { return _roomType; }
            set { _roomType = value; }
        }
        private int _speakTime;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"speakTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int speakTime
        {
            get { return _speakTime; }
            set { _speakTime = value; }
        }
        private readonly System.Collections.Generic.List<int> _jobs = new System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(5, Name = @"jobs", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> jobs
        {
            get { return _jobs; }
        }
        /// <summary>
        /// Optional with default 0, so a wanJob of 0 is not sent and the server cannot tell it
        /// apart from a request that never set it; any nonzero value travels under tag 6.
        /// </summary>
        private int _wanJob = default(int);
        [ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"wanJob", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int wanJob
        {
            get { return _wanJob; }
            set { _wanJob = value; }
        }
        private int _moldType;
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"moldType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int moldType
        {
            get { return _moldType; }
            set { _moldType = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Names by uid the friend dropped from the list. uid is required under tag 1, so the bytes are
    /// the same as those of a DeleteFriendRequst with the same uid.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"DeleteFreindInfoNotify")]
    public class DeleteFreindInfoNotify : ProtoBuf.IExtensible
    {
        public DeleteFreindInfoNotify() { }

        private int _uid;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Required success flag under tag 1; a failure is still encoded, as 08 00.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"DeleteFriendAnswer")]
    public class DeleteFriendAnswer : ProtoBuf.IExtensible
    {
        public DeleteFriendAnswer() { }

        private bool _success;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"success", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool success
        {
            get { return _success; }
            set { _success = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The uid of the friend to delete, required under tag 1. ApplyFriendRequst,
    /// InviteFriendToRoomRequst and PlayerPersonalDetailsRequst share this exact layout.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"DeleteFriendRequst")]
    public class DeleteFriendRequst : ProtoBuf.IExtensible
    {
        public DeleteFriendRequst() { }

        private int _uid;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The changing part of a room. roomId, sit, process and isShow share names and types with
    /// BaseRoomInfo but not tags: sit is 2 against 6, process 3 against 7 and isShow 4 against 8;
    /// only roomId under tag 1 matches. The bytes of one cannot be read as the other, so copying
    /// between them has to go property by property.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"DynamicRoomInfo")]
    public class DynamicRoomInfo : ProtoBuf.IExtensible
    {
        public DynamicRoomInfo() { }

        private int _roomId;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"roomId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int roomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }
        private readonly System.Collections.Generic.List<IntIntME> _sit = new System.Collections.Generic.List<IntIntME>();
        [ProtoBuf.ProtoMember(2, Name = @"sit", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<IntIntME> sit
        {
            get { return _sit; }
        }
        /// <summary>
        /// process is optional with default 0, so a process of 0 is left out and reads back as 0.
        /// </summary>
        private int _process = default(int);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"process", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int process
        {
            get { return _process; }
            set { _process = value; }
        }
        private bool _isShow;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"isShow", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool isShow
        {
            get { return _isShow; }
            set { _isShow = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Named variables, split by value type into three repeated pair lists: booleans under tag 1,
    /// ints under tag 2 and strings under tag 3. Nothing here merges entries, so a name may appear
    /// more than once or in more than one list. PlayerVarClearNotify uses the same three tags for
    /// lists that hold only names.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"DynamicVars")]
    public class DynamicVars : ProtoBuf.IExtensible
    {
        public DynamicVars() { }

        private readonly System.Collections.Generic.List<StrBoolME> _boolVars = new System.Collections.Generic.List<StrBoolME>();
        [ProtoBuf.ProtoMember(1, Name = @"boolVars", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<StrBoolME> boolVars
        {
            get { return _boolVars; }
        }
        private readonly System.Collections.Generic.List<StrIntME> _intVars = new System.Collections.Generic.List<StrIntME>();
        [ProtoBuf.ProtoMember(2, Name = @"intVars", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<StrIntME> intVars
        {
            get { return _intVars; }
        }
        private readonly System.Collections.Generic.List<StrStrME> _strVars = new System.Collections.Generic.List<StrStrME>();
        [ProtoBuf.ProtoMember(3, Name = @"strVars", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<StrStrME> strVars
        {
            get { return _strVars; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// state is required; roomId is optional with default 0, so 0 is not sent. Example: state 0
    /// with roomId 12 encodes as 08 00 10 0C, while state 0 with roomId 0 is just 08 00 and still
    /// reads back as roomId 0.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EnterRoomAnswer")]
    public class EnterRoomAnswer : ProtoBuf.IExtensible
    {
        public EnterRoomAnswer() { }

        private int _state;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private int _roomId = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"roomId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int roomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// role, a nested RemotePlayerInfo under tag 1, is required. sitReayMap and sitNumMap are two
    /// repeated IntIntME lists under tags 2 and 3, each entry written as its own length-prefixed
    /// sub-message. The wire carries only tag numbers, so renaming either property in C# leaves the
    /// encoding unchanged.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EnterRoomNotify")]
    public class EnterRoomNotify : ProtoBuf.IExtensible
    {
        public EnterRoomNotify() { }

        private RemotePlayerInfo _role;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"role", DataFormat = ProtoBuf.DataFormat.Default)]
        public RemotePlayerInfo role
        {
            get { return _role; }
            set { _role = value; }
        }
        private readonly System.Collections.Generic.List<IntIntME> _sitReayMap = new System.Collections.Generic.List<IntIntME>();
        [ProtoBuf.ProtoMember(2, Name = @"sitReayMap", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<IntIntME> sitReayMap
        {
            get { return _sitReayMap; }
        }
        private readonly System.Collections.Generic.List<IntIntME> _sitNumMap = new System.Collections.Generic.List<IntIntME>();
        [ProtoBuf.ProtoMember(3, Name = @"sitNumMap", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<IntIntME> sitNumMap
        {
            get { return _sitNumMap; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// roomId is required; inviteCode is optional with default "", so a request without a code
    /// writes only roomId, e.g. 08 07 for room 7. InviteFriendToRoomNotify carries a roomId and
    /// inviteCode of the same types, under tags 2 and 3 instead of 1 and 2.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EnterRoomRequest")]
    public class EnterRoomRequest : ProtoBuf.IExtensible
    {
        public EnterRoomRequest() { }

        private int _roomId;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"roomId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int roomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }
        private string _inviteCode = "";
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"inviteCode", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string inviteCode
        {
            get { return _inviteCode; }
            set { _inviteCode = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// isWaiting (tag 1) and player (tag 4) are required. waitingIndex, failureReason and
    /// clientSetting are optional with defaults 0, "" and "", so only set values travel. player is
    /// a nested LocalPlayerInfo written as a length prefix followed by its own fields.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EnterWorldAnswer")]
    public class EnterWorldAnswer : ProtoBuf.IExtensible
    {
        public EnterWorldAnswer() { }

        private bool _isWaiting;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"isWaiting", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool isWaiting
        {
            get { return _isWaiting; }
            set { _isWaiting = value; }
        }
        /// <summary>
        /// waitingIndex defaults to 0 and is then omitted, so an answer with a waitingIndex of 0
        /// and one without it read back the same.
        /// </summary>
        private int _waitingIndex = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"waitingIndex", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int waitingIndex
        {
            get { return _waitingIndex; }
            set { _waitingIndex = value; }
        }
        private string _failureReason = "";
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"failureReason", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string failureReason
        {
            get { return _failureReason; }
            set { _failureReason = value; }
        }
        private LocalPlayerInfo _player;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"player", DataFormat = ProtoBuf.DataFormat.Default)]
        public LocalPlayerInfo player
        {
            get { return _player; }
            set { _player = value; }
        }
        private string _clientSetting = "";
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"clientSetting", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string clientSetting
        {
            get { return _clientSetting; }
            set { _clientSetting = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Equipment as IntStrME pairs, int key to string value, under tag 1. An EquipInfo with no
    /// entries encodes to zero bytes. Where it is a required member, as in LocalPlayerInfo,
    /// FriendAttriChangeNotify and the PlayerChangeEquip messages, the parent still writes the tag
    /// followed by a zero length.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"EquipInfo")]
    public class EquipInfo : ProtoBuf.IExtensible
    {
        public EquipInfo() { }

        private readonly System.Collections.Generic.List<IntStrME> _equipMap = new System.Collections.Generic.List<IntStrME>();
        [ProtoBuf.ProtoMember(1, Name = @"equipMap", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<IntStrME> equipMap
        {
            get { return _equipMap; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Reports a changed attribute of friend uid. type selects which attribute changed; the new
    /// value comes as an int (value, default 0) or a string (valueStr, default ""), and equips is
    /// required. Defaults are not written, so a value of 0 and a value never set read back the
    /// same.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"FriendAttriChangeNotify")]
    public class FriendAttriChangeNotify : ProtoBuf.IExtensible
    {
        public FriendAttriChangeNotify() { }

        private int _uid;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private protocol.v2.FriendAttribType _type;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public protocol.v2.FriendAttribType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _value = default(int);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }
        private EquipInfo _equips;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"equips", DataFormat = ProtoBuf.DataFormat.Default)]
        public EquipInfo equips
        {
            get { return _equips; }
            set { _equips = value; }
        }
        private string _valueStr = "";
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"valueStr", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string valueStr
        {
            get { return _valueStr; }
            set { _valueStr = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// execType and fromUid are both required ints under tags 1 and 2, so each request carries both
    /// even when one is 0: execType 3 from uid 0 encodes as 08 03 10 00.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"FriendExecRequest")]
    public class FriendExecRequest : ProtoBuf.IExtensible
    {
        public FriendExecRequest() { }

        private int _execType;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"execType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int execType
        {
            get { return _execType; }
            set { _execType = value; }
        }
        private int _fromUid;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"fromUid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int fromUid
        {
            get { return _fromUid; }
            set { _fromUid = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Wraps one required BaseRoomInfo under tag 1 as a length-prefixed block. GetRoomAnswer has
    /// exactly this layout, so the bytes of one parse as the other.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"GetLastRoomAnswer")]
    public class GetLastRoomAnswer : ProtoBuf.IExtensible
    {
        public GetLastRoomAnswer() { }

        private BaseRoomInfo _room;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"room", DataFormat = ProtoBuf.DataFormat.Default)]
        public BaseRoomInfo room
        {
            get { return _room; }
            set { _room = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no fields; a fresh instance serializes to zero bytes.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"GetLastRoomRequest")]
    public class GetLastRoomRequest : ProtoBuf.IExtensible
    {
        public GetLastRoomRequest() { }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"GetRoomAnswer")]
    public class GetRoomAnswer : ProtoBuf.IExtensible
    {
        public GetRoomAnswer() { }

        private BaseRoomInfo _room;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"room", DataFormat = ProtoBuf.DataFormat.Default)]
        public BaseRoomInfo room
        {
            get { return _room; }
            set { _room = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// roomId, required under tag 1. Varints carry 7 bits per byte with the high bit marking that
    /// more bytes follow, so room 300 encodes as 08 AC 02: the tag byte, then 300 in two bytes.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"GetRoomRequest")]
    public class GetRoomRequest : ProtoBuf.IExtensible
    {
        public GetRoomRequest() { }

        private int _roomId;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"roomId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int roomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// rooms is a repeated BaseRoomInfo list under tag 1, kept in wire order. moldType is a
    /// required int under tag 2, so it is present even when the list is empty, and an answer with
    /// no rooms is just 10 followed by the mold's varint.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"GetRoomsAnswer")]
    public class GetRoomsAnswer : ProtoBuf.IExtensible
    {
        public GetRoomsAnswer() { }

        private readonly System.Collections.Generic.List<BaseRoomInfo> _rooms = new System.Collections.Generic.List<BaseRoomInfo>();
        [ProtoBuf.ProtoMember(1, Name = @"rooms", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<BaseRoomInfo> rooms
        {
            get { return _rooms; }
        }
        private int _moldType;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"moldType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int moldType
        {
            get { return _moldType; }
            set { _moldType = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// rooms (tag 1), ids (tag 2) and moldType (tag 3). The two lists are independent: nothing here
    /// makes rooms[i] belong to ids[i] or makes their counts equal, so code that pairs them by
    /// index has to check both lengths first.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"GetRoomsByIdsAnswer")]
    public class GetRoomsByIdsAnswer : ProtoBuf.IExtensible
    {
        public GetRoomsByIdsAnswer() { }

        private readonly System.Collections.Generic.List<BaseRoomInfo> _rooms = new System.Collections.Generic.List<BaseRoomInfo>();
        [ProtoBuf.ProtoMember(1, Name = @"rooms", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<BaseRoomInfo> rooms
        {
            get { return _rooms; }
        }
        private readonly System.Collections.Generic.List<int> _ids = new System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(2, Name = @"ids", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> ids
        {
            get { return _ids; }
        }
        private int _moldType;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"moldType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int moldType
        {
            get { return _moldType; }
            set { _moldType = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// ids is an unpacked repeated int list under tag 1, one tag byte and varint per id, and
    /// moldType is a required int under tag 2. UpdateRoomsByIdsRequest has the same layout, so the
    /// bytes of one parse as the other; ids [4, 9] with moldType 1 encode as 08 04 08 09 10 01.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"GetRoomsByIdsRequest")]
    public class GetRoomsByIdsRequest : ProtoBuf.IExtensible
    {
        public GetRoomsByIdsRequest() { }

        private readonly System.Collections.Generic.List<int> _ids = new System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(1, Name = @"ids", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> ids
        {
            get { return _ids; }
        }
        private int _moldType;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"moldType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int moldType
        {
            get { return _moldType; }
            set { _moldType = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Only moldType, required under tag 1; QuikEnterRoomRequest has the same layout.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"GetRoomsRequest")]
    public class GetRoomsRequest : ProtoBuf.IExtensible
    {
        public GetRoomsRequest() { }

        private int _moldType;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"moldType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int moldType
        {
            get { return _moldType; }
            set { _moldType = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// type, agree and id are all required. The tags differ from HandleApplyFriendRequst: there id
    /// is tag 1 and agree tag 2, while here type is tag 1, agree tag 2 and id tag 3.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"HandleApplyFriendAnswer")]
    public class HandleApplyFriendAnswer : ProtoBuf.IExtensible
    {
        public HandleApplyFriendAnswer() { }

        private protocol.v2.HandleApplyFriendType _type;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public protocol.v2.HandleApplyFriendType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private bool _agree;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"agree", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool agree
        {
            get { return _agree; }
            set { _agree = value; }
        }
        private string _id;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"id", DataFormat = ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// id (string) and agree (bool), both required; a refusal is still sent, with agree false
    /// encoded as 10 00 after the id.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"HandleApplyFriendRequst")]
    public class HandleApplyFriendRequst : ProtoBuf.IExtensible
    {
        public HandleApplyFriendRequst() { }

        private string _id;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private bool _agree;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"agree", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool agree
        {
            get { return _agree; }
            set { _agree = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// One map entry as two required ints. It serves as the int-to-int map of this protocol:
    /// BaseRoomInfo and DynamicRoomInfo seats and jobs, EnterRoomNotify's two maps and both role
    /// cooldown lists. Both fields are always written, so even {0, 0} takes the four bytes 08 00 10
    /// 00 inside its parent's length prefix. A list of these can hold repeated keys, and nothing
    /// here decides which one counts.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"IntIntME")]
    public class IntIntME : ProtoBuf.IExtensible
    {
        public IntIntME() { }

        private int _key;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"key", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int key
        {
            get { return _key; }
            set { _key = value; }
        }
        private int _value;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An int key and a string value, both required; the entry type of EquipInfo.equipMap.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"IntStrME")]
    public class IntStrME : ProtoBuf.IExtensible
    {
        public IntStrME() { }

        private int _key;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"key", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int key
        {
            get { return _key; }
            set { _key = value; }
        }
        private string _value;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = ProtoBuf.DataFormat.Default)]
        public string value
        {
            get { return _value; }
            set { _value = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A single required type under tag 1, a protocol.v2.InviteFriendType sent as its number.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"InviteFriendToRoomAnswer")]
    public class InviteFriendToRoomAnswer : ProtoBuf.IExtensible
    {
        public InviteFriendToRoomAnswer() { }

        private protocol.v2.InviteFriendType _type;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public protocol.v2.InviteFriendType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// fromUid and roomId are required; inviteCode is optional with default "" and omitted while
    /// empty. EnterRoomRequest takes a roomId and inviteCode of the same types under tags 1 and 2.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"InviteFriendToRoomNotify")]
    public class InviteFriendToRoomNotify : ProtoBuf.IExtensible
    {
        public InviteFriendToRoomNotify() { }

        private int _fromUid;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"fromUid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int fromUid
        {
            get { return _fromUid; }
            set { _fromUid = value; }
        }
        private int _roomId;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"roomId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int roomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }
        private string _inviteCode = "";
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"inviteCode", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string inviteCode
        {
            get { return _inviteCode; }
            set { _inviteCode = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// uid, required under tag 1.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"InviteFriendToRoomRequst")]
    public class InviteFriendToRoomRequst : ProtoBuf.IExtensible
    {
        public InviteFriendToRoomRequst() { }

        private int _uid;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The player record in EnterWorldAnswer.player. uid, gold, money and equips are required;
    /// every other field is optional with a default of 0 or "", so only values that differ from it
    /// travel and a missing field reads back as its default. Tags run 1 to 4 and resume at 7; 5 and
    /// 6 are not declared, and data under them stays in the extension object.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"LocalPlayerInfo")]
    public class LocalPlayerInfo : ProtoBuf.IExtensible
    {
        public LocalPlayerInfo() { }

        private int _uid;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private string _name = "";
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// sex is optional here with default 0, while CreateRoleRequest.sex is required. Here a 0
        /// is dropped from the wire and reads back as 0.
        /// </summary>
        private int _sex = default(int);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"sex", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        /// <summary>
        /// portrait, like name and serverId, defaults to "" and is omitted while empty.
        /// </summary>
        private string _portrait = "";
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"portrait", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string portrait
        {
            get { return _portrait; }
            set { _portrait = value; }
        }
        /// <summary>
        /// gold and money are required, so a balance of 0 is still sent: gold 0 writes 38 00 under
        /// tag 7.
        /// </summary>
        private int _gold;
        [ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"gold", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _money;
        [ProtoBuf.ProtoMember(8, IsRequired = true, Name = @"money", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int money
        {
            get { return _money; }
            set { _money = value; }
        }
        private string _serverId = "";
        [ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"serverId", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string serverId
        {
            get { return _serverId; }
            set { _serverId = value; }
        }
        /// <summary>
        /// Required nested EquipInfo under tag 10; an EquipInfo with no entries still writes the
        /// tag and a zero length.
        /// </summary>
        private EquipInfo _equips;
        [ProtoBuf.ProtoMember(10, IsRequired = true, Name = @"equips", DataFormat = ProtoBuf.DataFormat.Default)]
        public EquipInfo equips
        {
            get { return _equips; }
            set { _equips = value; }
        }
        /// <summary>
        /// vipLevel, liveness and the optional int counters after them default to 0. Each is
        /// written only when nonzero, as its tag byte followed by the varint.
        /// </summary>
        private int _vipLevel = default(int);
        [ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"vipLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int vipLevel
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }
        private int _liveness = default(int);
        [ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"liveness", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int liveness
        {
            get { return _liveness; }
            set { _liveness = value; }
        }
        /// <summary>
        /// lastRoomId defaults to 0, so 0 is not written and a missing tag 13 reads back as 0.
        /// </summary>
        private int _lastRoomId = default(int);
        [ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"lastRoomId", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int lastRoomId
        {
            get { return _lastRoomId; }
            set { _lastRoomId = value; }
        }
        private string _issueSecretKey = "";
        [ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"issueSecretKey", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string issueSecretKey
        {
            get { return _issueSecretKey; }
            set { _issueSecretKey = value; }
        }
        private int _rechargeNum = default(int);
        [ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"rechargeNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int rechargeNum
        {
            get { return _rechargeNum; }
            set { _rechargeNum = value; }
        }
        private string _accid = "";
        [ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"accid", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string accid
        {
            get { return _accid; }
            set { _accid = value; }
        }
        /// <summary>
        /// Running totals stored as int under tags 17 and 18; these properties cannot hold a total
        /// above 2147483647.
        /// </summary>
        private int _expendMoneyTotal = default(int);
        [ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"expendMoneyTotal", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int expendMoneyTotal
        {
            get { return _expendMoneyTotal; }
            set { _expendMoneyTotal = value; }
        }
        private int _expendGoldTotal = default(int);
        [ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"expendGoldTotal", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int expendGoldTotal
        {
            get { return _expendGoldTotal; }
            set { _expendGoldTotal = value; }
        }
        private int _goldWE = default(int);
        [ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"goldWE", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int goldWE
        {
            get { return _goldWE; }
            set { _goldWE = value; }
        }
        private int _seasonScore = default(int);
        [ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"seasonScore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int seasonScore
        {
            get { return _seasonScore; }
            set { _seasonScore = value; }
        }
        private int _birthday = default(int);
        [ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"birthday", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }
        private string _province = "";
        [ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"province", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string province
        {
            get { return _province; }
            set { _province = value; }
        }
        private string _signature = "";
        [ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"signature", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        /// <summary>
        /// wallet and photoSize close the record under tags 24 and 25. Both are optional ints that
        /// default to 0.
        /// </summary>
        private int _wallet = default(int);
        [ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"wallet", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int wallet
        {
            get { return _wallet; }
            set { _wallet = value; }
        }
        private int _photoSize = default(int);
        [ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"photoSize", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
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
    /// state and worldInfo are required. sessionId, gameUser and extParameter are optional strings
    /// defaulting to "", and isTestAccounts is an optional bool defaulting to false. A false flag
    /// is therefore not written; only true appears on the wire, as 18 01.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"LoginAnswer")]
    public class LoginAnswer : ProtoBuf.IExtensible
    {
        public LoginAnswer() { }

        private int _state;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        private string _sessionId = "";
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"sessionId", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string sessionId
        {
            get { return _sessionId; }
            set { _sessionId = value; }
        }
        private bool _isTestAccounts = default(bool);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"isTestAccounts", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool isTestAccounts
        {
            get { return _isTestAccounts; }
            set { _isTestAccounts = value; }
        }
        private string _gameUser = "";
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"gameUser", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string gameUser
        {
            get { return _gameUser; }
            set { _gameUser = value; }
        }
        /// <summary>
        /// Required nested WorldInfoProto under tag 5; its four fields are themselves all required.
        /// </summary>
        private WorldInfoProto _worldInfo;
        [ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"worldInfo", DataFormat = ProtoBuf.DataFormat.Default)]
        public WorldInfoProto worldInfo
        {
            get { return _worldInfo; }
            set { _worldInfo = value; }
        }
        private string _extParameter = "";
        [ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"extParameter", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string extParameter
        {
            get { return _extParameter; }
            set { _extParameter = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// user is required; password and ssoType are optional with default "", so a login without them
    /// writes only tag 1.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"LoginRequest")]
    public class LoginRequest : ProtoBuf.IExtensible
    {
        public LoginRequest() { }

        private string _user;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"user", DataFormat = ProtoBuf.DataFormat.Default)]
        public string user
        {
            get { return _user; }
            set { _user = value; }
        }
        private string _password = "";
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"password", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string password
        {
            get { return _password; }
            set { _password = value; }
        }
        private string _ssoType = "";
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"ssoType", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string ssoType
        {
            get { return _ssoType; }
            set { _ssoType = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// theme and content are required strings. fromUid (default 0) and sender (default "") are
    /// optional and left out at their defaults. item is a repeated OriginalItemInfo list under tag
    /// 4 and writes nothing when it has no entries.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MailContentInfo")]
    public class MailContentInfo : ProtoBuf.IExtensible
    {
        public MailContentInfo() { }

        private int _fromUid = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"fromUid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int fromUid
        {
            get { return _fromUid; }
            set { _fromUid = value; }
        }
        private string _theme;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"theme", DataFormat = ProtoBuf.DataFormat.Default)]
        public string theme
        {
            get { return _theme; }
            set { _theme = value; }
        }
        private string _content;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"content", DataFormat = ProtoBuf.DataFormat.Default)]
        public string content
        {
            get { return _content; }
            set { _content = value; }
        }
        private readonly System.Collections.Generic.List<OriginalItemInfo> _item = new System.Collections.Generic.List<OriginalItemInfo>();
        [ProtoBuf.ProtoMember(4, Name = @"item", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<OriginalItemInfo> item
        {
            get { return _item; }
        }
        private string _sender = "";
        [ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"sender", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string sender
        {
            get { return _sender; }
            set { _sender = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// id is a required string; receiptTime, isRead and isGet are optional with defaults 0, false
    /// and false. Only set values travel: a head with isRead true, isGet false and receiptTime 0
    /// writes the id, then 18 01, and nothing else.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MailHeadInfo")]
    public class MailHeadInfo : ProtoBuf.IExtensible
    {
        public MailHeadInfo() { }

        private string _id;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private int _receiptTime = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"receiptTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int receiptTime
        {
            get { return _receiptTime; }
            set { _receiptTime = value; }
        }
        private bool _isRead = default(bool);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"isRead", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool isRead
        {
            get { return _isRead; }
            set { _isRead = value; }
        }
        private bool _isGet = default(bool);
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"isGet", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue(default(bool))]
        public bool isGet
        {
            get { return _isGet; }
            set { _isGet = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs a required MailHeadInfo (tag 1) with a required MailContentInfo (tag 2), each written
    /// as a length-prefixed block.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"MailInfo")]
    public class MailInfo : ProtoBuf.IExtensible
    {
        public MailInfo() { }

        private MailHeadInfo _head;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"head", DataFormat = ProtoBuf.DataFormat.Default)]
        public MailHeadInfo head
        {
            get { return _head; }
            set { _head = value; }
        }
        private MailContentInfo _content;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"content", DataFormat = ProtoBuf.DataFormat.Default)]
        public MailContentInfo content
        {
            get { return _content; }
            set { _content = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries one required ApplyFriendInfo under tag 1; PlayerApplyFreindInfoSync sends a list of
    /// the same type.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"NewApplyFreindInfoNotify")]
    public class NewApplyFreindInfoNotify : ProtoBuf.IExtensible
    {
        public NewApplyFreindInfoNotify() { }

        private ApplyFriendInfo _apply;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"apply", DataFormat = ProtoBuf.DataFormat.Default)]
        public ApplyFriendInfo apply
        {
            get { return _apply; }
            set { _apply = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries one required FriendInfo under tag 1; PlayerFreindInfoSync sends a list of the same
    /// type.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"NewFreindInfoNotify")]
    public class NewFreindInfoNotify : ProtoBuf.IExtensible
    {
        public NewFreindInfoNotify() { }

        private FriendInfo _friend;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"friend", DataFormat = ProtoBuf.DataFormat.Default)]
        public FriendInfo friend
        {
            get { return _friend; }
            set { _friend = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// uid and online, both required. Going offline is still sent, with online false encoded as 10
    /// 00 after the uid.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"OnlineSyncNotify")]
    public class OnlineSyncNotify : ProtoBuf.IExtensible
    {
        public OnlineSyncNotify() { }

        private int _uid;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private bool _online;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"online", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool online
        {
            get { return _online; }
            set { _online = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An item as code, count and day, all three required; the entry type of MailContentInfo.item
    /// and PlayerBuyItemRequest.goods. A count or day of 0 is still written.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"OriginalItemInfo")]
    public class OriginalItemInfo : ProtoBuf.IExtensible
    {
        public OriginalItemInfo() { }

        private string _code;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = ProtoBuf.DataFormat.Default)]
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }
        private int _count;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private int _day;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"day", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int day
        {
            get { return _day; }
            set { _day = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// flag names the counter; numOfDay, numOfWeek and numOfMonth are required ints, so all three
    /// are sent even when 0. Example: 3, 10 and 25 encode after the flag as 10 03 18 0A 20 19.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PeriodCounterItemInfo")]
    public class PeriodCounterItemInfo : ProtoBuf.IExtensible
    {
        public PeriodCounterItemInfo() { }

        private string _flag;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"flag", DataFormat = ProtoBuf.DataFormat.Default)]
        public string flag
        {
            get { return _flag; }
            set { _flag = value; }
        }
        private int _numOfDay;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"numOfDay", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int numOfDay
        {
            get { return _numOfDay; }
            set { _numOfDay = value; }
        }
        private int _numOfWeek;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"numOfWeek", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int numOfWeek
        {
            get { return _numOfWeek; }
            set { _numOfWeek = value; }
        }
        private int _numOfMonth;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"numOfMonth", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int numOfMonth
        {
            get { return _numOfMonth; }
            set { _numOfMonth = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// applys is a repeated ApplyFriendInfo list under tag 1; an empty list encodes to zero bytes.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerApplyFreindInfoSync")]
    public class PlayerApplyFreindInfoSync : ProtoBuf.IExtensible
    {
        public PlayerApplyFreindInfoSync() { }

        private readonly System.Collections.Generic.List<ApplyFriendInfo> _applys = new System.Collections.Generic.List<ApplyFriendInfo>();
        [ProtoBuf.ProtoMember(1, Name = @"applys", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<ApplyFriendInfo> applys
        {
            get { return _applys; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Required isSuccess under tag 1. ClientSettingSaveAnswer, PlayerLoseItemAnswer,
    /// PlayerSeedDrawAnswer and PlayerUseItemAnswer share this one-flag layout, so their bytes
    /// cannot be told apart without knowing the message type.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerBuyItemAnswer")]
    public class PlayerBuyItemAnswer : ProtoBuf.IExtensible
    {
        public PlayerBuyItemAnswer() { }

        private bool _isSuccess;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"isSuccess", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// goods is a repeated OriginalItemInfo list under tag 1; each entry carries its own code,
    /// count and day, in the order added.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerBuyItemRequest")]
    public class PlayerBuyItemRequest : ProtoBuf.IExtensible
    {
        public PlayerBuyItemRequest() { }

        private readonly System.Collections.Generic.List<OriginalItemInfo> _goods = new System.Collections.Generic.List<OriginalItemInfo>();
        [ProtoBuf.ProtoMember(1, Name = @"goods", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<OriginalItemInfo> goods
        {
            get { return _goods; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// isSuccess and equip are both required; equip is a nested EquipInfo written as a
    /// length-prefixed block.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerChangeEquipAnswer")]
    public class PlayerChangeEquipAnswer : ProtoBuf.IExtensible
    {
        public PlayerChangeEquipAnswer() { }

        private bool _isSuccess;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"isSuccess", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private EquipInfo _equip;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"equip", DataFormat = ProtoBuf.DataFormat.Default)]
        public EquipInfo equip
        {
            get { return _equip; }
            set { _equip = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// equip, a required EquipInfo under tag 1; PlayerChangeEquipRequest has exactly this layout.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerChangeEquipNotify")]
    public class PlayerChangeEquipNotify : ProtoBuf.IExtensible
    {
        public PlayerChangeEquipNotify() { }

        private EquipInfo _equip;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"equip", DataFormat = ProtoBuf.DataFormat.Default)]
        public EquipInfo equip
        {
            get { return _equip; }
            set { _equip = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerChangeEquipRequest")]
    public class PlayerChangeEquipRequest : ProtoBuf.IExtensible
    {
        public PlayerChangeEquipRequest() { }

        private EquipInfo _equip;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"equip", DataFormat = ProtoBuf.DataFormat.Default)]
        public EquipInfo equip
        {
            get { return _equip; }
            set { _equip = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// roleCd, a repeated IntIntME list under tag 1. PlayerRoleCdInfoSync has the same layout, so
    /// its bytes parse as this message and the reverse.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerChangeRoleCdInfoNotify")]
    public class PlayerChangeRoleCdInfoNotify : ProtoBuf.IExtensible
    {
        public PlayerChangeRoleCdInfoNotify() { }

        private readonly System.Collections.Generic.List<IntIntME> _roleCd = new System.Collections.Generic.List<IntIntME>();
        [ProtoBuf.ProtoMember(1, Name = @"roleCd", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<IntIntME> roleCd
        {
            get { return _roleCd; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no fields; a fresh instance serializes to zero bytes.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerCheckFinishPayRequest")]
    public class PlayerCheckFinishPayRequest : ProtoBuf.IExtensible
    {
        public PlayerCheckFinishPayRequest() { }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// counter, a repeated PeriodCounterItemInfo list under tag 1, kept in wire order.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerCounterChangeNotify")]
    public class PlayerCounterChangeNotify : ProtoBuf.IExtensible
    {
        public PlayerCounterChangeNotify() { }

        private readonly System.Collections.Generic.List<PeriodCounterItemInfo> _counter = new System.Collections.Generic.List<PeriodCounterItemInfo>();
        [ProtoBuf.ProtoMember(1, Name = @"counter", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<PeriodCounterItemInfo> counter
        {
            get { return _counter; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Unlike most answers here, state is optional with default 0. A state of 0 is not written, so
    /// the answer then encodes to zero bytes and still reads back as 0.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerExchangeGiftBagAnswer")]
    public class PlayerExchangeGiftBagAnswer : ProtoBuf.IExtensible
    {
        public PlayerExchangeGiftBagAnswer() { }

        private int _state = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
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
    /// The gift code as a required string under tag 1.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerExchangeGiftBagRequst")]
    public class PlayerExchangeGiftBagRequst : ProtoBuf.IExtensible
    {
        public PlayerExchangeGiftBagRequst() { }

        private string _code;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = ProtoBuf.DataFormat.Default)]
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// friends, a repeated FriendInfo list under tag 1.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerFreindInfoSync")]
    public class PlayerFreindInfoSync : ProtoBuf.IExtensible
    {
        public PlayerFreindInfoSync() { }

        private readonly System.Collections.Generic.List<FriendInfo> _friends = new System.Collections.Generic.List<FriendInfo>();
        [ProtoBuf.ProtoMember(1, Name = @"friends", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<FriendInfo> friends
        {
            get { return _friends; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerLoseItemAnswer")]
    public class PlayerLoseItemAnswer : ProtoBuf.IExtensible
    {
        public PlayerLoseItemAnswer() { }

        private bool _isSuccess;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"isSuccess", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// itemPid (string) and count (int), both required. PlayerUseItemRequest names its item by code
    /// instead.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerLoseItemRequest")]
    public class PlayerLoseItemRequest : ProtoBuf.IExtensible
    {
        public PlayerLoseItemRequest() { }

        private string _itemPid;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"itemPid", DataFormat = ProtoBuf.DataFormat.Default)]
        public string itemPid
        {
            get { return _itemPid; }
            set { _itemPid = value; }
        }
        private int _count;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// type is a required protocol.v2.AttribType, and data is a required long, so values beyond the
    /// int range fit. A negative data value, encoded as TwosComplement, takes ten bytes.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerModifyAttribAnswer")]
    public class PlayerModifyAttribAnswer : ProtoBuf.IExtensible
    {
        public PlayerModifyAttribAnswer() { }

        private protocol.v2.AttribType _type;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public protocol.v2.AttribType type
        {
            get { return _type; }
            set { _type = value; }
        }
        private long _data;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"data", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public long data
        {
            get { return _data; }
            set { _data = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// isSuccess is required and reason (default 0) is optional. name sits under tag 12, leaving 3
    /// to 11 undeclared, and is left out when empty.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerModifyNameAnswer")]
    public class PlayerModifyNameAnswer : ProtoBuf.IExtensible
    {
        public PlayerModifyNameAnswer() { }

        private bool _isSuccess;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"isSuccess", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private int _reason = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"reason", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
        private string _name = "";
        [ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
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
    /// The requested name, required under tag 1.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerModifyNameRequest")]
    public class PlayerModifyNameRequest : ProtoBuf.IExtensible
    {
        public PlayerModifyNameRequest() { }

        private string _name;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"name", DataFormat = ProtoBuf.DataFormat.Default)]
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
    /// info, a required RemotePlayerInfo under tag 1; EnterRoomNotify carries the same type as its
    /// role.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerPersonalDetailsAnswer")]
    public class PlayerPersonalDetailsAnswer : ProtoBuf.IExtensible
    {
        public PlayerPersonalDetailsAnswer() { }

        private RemotePlayerInfo _info;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"info", DataFormat = ProtoBuf.DataFormat.Default)]
        public RemotePlayerInfo info
        {
            get { return _info; }
            set { _info = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// The uid whose details are requested, required under tag 1.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerPersonalDetailsRequst")]
    public class PlayerPersonalDetailsRequst : ProtoBuf.IExtensible
    {
        public PlayerPersonalDetailsRequst() { }

        private int _uid;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// state is a required protocol.v2.RecycleType. exchangeM, exchangeG and recycleCount are
    /// optional with default 0 and are left out at 0. PlayerRecycleSingleItemAnswer has exactly
    /// this layout.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerRecycleItemAnswer")]
    public class PlayerRecycleItemAnswer : ProtoBuf.IExtensible
    {
        public PlayerRecycleItemAnswer() { }

        private protocol.v2.RecycleType _state;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public protocol.v2.RecycleType state
        {
            get { return _state; }
            set { _state = value; }
        }
        private int _exchangeM = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"exchangeM", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int exchangeM
        {
            get { return _exchangeM; }
            set { _exchangeM = value; }
        }
        private int _exchangeG = default(int);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"exchangeG", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int exchangeG
        {
            get { return _exchangeG; }
            set { _exchangeG = value; }
        }
        private int _recycleCount = default(int);
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"recycleCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int recycleCount
        {
            get { return _recycleCount; }
            set { _recycleCount = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Declares no fields, so it serializes to zero bytes, unlike PlayerRecycleSingleItemRequest,
    /// which names one item by pid.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerRecycleItemRequest")]
    public class PlayerRecycleItemRequest : ProtoBuf.IExtensible
    {
        public PlayerRecycleItemRequest() { }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerRecycleSingleItemAnswer")]
    public class PlayerRecycleSingleItemAnswer : ProtoBuf.IExtensible
    {
        public PlayerRecycleSingleItemAnswer() { }

        private protocol.v2.RecycleType _state;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"state", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public protocol.v2.RecycleType state
        {
            get { return _state; }
            set { _state = value; }
        }
        private int _exchangeM = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"exchangeM", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int exchangeM
        {
            get { return _exchangeM; }
            set { _exchangeM = value; }
        }
        private int _exchangeG = default(int);
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"exchangeG", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int exchangeG
        {
            get { return _exchangeG; }
            set { _exchangeG = value; }
        }
        private int _recycleCount = default(int);
        [ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"recycleCount", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int recycleCount
        {
            get { return _recycleCount; }
            set { _recycleCount = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerRecycleSingleItemRequest")]
    public class PlayerRecycleSingleItemRequest : ProtoBuf.IExtensible
    {
        public PlayerRecycleSingleItemRequest() { }

        private string _pid;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"pid", DataFormat = ProtoBuf.DataFormat.Default)]
        public string pid
        {
            get { return _pid; }
            set { _pid = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerRoleCdInfoSync")]
    public class PlayerRoleCdInfoSync : ProtoBuf.IExtensible
    {
        public PlayerRoleCdInfoSync() { }

        private readonly System.Collections.Generic.List<IntIntME> _roleCd = new System.Collections.Generic.List<IntIntME>();
        [ProtoBuf.ProtoMember(1, Name = @"roleCd", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<IntIntME> roleCd
        {
            get { return _roleCd; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerSeedDrawAnswer")]
    public class PlayerSeedDrawAnswer : ProtoBuf.IExtensible
    {
        public PlayerSeedDrawAnswer() { }

        private bool _isSuccess;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"isSuccess", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerSeedDrawRequest")]
    public class PlayerSeedDrawRequest : ProtoBuf.IExtensible
    {
        public PlayerSeedDrawRequest() { }

        private string _code;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = ProtoBuf.DataFormat.Default)]
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerUseItemAnswer")]
    public class PlayerUseItemAnswer : ProtoBuf.IExtensible
    {
        public PlayerUseItemAnswer() { }

        private bool _isSuccess;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"isSuccess", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// code and count, both required; a count of 0 is still sent, as 10 00 after the code.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerUseItemRequest")]
    public class PlayerUseItemRequest : ProtoBuf.IExtensible
    {
        public PlayerUseItemRequest() { }

        private string _code;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = ProtoBuf.DataFormat.Default)]
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }
        private int _count;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// vars, a required DynamicVars under tag 1, holding bool, int and string pairs in three lists.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerVarChangeNotify")]
    public class PlayerVarChangeNotify : ProtoBuf.IExtensible
    {
        public PlayerVarChangeNotify() { }

        private DynamicVars _vars;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"vars", DataFormat = ProtoBuf.DataFormat.Default)]
        public DynamicVars vars
        {
            get { return _vars; }
            set { _vars = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Names only: boolVars, intVars and strVars are repeated strings under tags 1 to 3, matching
    /// the tags of DynamicVars' three pair lists.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerVarClearNotify")]
    public class PlayerVarClearNotify : ProtoBuf.IExtensible
    {
        public PlayerVarClearNotify() { }

        private readonly System.Collections.Generic.List<string> _boolVars = new System.Collections.Generic.List<string>();
        [ProtoBuf.ProtoMember(1, Name = @"boolVars", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<string> boolVars
        {
            get { return _boolVars; }
        }
        private readonly System.Collections.Generic.List<string> _intVars = new System.Collections.Generic.List<string>();
        [ProtoBuf.ProtoMember(2, Name = @"intVars", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<string> intVars
        {
            get { return _intVars; }
        }
        private readonly System.Collections.Generic.List<string> _strVars = new System.Collections.Generic.List<string>();
        [ProtoBuf.ProtoMember(3, Name = @"strVars", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<string> strVars
        {
            get { return _strVars; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three required floats with FixedSize, each 4 little-endian bytes plus a tag byte, so 15
    /// bytes in all whatever the values. x of 1.0 encodes as 0D 00 00 80 3F, and y and z use the
    /// tag bytes 15 and 1D.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"Pot")]
    public class Pot : ProtoBuf.IExtensible
    {
        public Pot() { }

        private float _x;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"x", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float x
        {
            get { return _x; }
            set { _x = value; }
        }
        private float _y;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"y", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float y
        {
            get { return _y; }
            set { _y = value; }
        }
        private float _z;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"z", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public float z
        {
            get { return _z; }
            set { _z = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"QuikEnterRoomRequest")]
    public class QuikEnterRoomRequest : ProtoBuf.IExtensible
    {
        public QuikEnterRoomRequest() { }

        private int _moldType;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"moldType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int moldType
        {
            get { return _moldType; }
            set { _moldType = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// UUID is a required string, and record is an optional long with default 0 that is omitted at
    /// 0. datas is a repeated TypeOfRankRoleInfo list, each entry a type with its own list of
    /// RankRoleInfo.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"RankDataInfo")]
    public class RankDataInfo : ProtoBuf.IExtensible
    {
        public RankDataInfo() { }

        private string _UUID;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"UUID", DataFormat = ProtoBuf.DataFormat.Default)]
        public string UUID
        {
            get { return _UUID; }
            set { _UUID = value; }
        }
        private long _record = default(long);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"record", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(long))]
        public long record
        {
            get { return _record; }
            set { _record = value; }
        }
        private readonly System.Collections.Generic.List<TypeOfRankRoleInfo> _datas = new System.Collections.Generic.List<TypeOfRankRoleInfo>();
        [ProtoBuf.ProtoMember(3, Name = @"datas", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<TypeOfRankRoleInfo> datas
        {
            get { return _datas; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// uid and score, both required ints under tags 1 and 2.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"RankRoleInfo")]
    public class RankRoleInfo : ProtoBuf.IExtensible
    {
        public RankRoleInfo() { }

        private int _uid;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private int _score;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"score", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// pid, code, validityTime and count are all required; validityTime is a long, so values past
    /// the int range fit. UpdateRepositoryNotify sends a list of these.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"RealItemInfo")]
    public class RealItemInfo : ProtoBuf.IExtensible
    {
        public RealItemInfo() { }

        private string _pid;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"pid", DataFormat = ProtoBuf.DataFormat.Default)]
        public string pid
        {
            get { return _pid; }
            set { _pid = value; }
        }
        private string _code;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"code", DataFormat = ProtoBuf.DataFormat.Default)]
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }
        private long _validityTime;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"validityTime", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public long validityTime
        {
            get { return _validityTime; }
            set { _validityTime = value; }
        }
        private int _count;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"count", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// id, a required string under tag 1.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"RemoveApplyFreindInfoNotify")]
    public class RemoveApplyFreindInfoNotify : ProtoBuf.IExtensible
    {
        public RemoveApplyFreindInfoNotify() { }

        private string _id;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// selfRank and selfScore are optional with default 0, so a rank and score of 0 encode to zero
    /// bytes and read back as 0.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"SelfRankInfo")]
    public class SelfRankInfo : ProtoBuf.IExtensible
    {
        public SelfRankInfo() { }

        private int _selfRank = default(int);
        [ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"selfRank", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int selfRank
        {
            get { return _selfRank; }
            set { _selfRank = value; }
        }
        private int _selfScore = default(int);
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"selfScore", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValue(default(int))]
        public int selfScore
        {
            get { return _selfScore; }
            set { _selfScore = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// type is a required int, item is a repeated ShowItemInfo list under tag 2, and extStr is an
    /// optional string left out when empty.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"ShowGainNotify")]
    public class ShowGainNotify : ProtoBuf.IExtensible
    {
        public ShowGainNotify() { }

        private int _type;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private readonly System.Collections.Generic.List<ShowItemInfo> _item = new System.Collections.Generic.List<ShowItemInfo>();
        [ProtoBuf.ProtoMember(2, Name = @"item", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<ShowItemInfo> item
        {
            get { return _item; }
        }
        private string _extStr = "";
        [ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"extStr", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string extStr
        {
            get { return _extStr; }
            set { _extStr = value; }
        }
        /// <summary>
        /// A nested constant holder, not a ProtoMember, so it is never serialized; it names the
        /// type value 1 as BUY_REWARD.
        /// </summary>
        public static class TYPE
        {
            public const int BUY_REWARD = 1;
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A string key and a bool value, both required; the entry type of DynamicVars.boolVars.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"StrBoolME")]
    public class StrBoolME : ProtoBuf.IExtensible
    {
        public StrBoolME() { }

        private string _key;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"key", DataFormat = ProtoBuf.DataFormat.Default)]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }
        private bool _value;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool value
        {
            get { return _value; }
            set { _value = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// A string key and a long value, both required; a negative value takes ten bytes as
    /// TwosComplement.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"StrLongME")]
    public class StrLongME : ProtoBuf.IExtensible
    {
        public StrLongME() { }

        private string _key;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"key", DataFormat = ProtoBuf.DataFormat.Default)]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }
        private long _value;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public long value
        {
            get { return _value; }
            set { _value = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Two required string keys, key and key1, and a required int value, so a value of 0 is still
    /// written.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"StrStrIntME")]
    public class StrStrIntME : ProtoBuf.IExtensible
    {
        public StrStrIntME() { }

        private string _key;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"key", DataFormat = ProtoBuf.DataFormat.Default)]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }
        private string _key1;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"key1", DataFormat = ProtoBuf.DataFormat.Default)]
        public string key1
        {
            get { return _key1; }
            set { _key1 = value; }
        }
        private int _value;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"value", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// type, a required int, with a repeated RankRoleInfo list under tag 2; RankDataInfo.datas
    /// holds these.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"TypeOfRankRoleInfo")]
    public class TypeOfRankRoleInfo : ProtoBuf.IExtensible
    {
        public TypeOfRankRoleInfo() { }

        private int _type;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private readonly System.Collections.Generic.List<RankRoleInfo> _role = new System.Collections.Generic.List<RankRoleInfo>();
        [ProtoBuf.ProtoMember(2, Name = @"role", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<RankRoleInfo> role
        {
            get { return _role; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// sid, a required string, with an unpacked repeated int list of uids under tag 2, one tag byte
    /// per uid.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"UidGroupSid")]
    public class UidGroupSid : ProtoBuf.IExtensible
    {
        public UidGroupSid() { }

        private string _sid;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sid", DataFormat = ProtoBuf.DataFormat.Default)]
        public string sid
        {
            get { return _sid; }
            set { _sid = value; }
        }
        private readonly System.Collections.Generic.List<int> _uids = new System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(2, Name = @"uids", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> uids
        {
            get { return _uids; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// lon under tag 1 and lat under tag 2, both FixedSize doubles tagged 09 and 11, 18 bytes in
    /// all; CoordinateInfo uses the opposite order.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"UpdateGPSPost")]
    public class UpdateGPSPost : ProtoBuf.IExtensible
    {
        public UpdateGPSPost() { }

        private double _lon;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"lon", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public double lon
        {
            get { return _lon; }
            set { _lon = value; }
        }
        private double _lat;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"lat", DataFormat = ProtoBuf.DataFormat.FixedSize)]
        public double lat
        {
            get { return _lat; }
            set { _lat = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// repository, a repeated RealItemInfo list under tag 1; an empty list encodes to zero bytes.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"UpdateRepositoryNotify")]
    public class UpdateRepositoryNotify : ProtoBuf.IExtensible
    {
        public UpdateRepositoryNotify() { }

        private readonly System.Collections.Generic.List<RealItemInfo> _repository = new System.Collections.Generic.List<RealItemInfo>();
        [ProtoBuf.ProtoMember(1, Name = @"repository", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<RealItemInfo> repository
        {
            get { return _repository; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// rooms is a repeated DynamicRoomInfo list, ids a repeated int list and moldType a required
    /// int. As with GetRoomsByIdsAnswer, nothing here ties rooms[i] to ids[i].
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"UpdateRoomsByIdsAnswer")]
    public class UpdateRoomsByIdsAnswer : ProtoBuf.IExtensible
    {
        public UpdateRoomsByIdsAnswer() { }

        private readonly System.Collections.Generic.List<DynamicRoomInfo> _rooms = new System.Collections.Generic.List<DynamicRoomInfo>();
        [ProtoBuf.ProtoMember(1, Name = @"rooms", DataFormat = ProtoBuf.DataFormat.Default)]
        public System.Collections.Generic.List<DynamicRoomInfo> rooms
        {
            get { return _rooms; }
        }
        private readonly System.Collections.Generic.List<int> _ids = new System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(2, Name = @"ids", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> ids
        {
            get { return _ids; }
        }
        private int _moldType;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"moldType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int moldType
        {
            get { return _moldType; }
            set { _moldType = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [System.Serializable, ProtoBuf.ProtoContract(Name = @"UpdateRoomsByIdsRequest")]
    public class UpdateRoomsByIdsRequest : ProtoBuf.IExtensible
    {
        public UpdateRoomsByIdsRequest() { }

        private readonly System.Collections.Generic.List<int> _ids = new System.Collections.Generic.List<int>();
        [ProtoBuf.ProtoMember(1, Name = @"ids", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public System.Collections.Generic.List<int> ids
        {
            get { return _ids; }
        }
        private int _moldType;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"moldType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int moldType
        {
            get { return _moldType; }
            set { _moldType = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// key is a required string; needVer is optional and left out when empty.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"WelcomeNotify")]
    public class WelcomeNotify : ProtoBuf.IExtensible
    {
        public WelcomeNotify() { }

        private string _key;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"key", DataFormat = ProtoBuf.DataFormat.Default)]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }
        private string _needVer = "";
        [ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"needVer", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValue("")]
        public string needVer
        {
            get { return _needVer; }
            set { _needVer = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// worldSid, onlineNum, ip and port are all required, so an onlineNum of 0 is still sent; 150
    /// encodes as 10 96 01.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"WorldInfoProto")]
    public class WorldInfoProto : ProtoBuf.IExtensible
    {
        public WorldInfoProto() { }

        private string _worldSid;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"worldSid", DataFormat = ProtoBuf.DataFormat.Default)]
        public string worldSid
        {
            get { return _worldSid; }
            set { _worldSid = value; }
        }
        private int _onlineNum;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"onlineNum", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int onlineNum
        {
            get { return _onlineNum; }
            set { _onlineNum = value; }
        }
        private string _ip;
        [ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"ip", DataFormat = ProtoBuf.DataFormat.Default)]
        public string ip
        {
            get { return _ip; }
            set { _ip = value; }
        }
        private int _port;
        [ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"port", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int port
        {
            get { return _port; }
            set { _port = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// An int key with a bool value, both required. The contract name starts in lower case, unlike
    /// the other pair types. The wire carries only tag numbers, so the name matters only where
    /// contracts are matched by name.
    /// </summary>
    [System.Serializable, ProtoBuf.ProtoContract(Name = @"intBoolME")]
    public class intBoolME : ProtoBuf.IExtensible
    {
        public intBoolME() { }

        private int _key;
        [ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"key", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int key
        {
            get { return _key; }
            set { _key = value; }
        }
        private bool _value;
        [ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = ProtoBuf.DataFormat.Default)]
        public bool value
        {
            get { return _value; }
            set { _value = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
