/*
 * Defines protobuf-net message contracts for player data: a player profile, a server-side wrapper
 * that pairs a profile with a world and a room, an item record, friend and friend-request entries,
 * and two records of win and count lists. Nesting links them. ServerPlayerInfo carries a
 * RemotePlayerInfo, which carries an EquipInfo and a CareerInfo, and both friend records reuse
 * EquipInfo. A change to a nested contract therefore changes every message that embeds it. Each
 * field is bound to a fixed tag number, and each class keeps its own extension object, so tags it
 * does not declare are held rather than dropped when a message is read and written again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace protocol.v2
{
    [global::ProtoBuf.ProtoContract(Name=@"RemotePlayerInfo")]
    [global::System.Serializable]
    public partial class RemotePlayerInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Player profile as sent on the wire. protobuf-net calls this parameterless constructor to
        /// create an instance before filling fields from the stream. Fields are identified on the
        /// wire by tag number, not by property name, so renaming a property is harmless but
        /// changing a tag breaks compatibility with peers.
        /// </summary>
        public RemotePlayerInfo() {}
        
        /// <summary>
        /// uid is required, so it is written even when it is 0. The field has no initializer, so a
        /// fresh instance holds 0 until it is set.
        /// </summary>
        private int _uid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// Optional strings start as the empty string and carry DefaultValue(""). An empty name is
        /// left out of the output, and a message without the field reads back as "" rather than
        /// null.
        /// </summary>
        private string _name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Optional integers carry DefaultValue(0), so 0 is not written and an absent field reads
        /// back as 0. A receiver cannot tell an explicit 0 from a missing field. TwosComplement
        /// writes a plain varint: 1 takes one byte, while a negative value such as -1 is
        /// sign-extended and takes ten.
        /// </summary>
        private int _sex = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int sex
        {
            get { return _sex; }
            set { _sex = value; }
        }
        private int _vipLevel = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int vipLevel
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }
        /// <summary>
        /// Nested messages start null and stay null when their tag is absent from the input, so
        /// code reading equips must check for null. While the field is null, nothing is written for
        /// tag 5.
        /// </summary>
        private global::protocol.v2.EquipInfo _equips = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::protocol.v2.EquipInfo equips
        {
            get { return _equips; }
            set { _equips = value; }
        }
        /// <summary>
        /// rankScore and rankDan follow the same optional-integer rule, so a zero score and a zero
        /// rankDan both vanish from the output.
        /// </summary>
        private int _rankScore = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"rankScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int rankScore
        {
            get { return _rankScore; }
            set { _rankScore = value; }
        }
        private int _rankDan = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rankDan", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int rankDan
        {
            get { return _rankDan; }
            set { _rankDan = value; }
        }
        /// <summary>
        /// Embeds the CareerInfo defined below. Its lists are serialized inside this field's bytes,
        /// so the whole nested record travels with each profile whenever career is non-null.
        /// </summary>
        private global::protocol.v2.CareerInfo _career = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"career", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::protocol.v2.CareerInfo career
        {
            get { return _career; }
            set { _career = value; }
        }
        /// <summary>
        /// birthday is carried as a plain int. Whatever packing a caller uses, the value
        /// round-trips unchanged, and 0 is omitted.
        /// </summary>
        private int _birthday = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"birthday", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int birthday
        {
            get { return _birthday; }
            set { _birthday = value; }
        }
        private string _province = "";
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"province", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string province
        {
            get { return _province; }
            set { _province = value; }
        }
        private string _signature = "";
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string signature
        {
            get { return _signature; }
            set { _signature = value; }
        }
        /// <summary>
        /// rankingVal and photoSize are further optional integers. Each costs nothing on the wire
        /// while 0.
        /// </summary>
        private int _rankingVal = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"rankingVal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int rankingVal
        {
            get { return _rankingVal; }
            set { _rankingVal = value; }
        }
        private int _photoSize = default(int);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"photoSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int photoSize
        {
            get { return _photoSize; }
            set { _photoSize = value; }
        }

        /// <summary>
        /// Holds fields read from the stream whose tags this class does not declare. The explicit
        /// interface method below hands the store to protobuf-net, which creates it only when
        /// createIfMissing is true, so an instance that never meets an unknown tag keeps it null.
        /// Fields held here are written back on output, so a message read and re-sent passes newer
        /// tags through unchanged.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name=@"ServerPlayerInfo")]
    [global::System.Serializable]
    public partial class ServerPlayerInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Wraps a profile with two extra values. All three fields are optional, so a message can
        /// carry worldSid and roomId while info stays null.
        /// </summary>
        public ServerPlayerInfo() {}

        /// <summary>
        /// info is null until set or read. With no profile, the message holds only tags 2 and 3.
        /// </summary>
        private global::protocol.v2.RemotePlayerInfo _info = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::protocol.v2.RemotePlayerInfo info
        {
            get { return _info; }
            set { _info = value; }
        }

        /// <summary>
        /// worldSid follows the optional-string rule: an empty value is not written, and reading a
        /// message without the tag gives "".
        /// </summary>
        private string _worldSid = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"worldSid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string worldSid
        {
            get { return _worldSid; }
            set { _worldSid = value; }
        }

        /// <summary>
        /// roomId of 0 is omitted, so a receiver sees 0 both when the sender set 0 and when it
        /// never set the field.
        /// </summary>
        private int _roomId = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"roomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int roomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }
        /// <summary>
        /// Each class keeps its own extension store. Unknown tags found inside the nested info are
        /// kept on that RemotePlayerInfo object, not here.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"ShowItemInfo")]
    [global::System.Serializable]
    public partial class ShowItemInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Item record whose code and count are required, while day and pid are optional.
        /// </summary>
        public ShowItemInfo() { }

        /// <summary>
        /// _code has no initializer, so a new instance holds null until code is set. This differs
        /// from the optional pid below, which starts as "".
        /// </summary>
        private string _code;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"code", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string code
        {
            get { return _code; }
            set { _code = value; }
        }

        /// <summary>
        /// _day has no initializer, but 0 is already the int default. The starting value therefore
        /// matches DefaultValue(0), and an unset day is not written.
        /// </summary>
        private int _day;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int day
        {
            get { return _day; }
            set { _day = value; }
        }

        /// <summary>
        /// count is required, so unlike day it is written even when 0. A receiver that finds tag 3
        /// knows the sender supplied it.
        /// </summary>
        private int _count;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// pid is optional and follows the empty-string default.
        /// </summary>
        private string _pid = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"pid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string pid
        {
            get { return _pid; }
            set { _pid = value; }
        }

        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"FriendInfo")]
    [global::System.Serializable]
    public partial class FriendInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Friend-list entry in which uid and name are required and the rest optional. Its fields
        /// overlap ApplyFriendInfo, but the tags differ: here uid is tag 1 and name tag 2, while
        /// ApplyFriendInfo moves them to 2 and 3. Bytes of one type cannot be read as the other.
        /// </summary>
        public FriendInfo() { }

        private int _uid;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        /// <summary>
        /// _name is required but starts null. This differs from the optional name in
        /// RemotePlayerInfo, which starts as "".
        /// </summary>
        private string _name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _wins = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"wins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int wins
        {
            get { return _wins; }
            set { _wins = value; }
        }

        /// <summary>
        /// online uses the boolean encoding. With DefaultValue(false), only true is written, so an
        /// offline entry sends no bytes for tag 4.
        /// </summary>
        private bool _online = default(bool);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"online", DataFormat = global::ProtoBuf.DataFormat.Default), DefaultValue(default(bool))]
        public bool online
        {
            get { return _online; }
            set { _online = value; }
        }

        private int _roomId = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"roomId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int roomId
        {
            get { return _roomId; }
            set { _roomId = value; }
        }

        /// <summary>
        /// equips starts null and is written only when set. It shares tag 6 with
        /// ApplyFriendInfo.equips.
        /// </summary>
        private global::protocol.v2.EquipInfo _equips = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::protocol.v2.EquipInfo equips
        {
            get { return _equips; }
            set { _equips = value; }
        }

        private int _vipLevel = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int vipLevel
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }

        /// <summary>
        /// seasonScore and photoSize sit at tags 8 and 9, matching ApplyFriendInfo.
        /// </summary>
        private int _seasonScore = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"seasonScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int seasonScore
        {
            get { return _seasonScore; }
            set { _seasonScore = value; }
        }
        private int _photoSize = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"photoSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int photoSize
        {
            get { return _photoSize; }
            set { _photoSize = value; }
        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"ApplyFriendInfo")]
    [global::System.Serializable]
    public partial class ApplyFriendInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Friend-request entry. A required string id sits at tag 1, ahead of uid and name. A long
        /// time sits at tag 5 where FriendInfo has roomId. From tag 6 on, equips, vipLevel,
        /// seasonScore and photoSize share tag numbers with FriendInfo.
        /// </summary>
        public ApplyFriendInfo() { }

        /// <summary>
        /// id, uid and name are all required. id and name start null until set.
        /// </summary>
        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _uid;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }

        private string _name;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }

        private int _wins = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"wins", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int wins
        {
            get { return _wins; }
            set { _wins = value; }
        }

        /// <summary>
        /// time is the only 64-bit field in this file. TwosComplement writes it as a varint, so
        /// small values stay short (300 takes two bytes), and DefaultValue(0L) leaves 0 out.
        /// </summary>
        private long _time = default(long);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(long))]
        public long time
        {
            get { return _time; }
            set { _time = value; }
        }

        private global::protocol.v2.EquipInfo _equips = null;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public global::protocol.v2.EquipInfo equips
        {
            get { return _equips; }
            set { _equips = value; }
        }

        private int _vipLevel = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int vipLevel
        {
            get { return _vipLevel; }
            set { _vipLevel = value; }
        }

        private int _seasonScore = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"seasonScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int seasonScore
        {
            get { return _seasonScore; }
            set { _seasonScore = value; }
        }
        private int _photoSize = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"photoSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int photoSize
        {
            get { return _photoSize; }
            set { _photoSize = value; }
        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"CareerInfo")]
    [global::System.Serializable]
    public partial class CareerInfo : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds one repeated list of IntIntME entries and one required int.
        /// </summary>
        public CareerInfo() { 
        }

        /// <summary>
        /// Repeated members have no setter. protobuf-net adds each decoded entry to this readonly
        /// list, which is created with the instance, so it is never null. An empty list writes
        /// nothing. Each entry is written as its own length-delimited item under tag 1, in list
        /// order. Merging input into an instance that already holds entries appends to them rather
        /// than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protocol.v2.IntIntME> _identityWin = new global::System.Collections.Generic.List<global::protocol.v2.IntIntME>();
        [global::ProtoBuf.ProtoMember(1, Name = @"identityWin", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protocol.v2.IntIntME> identityWin
        {
            get { return _identityWin; }
        }

        /// <summary>
        /// ronda is required here, so it is written even when 0.
        /// </summary>
        private int _ronda;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"ronda", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int ronda
        {
            get { return _ronda; }
            set { _ronda = value; }
        }

        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"GameRondaData")]
    [global::System.Serializable]
    public partial class GameRondaData : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Three optional ints followed by five repeated IntIntME lists. Every list follows the
        /// same rules as CareerInfo.identityWin. Each list is a separate object, so an entry added
        /// to one does not appear in another.
        /// </summary>
        public GameRondaData() { 
        }

        /// <summary>
        /// Here ronda is optional, unlike CareerInfo.ronda. A 0 is omitted in this message but
        /// written in that one.
        /// </summary>
        private int _ronda = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ronda", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ronda
        {
            get { return _ronda; }
            set { _ronda = value; }
        }
        private int _rondaQualifier = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"rondaQualifier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int rondaQualifier
        {
            get { return _rondaQualifier; }
            set { _rondaQualifier = value; }
        }
        /// <summary>
        /// winStreak is optional as well, so a streak of 0 adds no bytes.
        /// </summary>
        private int _winStreak = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"winStreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int winStreak
        {
            get { return _winStreak; }
            set { _winStreak = value; }
        }

        /// <summary>
        /// Tags 4 to 8 are lists. Entries keep the order in which they were added or read, and
        /// duplicates are kept, since nothing here checks them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protocol.v2.IntIntME> _winIdentity = new global::System.Collections.Generic.List<global::protocol.v2.IntIntME>();
        [global::ProtoBuf.ProtoMember(4, Name = @"winIdentity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protocol.v2.IntIntME> winIdentity
        {
            get { return _winIdentity; }
        }
        

        private readonly global::System.Collections.Generic.List<global::protocol.v2.IntIntME> _winIdentityQualifier = new global::System.Collections.Generic.List<global::protocol.v2.IntIntME>();
        [global::ProtoBuf.ProtoMember(5, Name = @"winIdentityQualifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protocol.v2.IntIntME> winIdentityQualifier
        {
            get { return _winIdentityQualifier; }
        }

        private readonly global::System.Collections.Generic.List<global::protocol.v2.IntIntME> _winIdentityStreak = new global::System.Collections.Generic.List<global::protocol.v2.IntIntME>();
        [global::ProtoBuf.ProtoMember(6, Name = @"winIdentityStreak", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protocol.v2.IntIntME> winIdentityStreak
        {
            get { return _winIdentityStreak; }
        }

        /// <summary>
        /// competitionTimes and competitionWins are separate lists, so nothing here keeps them
        /// aligned or of equal length.
        /// </summary>
        private readonly global::System.Collections.Generic.List<global::protocol.v2.IntIntME> _competitionTimes = new global::System.Collections.Generic.List<global::protocol.v2.IntIntME>();
        [global::ProtoBuf.ProtoMember(7, Name = @"competitionTimes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protocol.v2.IntIntME> competitionTimes
        {
            get { return _competitionTimes; }
        }

        private readonly global::System.Collections.Generic.List<global::protocol.v2.IntIntME> _competitionWins = new global::System.Collections.Generic.List<global::protocol.v2.IntIntME>();
        [global::ProtoBuf.ProtoMember(8, Name = @"competitionWins", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<global::protocol.v2.IntIntME> competitionWins
        {
            get { return _competitionWins; }
        }
        /// <summary>
        /// Holds this message's unknown tags. Nested IntIntME entries keep their own.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
