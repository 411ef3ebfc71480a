/*
 * Declares the report that EndGameNotify.info carries. GameReportInfo sits at the root, with a
 * list of ReportPointInfo at tag 4 and a list of ReportPlayerInfo at tag 5, beside its own id,
 * win, player and job lists, room fields and two times. The two inner classes hold int fields,
 * IntIntME lists and, for players, a required name. Each list element is encoded as a
 * length-prefixed submessage under its tag, so the whole report travels in one buffer. All three
 * classes keep unknown fields through IExtensible.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace protocol.v2
{
    [global::System.Serializable, ProtoContract(Name = @"ReportPointInfo")]
    public partial class ReportPointInfo : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// progressType and state are required ints, written even when 0.
        /// </summary>
        private int _progressType;
        [ProtoMember(1, IsRequired = true, Name = @"progressType", DataFormat = DataFormat.TwosComplement)]
        public int progressType
        {
            get { return _progressType; }
            set { _progressType = value; }
        }
        private int _state;
        [ProtoMember(2, IsRequired = true, Name = @"state", DataFormat = DataFormat.TwosComplement)]
        public int state
        {
            get { return _state; }
            set { _state = value; }
        }
        /// <summary>
        /// Getter-only IntIntME list filled with Add; when it is empty, no tag 3 appears in the
        /// output.
        /// </summary>
        private readonly List<IntIntME> _exec = new List<IntIntME>();
        [ProtoMember(3, Name = @"exec", DataFormat = DataFormat.Default)]
        public List<IntIntME> exec
        {
            get { return _exec; }
        }

        /// <summary>
        /// execType and day are optional with zero defaults: 0 is omitted and read back as 0.
        /// </summary>
        private int _execType;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"execType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int execType
        {
            get { return _execType; }
            set { _execType = value; }
        }
        /// <summary>
        /// die is an unpacked repeated int, so three entries produce three separate tag-5 fields.
        /// </summary>
        private readonly List<int> _die = new List<int>();
        [ProtoMember(5, Name = @"die", DataFormat = DataFormat.TwosComplement)]
        public List<int> die
        {
            get { return _die; }
        }

        private int _day;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int day
        {
            get { return _day; }
            set { _day = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [Serializable, ProtoContract(Name = @"GameReportInfo")]
    public partial class GameReportInfo : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// id is a required string that starts as null, unlike name at tag 6, which starts as "" to
        /// match its DefaultValue.
        /// </summary>
        private string _id;
        [ProtoMember(1, IsRequired = true, Name = @"id", DataFormat = DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// win is a required int, sent even when it is 0.
        /// </summary>
        private int _win;
        [ProtoMember(2, IsRequired = true, Name = @"win", DataFormat = DataFormat.TwosComplement)]
        public int win
        {
            get { return _win; }
            set { _win = value; }
        }
        /// <summary>
        /// winPlayers and jobs are unpacked repeated ints: one tagged varint per entry, none when
        /// the list is empty.
        /// </summary>
        private readonly List<int> _winPlayers = new List<int>();
        [ProtoMember(3, Name = @"winPlayers", DataFormat = DataFormat.TwosComplement)]
        public List<int> winPlayers
        {
            get { return _winPlayers; }
        }

        /// <summary>
        /// Each ReportPointInfo is written as its own tag-4 submessage in list order, and decoding
        /// appends them in the order received.
        /// </summary>
        private readonly List<ReportPointInfo> _point = new List<ReportPointInfo>();
        [ProtoMember(4, Name = @"point", DataFormat = DataFormat.Default)]
        public List<ReportPointInfo> point
        {
            get { return _point; }
        }

        /// <summary>
        /// Holds one ReportPlayerInfo submessage per entry at tag 5, in the same list order on both
        /// sides.
        /// </summary>
        private readonly List<ReportPlayerInfo> _player = new List<ReportPlayerInfo>();
        [ProtoMember(5, Name = @"player", DataFormat = DataFormat.Default)]
        public List<ReportPlayerInfo> player
        {
            get { return _player; }
        }

        private string _name = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        private readonly List<int> _jobs = new List<int>();
        [ProtoMember(7, Name = @"jobs", DataFormat = DataFormat.TwosComplement)]
        public List<int> jobs
        {
            get { return _jobs; }
        }

        /// <summary>
        /// roomType is optional: 0 is skipped on write and read back as 0.
        /// </summary>
        private int _roomType;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"roomType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int roomType
        {
            get { return _roomType; }
            set { _roomType = value; }
        }
        /// <summary>
        /// A moldType equal to MoldType.LIST_6_N matches the declared default and is not written.
        /// Other values go out as their underlying integer in varint form.
        /// </summary>
        private MoldType _moldType;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"moldType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(MoldType.LIST_6_N)]
        public MoldType moldType
        {
            get { return _moldType; }
            set { _moldType = value; }
        }
        /// <summary>
        /// beginTime and endTime are optional longs initialised to 0, matching their defaults, so
        /// an unset time costs no bytes.
        /// </summary>
        private long _beginTime = 0L;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"beginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long beginTime
        {
            get { return _beginTime; }
            set { _beginTime = value; }
        }
        private long _endTime = 0L;
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [Serializable, ProtoContract(Name = @"ReportPlayerInfo")]
    public partial class ReportPlayerInfo : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// uid, num and name are required; name starts as null, while uid and num start at 0.
        /// </summary>
        private int _uid;
        [ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = DataFormat.TwosComplement)]
        public int uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private int _num;
        [ProtoMember(2, IsRequired = true, Name = @"num", DataFormat = DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private string _name;
        [ProtoMember(3, IsRequired = true, Name = @"name", DataFormat = DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// job is optional: a job of 0 is omitted and read back as 0.
        /// </summary>
        private int _job;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int job
        {
            get { return _job; }
            set { _job = value; }
        }
        /// <summary>
        /// isThief is optional with a false default, so only true is written, as a one-byte varint
        /// after the tag.
        /// </summary>
        private bool _isThief = default(bool);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"isThief", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isThief
        {
            get { return _isThief; }
            set { _isThief = value; }
        }
        /// <summary>
        /// deadReason is required, so 0 is written too. The rank scores that follow are optional
        /// and are skipped at 0.
        /// </summary>
        private int _deadReason;
        [ProtoMember(6, IsRequired = true, Name = @"deadReason", DataFormat = DataFormat.TwosComplement)]
        public int deadReason
        {
            get { return _deadReason; }
            set { _deadReason = value; }
        }
        /// <summary>
        /// baseRankScore and betRankScore default to 0 and are only written when nonzero.
        /// </summary>
        private int _baseRankScore = 0;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"baseRankScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int baseRankScore
        {
            get { return _baseRankScore; }
            set { _baseRankScore = value; }
        }
        private int _betRankScore = 0;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"betRankScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int betRankScore
        {
            get { return _betRankScore; }
            set { _betRankScore = value; }
        }

        /// <summary>
        /// Getter-only list of IntIntME entries at tag 9; decoding appends each entry in wire
        /// order.
        /// </summary>
        private readonly List<IntIntME> _varData = new List<IntIntME>();
        [ProtoMember(9, Name = @"varData", DataFormat = DataFormat.Default)]
        public List<IntIntME> varData
        {
            get { return _varData; }
        }

        /// <summary>
        /// gameTime is optional: 0 is left off the wire.
        /// </summary>
        private int _gameTime = 0;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"gameTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gameTime
        {
            get { return _gameTime; }
            set { _gameTime = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
