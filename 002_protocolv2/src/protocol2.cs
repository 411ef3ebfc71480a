/*
 * Defines protobuf-net message contracts for game reports, kicking a player, room matching, an
 * identity value, mail lists and paged rankings. The classes only hold data. Each property is tied
 * to a numbered field by its ProtoMember attribute, and the serializer reads and writes the object
 * through those properties. Collection properties have only a getter, so the serializer fills the
 * list the instance already owns. Every class implements IExtensible with an extension slot that
 * is created only when asked for. Some messages nest others: GetReportListAnswer carries
 * GameBaseReportInfo items, and other answers carry types declared outside this namespace block.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;



    namespace protocol.v2
  {
  
   
    
    /// <summary>
    /// One report row. Fields 1 and 2 are required and written on every serialization. Fields 3 to
    /// 12 are optional and skipped when they equal their DefaultValue. Readers match fields by tag
    /// number, not by name, so renaming a property is harmless but renumbering one breaks any peer
    /// that still uses the old numbers.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"GameBaseReportInfo")]
    [Serializable]
    public class GameBaseReportInfo : ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Has no initializer, so a new instance holds null here, while _name below starts as an
        /// empty string.
        /// </summary>
        private string _id;
        
        private bool _win;
        
        /// <summary>
        /// Required string written as a length-delimited field with key (1&lt;&lt;3)|2 = 0x0A. For
        /// example, id "ab" encodes as 0A 02 61 62.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        
  
        /// <summary>
        /// Because it is required, false is still written. The key is (2&lt;&lt;3)|0 = 0x10, so
        /// win=false takes two bytes, 10 00, and a reader can tell it was sent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"win", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool win
        {
            get { return _win; }
            set { _win = value; }
        }
  
        
        /// <summary>
        /// The initializer and the DefaultValue attribute must agree. If name is "", tag 3 is not
        /// written, and a reader that finds no tag 3 keeps "" from this initializer rather than
        /// getting null.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        
        
        /// <summary>
        /// The list is created once and cannot be replaced. Decoded elements are added into it, so
        /// after decoding it is empty rather than null when no tag 4 arrived.
        /// </summary>
        private readonly global::System.Collections.Generic.List<int> _jobs = new global::System.Collections.Generic.List<int>()
        ;
        /// <summary>
        /// Not packed, so each element becomes its own tag 4 varint with key 0x20. For example,
        /// jobs [1, 300] encode as 20 01 20 AC 02. A negative job value is sign-extended and costs
        /// ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, Name = @"jobs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> jobs
        {
            get { return _jobs; }
        }

        
        /// <summary>
        /// Zero is the default and is not written, so a reader cannot tell an explicit 0 from a
        /// missing roomType.
        /// </summary>
        private int _roomType = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"roomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roomType
        {
            get { return _roomType; }
            set { _roomType = value; }
        }


        /// <summary>
        /// Signed 64-bit varint, skipped when 0. Large positive values take up to nine bytes and
        /// negative ones ten.
        /// </summary>
        private long _time = default(long);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long time
        {
            get { return _time; }
            set { _time = value; }
        }

        /// <summary>
        /// Signed score. A negative value still round-trips, but it costs ten bytes on the wire.
        /// Zero is omitted like the other optional numbers.
        /// </summary>
        private int _baseRankScore = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"baseRankScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int baseRankScore
        {
            get { return _baseRankScore; }
            set { _baseRankScore = value; }
        }

        /// <summary>
        /// Independent of baseRankScore; nothing in this class derives one score from the other.
        /// </summary>
        private int _betRankScore = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"betRankScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int betRankScore
        {
            get { return _betRankScore; }
            set { _betRankScore = value; }
        }

        /// <summary>
        /// The default is LIST_6_N, not the enum's zero value. When moldType equals LIST_6_N, tag 9
        /// is skipped and the reader's initializer supplies it. If the initializer or the attribute
        /// is changed on one side only, an omitted field decodes as a different value. The enum
        /// travels as the varint of its underlying number.
        /// </summary>
        private MoldType _moldType = MoldType.LIST_6_N;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"moldType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MoldType.LIST_6_N)]
        public MoldType moldType
        {
            get { return _moldType; }
            set { _moldType = value; }
        }
        
        /// <summary>
        /// Skipped when 0. The class sets no link between this field and originalGetGold, so the
        /// sender must fill each one separately.
        /// </summary>
        private int _getGold = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"getGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int getGold
        {
            get { return _getGold; }
            set { _getGold = value; }
        }

        /// <summary>
        /// Tag 11 is separate from tag 10. A reader that receives only one of them leaves the other
        /// at 0.
        /// </summary>
        private int _originalGetGold = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"originalGetGold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int originalGetGold
        {
            get { return _originalGetGold; }
            set { _originalGetGold = value; }
        }

        /// <summary>
        /// Same encoding as time (signed 64-bit varint, omitted when 0), but carried under its own
        /// tag 12.
        /// </summary>
        private long _beginTime = default(long);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"beginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long beginTime
        {
            get { return _beginTime; }
            set { _beginTime = value; }
        }
        /// <summary>
        /// Stays null until GetExtensionObject is called with createIfMissing true. protobuf-net
        /// keeps fields with unknown tag numbers there, so data from a peer with a larger contract
        /// survives being decoded and encoded again.
        /// </summary>
        private IExtension extensionObject;

        /// <summary>
        /// Explicit interface implementation, reachable only through an IExtensible reference. The
        /// field is passed by ref so the helper can store a newly created extension object in it.
        /// </summary>
        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  
    /// <summary>
    /// Declares no fields, so an instance encodes to zero bytes. Nothing in the payload tells it
    /// apart from the other empty requests in this namespace.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"GetReportListRequest")]
    [Serializable]
    public class GetReportListRequest : ProtoBuf.IExtensible
    {
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    
    /// <summary>
    /// Holds a sequence of GameBaseReportInfo rows. Each row is written as its own length-delimited
    /// tag 1 entry, in list order.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"GetReportListAnswer")]
    [Serializable]
    public class GetReportListAnswer : ProtoBuf.IExtensible
    {
        
        
        /// <summary>
        /// Read-only and pre-created, so an answer with no rows decodes to an empty list, never
        /// null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<GameBaseReportInfo> _baseInfo = new global::System.Collections.Generic.List<GameBaseReportInfo>()
        ;
        [global::ProtoBuf.ProtoMember(1, Name = @"baseInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<GameBaseReportInfo> baseInfo
        {
            get { return _baseInfo; }
        }
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
  
    /// <summary>
    /// Requests one report by its string id. The field is required, so it is written even when the
    /// string is empty.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"GetDetailReportRequest")]
    [Serializable]
    public class GetDetailReportRequest : ProtoBuf.IExtensible
    {
        
        private string _id;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    
    [ProtoBuf.ProtoContract(Name = @"GetDetailReportAnswer")]
    [Serializable]
    public class GetDetailReportAnswer : ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Stays null when the sender leaves it unset. Nothing is written then, and the reader also
        /// gets null, so callers must check info before using it.
        /// </summary>
        private GameReportInfo _info = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GameReportInfo info
        {
            get { return _info; }
            set { _info = value; }
        }
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    


    /// <summary>
    /// Carries the uid of the player to act on. As a required int it is written even when it is 0.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"VipKickingPlayerRequest")]
    [Serializable]
    public class VipKickingPlayerRequest : ProtoBuf.IExtensible
    {
        private int _kickUid;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"kickUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int kickUid
        {
            get { return _kickUid; }
            set { _kickUid = value; }
        }
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// state is required and always present. kickedName is optional, so an empty name is not sent
    /// and decodes as "".
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"VipKickingPlayerAnswer")]
    [Serializable]
    public class VipKickingPlayerAnswer : ProtoBuf.IExtensible
    {
        private int _state;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        
        private string _kickedName = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"kickedName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string kickedName
        {
            get { return _kickedName; }
            set { _kickedName = value; }
        }
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Both names are optional with "" as default. A notify with both empty encodes to zero bytes
    /// and decodes to two empty strings.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"VipKickingPlayerNotify")]
    [Serializable]
    public class VipKickingPlayerNotify : ProtoBuf.IExtensible
    {
        
        private string _kickName = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"kickName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string kickName
        {
            get { return _kickName; }
            set { _kickName = value; }
        }
        
        private string _kickedName = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"kickedName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string kickedName
        {
            get { return _kickedName; }
            set { _kickedName = value; }
        }
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Field-free request; its encoded body is empty.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"MatchingRoomRequest")]
    [Serializable]
    public class MatchingRoomRequest : ProtoBuf.IExtensible
    {
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// state is always sent. online and punishTime are omitted when 0, so a reader sees 0 for both
    /// whenever the sender left them unset.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"MatchingRoomNotify")]
    [Serializable]
    public class MatchingRoomNotify : ProtoBuf.IExtensible
    {
        private int _state;
        
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        
        private int _online = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"online", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int online
        {
            get { return _online; }
            set { _online = value; }
        }

        private long _punishTime = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"punishTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long punishTime
        {
            get { return _punishTime; }
            set { _punishTime = value; }
        }
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// A single required int, written even when it is 0, so the value 0 can be sent on purpose.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"MatchingStateChangeRequest")]
    [Serializable]
    public class MatchingStateChangeRequest : ProtoBuf.IExtensible
    {
        
        private int _matchState;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"matchState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int matchState
        {
            get { return _matchState; }
            set { _matchState = value; }
        }
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Both fields are required. Each notify therefore carries a state and a uid, and either may be
    /// 0.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"MatchingStateChangeNotify")]
    [Serializable]
    public class MatchingStateChangeNotify : ProtoBuf.IExtensible
    {
        
        private int _matchState;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"matchState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int matchState
        {
            get { return _matchState; }
            set { _matchState = value; }
        }

        private int _uid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [ProtoBuf.ProtoContract(Name = @"MatchingSuccessNotify")]
    [Serializable]
    public class MatchingSuccessNotify : ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Filled in place during decoding. An empty list writes nothing, and each entry is a tag 1
        /// submessage whose type is declared elsewhere.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RemotePlayerInfo> _player = new global::System.Collections.Generic.List<RemotePlayerInfo>()
        ;
        [global::ProtoBuf.ProtoMember(1, Name = @"player", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RemotePlayerInfo> player
        {
            get { return _player; }
        }
        
        /// <summary>
        /// Required 64-bit value, written even when 0, unlike the optional long fields in this
        /// namespace.
        /// </summary>
        private long _mhTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"mhTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long mhTime
        {
            get { return _mhTime; }
            set { _mhTime = value; }
        }
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Carries no fields; only its contract name sets it apart from other empty messages.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"ReMatchingRoomNotify")]
    [Serializable]
    public class ReMatchingRoomNotify : ProtoBuf.IExtensible
    {
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// uid and val are both required here, while the matching answer makes them optional. A request
    /// always carries both, and an answer may leave them out when they are 0.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"RecordIdentityRequest")]
    [Serializable]
    public class RecordIdentityRequest : ProtoBuf.IExtensible
    {
        
        private int _uid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        private int _val;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int val
        {
            get { return _val; }
            set { _val = value; }
        }
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [ProtoBuf.ProtoContract(Name = @"RecordIdentityAnswer")]
    [Serializable]
    public class RecordIdentityAnswer : ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Required, so state reaches the reader even when it is 0. uid and val in the same answer
        /// fall back to 0 when absent.
        /// </summary>
        private int _state;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        private int _uid = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        private int _val = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"val", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int val
        {
            get { return _val; }
            set { _val = value; }
        }
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Empty request. An instance serializes to no bytes at all.
    /// </summary>
    [ProtoBuf.ProtoContract(Name = @"GetMailListRequest")]
    [Serializable]
    public class GetMailListRequest : ProtoBuf.IExtensible
    {
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [ProtoBuf.ProtoContract(Name = @"GetMailListAnswer")]
    [Serializable]
    public class GetMailListAnswer : ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Used as the list named mials under tag 1. Entries are nested messages of a type declared
        /// elsewhere, decoded into this existing list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MailInfo> _mials = new global::System.Collections.Generic.List<MailInfo>()
        ;
        [global::ProtoBuf.ProtoMember(1, Name = @"mials", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MailInfo> mials
        {
            get { return _mials; }
        }
        
        /// <summary>
        /// Required and separate from the list. Nothing in the class makes size equal to
        /// mials.Count, so a sender may set a value different from the number of entries.
        /// </summary>
        private int _size;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"size", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int size
        {
            get { return _size; }
            set { _size = value; }
        }
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    
    [ProtoBuf.ProtoContract(Name = @"ReadMailRequest")]
    [Serializable]
    public class ReadMailRequest : ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Required string key for the mail. If the property is never set it stays null, because it
        /// has no initializer.
        /// </summary>
        private string _mailId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"mailId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [ProtoBuf.ProtoContract(Name = @"ReadMailAnswer")]
    [Serializable]
    public class ReadMailAnswer : ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Required mail id in the reply. The shown code does not tie it to the id in the request;
        /// the caller matches them.
        /// </summary>
        private string _mailId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"mailId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [ProtoBuf.ProtoContract(Name = @"GetMailItemRequest")]
    [Serializable]
    public class GetMailItemRequest : ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// Same single required field as ReadMailRequest, but under a different contract name.
        /// </summary>
        private string _mailId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"mailId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [ProtoBuf.ProtoContract(Name = @"GetMailItemAnswer")]
    [Serializable]
    public class GetMailItemAnswer : ProtoBuf.IExtensible
    {
        
        private string _mailId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"mailId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string mailId
        {
            get { return _mailId; }
            set { _mailId = value; }
        }
        
        /// <summary>
        /// Required bool. false is written as tag 2 with value 0, so a reader can tell it from a
        /// missing field.
        /// </summary>
        private bool _isSuccess;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [ProtoBuf.ProtoContract(Name = @"GetAllMailItemRequest")]
    [Serializable]
    public class GetAllMailItemRequest : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Another request with no fields; it encodes to an empty body.
        /// </summary>
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [ProtoBuf.ProtoContract(Name = @"GetAllMailItemAnswer")]
    [Serializable]
    public class GetAllMailItemAnswer : ProtoBuf.IExtensible
    {
        
        /// <summary>
        /// isSuccess is always sent. The ids list may be empty and is then not written, decoding as
        /// an empty list.
        /// </summary>
        private bool _isSuccess;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        
        
        /// <summary>
        /// Each string is written as its own tag 2 entry, so the list keeps its order and any
        /// duplicates.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _ids = new global::System.Collections.Generic.List<string>()
        ;
        [global::ProtoBuf.ProtoMember(2, Name = @"ids", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> ids
        {
            get { return _ids; }
        }
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [ProtoBuf.ProtoContract(Name = @"DeleteMailRequest")]
    [Serializable]
    public class DeleteMailRequest : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Here the extension slot is declared before the data field. Declaration order has no
        /// effect on the wire, because tag numbers alone decide the layout.
        /// </summary>
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
        
        /// <summary>
        /// Repeated string under tag 1, one entry per id. Several ids can be sent in one request,
        /// and the reader appends them in order.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _mailId = new global::System.Collections.Generic.List<string>()
        ;
        [global::ProtoBuf.ProtoMember(1, Name = @"mailId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> mailId
        {
            get { return _mailId; }
        }
    }
    
    [ProtoBuf.ProtoContract(Name = @"DeleteMailAnswer")]
    [Serializable]
    public class DeleteMailAnswer : ProtoBuf.IExtensible
    {
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
        
        
        /// <summary>
        /// Same shape as the request list: each string is a separate tag 1 entry, filled into this
        /// pre-created list on decoding.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _mailId = new global::System.Collections.Generic.List<string>()
        ;
        [global::ProtoBuf.ProtoMember(1, Name = @"mailId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> mailId
        {
            get { return _mailId; }
        }
    }
    
    
    
    [ProtoBuf.ProtoContract(Name = @"GetRankByPageRequest")]
    [Serializable]
    public class GetRankByPageRequest : ProtoBuf.IExtensible
    {
        /// <summary>
        /// id, type and page are all optional. A request with id "", type 0 and page 0 encodes to
        /// zero bytes and decodes back to exactly those values.
        /// </summary>
        private string _id = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Page 0 is the default and is never written, so page 0 and a missing page decode the
        /// same.
        /// </summary>
        private int _page = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int page
        {
            get { return _page; }
            set { _page = value; }
        }
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [ProtoBuf.ProtoContract(Name = @"GetRankByPageAnswer")]
    [Serializable]
    public class GetRankByPageAnswer : ProtoBuf.IExtensible
    {
        /// <summary>
        /// Echoes the request's id, type and page fields with the same tag numbers and defaults.
        /// Any of them equal to its default is omitted.
        /// </summary>
        private string _id = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        
        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        
        private int _page = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"page", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int page
        {
            get { return _page; }
            set { _page = value; }
        }
        
        /// <summary>
        /// Tag 4 entries are nested messages of a type declared elsewhere. Their order on the wire
        /// is their order in this list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RemotePlayerInfo> _players = new global::System.Collections.Generic.List<RemotePlayerInfo>()
        ;
        [global::ProtoBuf.ProtoMember(4, Name = @"players", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RemotePlayerInfo> players
        {
            get { return _players; }
        }
        
        /// <summary>
        /// Null unless the sender fills it. A reader finds null when tag 5 was not sent, so it must
        /// be checked before use.
        /// </summary>
        private SelfRankInfo _self = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"self", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public SelfRankInfo self
        {
            get { return _self; }
            set { _self = value; }
        }

        /// <summary>
        /// Optional long, skipped when 0, so a reader cannot tell 0 from a missing upTime.
        /// </summary>
        private long _upTime = default(long);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"upTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long upTime
        {
            get { return _upTime; }
            set { _upTime = value; }
        }

        /// <summary>
        /// Separate from players.Count. Nothing in the class keeps the two equal, and it is omitted
        /// when 0.
        /// </summary>
        private int _maxSize = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"maxSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int maxSize
        {
            get { return _maxSize; }
            set { _maxSize = value; }
        }
        private IExtension extensionObject;

        IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
       
  }


#pragma warning restore CS1591, CS0612
