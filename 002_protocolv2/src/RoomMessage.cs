/*
 * Declares protobuf-net message contracts for room traffic. Some are requests, some answers or
 * notifications, and some are nested snapshots. Each class only holds data: its attributed
 * properties fix the wire field numbers and encodings, and its IExtensible hook keeps any field it
 * does not declare, so that field survives a decode and re-encode. The snapshots nest:
 * GetRoomInfoAnswer carries a RoomInfo, which may carry a RoomGameInfo, which may carry
 * UserGameData and ProcessData, and ProcessData may carry SkillTriggerData. Collections are
 * get-only and built with their owner, so senders fill them with Add, and decoding appends into
 * them.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
namespace protocol.v2
{
	/// <summary>
	/// Declares no fields, so it serializes as an empty message and only its type tells the
	/// receiver anything. Serializable is a runtime attribute that sits alongside the protobuf
	/// contract and does not change the protobuf encoding.
	/// </summary>
	[Serializable, ProtoContract(Name=@"ExitRoomRequest")]
	public class ExitRoomRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Holds fields whose numbers this class does not declare. protobuf-net stores them here
		/// while decoding and writes them back when encoding, so unknown data passes through
		/// unchanged.
		/// </summary>
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Explicit IExtensible implementation. Extensible.GetExtensionObject works through the ref
		/// field and creates the store only when createIfMissing is true; otherwise it returns
		/// whatever is already there, which may be null. Every class below repeats this pair.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// The answer carries a single required status integer; what each value means is not defined
	/// here.
	/// </summary>
	[Serializable, ProtoContract(Name=@"ExitRoomAnswer")]
	public class ExitRoomAnswer : global::ProtoBuf.IExtensible
	{
		private int _state;
		/// <summary>
		/// Required with TwosComplement, so state is always written as a plain varint under key
		/// 0x08 (field 1, wire type 0), even when it is 0. A state of 300 encodes as 08 AC 02,
		/// while any negative value takes ten bytes because the sign is extended to 64 bits.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	
	[Serializable, ProtoContract(Name=@"ExitRoomNotify")]
	public class ExitRoomNotify : global::ProtoBuf.IExtensible
	{
		private int _roleId;
		/// <summary>
		/// Same layout as ExitRoomAnswer: one required varint under key 0x08, so roleId 7 encodes
		/// as the two bytes 08 07.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	
	[Serializable, ProtoContract(Name=@"ChangeReadyRequest")]
	public class ChangeReadyRequest : global::ProtoBuf.IExtensible
	{
		private int _readyState;
		/// <summary>
		/// ProtoMemberAttribute is the long spelling of ProtoMember; the two forms produce
		/// identical wire output.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"readyState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int readyState
		{
			get { return _readyState; }
			set { _readyState = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"ChangeReadyNotify")]
	public class ChangeReadyNotify : global::ProtoBuf.IExtensible
	{
		private int _roleId;
		private int _readyState;
		/// <summary>
		/// Both members are required varints. A notify for role 7 with readyState 1 encodes as 08
		/// 07 10 01, four bytes in field-number order.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"readyState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int readyState
		{
			get { return _readyState; }
			set { _readyState = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	
	/// <summary>
	/// An empty request; the message type alone is the signal.
	/// </summary>
	[Serializable, ProtoContract(Name=@"SitRequest")]
	public class SitRequest : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Bundles two pair lists, the acting uid and an optional player record into one seat-change
	/// broadcast.
	/// </summary>
	[Serializable, ProtoContract(Name=@"SitNotify")]
	public class SitNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Readonly and get-only, so protobuf-net cannot replace the list and instead appends each
		/// decoded IntIntME to this instance. Merging a second payload into the same object adds to
		/// the entries already present.
		/// </summary>
		private readonly global::System.Collections.Generic.List<IntIntME> _sitReayMap = new global::System.Collections.Generic.List<IntIntME>();
		/// <summary>
		/// Neither required nor packed, so each element is written as its own length-delimited
		/// submessage under key 0x0A. An empty list writes nothing, which means a receiver cannot
		/// tell an empty list from an absent one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, Name=@"sitReayMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<IntIntME> sitReayMap
		{
			get { return _sitReayMap; }
		}
		
		private readonly global::System.Collections.Generic.List<IntIntME> _sitNumMap = new global::System.Collections.Generic.List<IntIntME>();
		/// <summary>
		/// Same shape as field 1 but under key 0x12; the two lists are independent and may differ
		/// in length.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, Name=@"sitNumMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<IntIntME> sitNumMap
		{
			get { return _sitNumMap; }
		}
	
		private int _operUid;
		/// <summary>
		/// Required field 3, key 0x18, always written even when the uid is 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"operUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int operUid
		{
			get { return _operUid; }
			set { _operUid = value; }
		}
		private RemotePlayerInfo _sitInfo;
		/// <summary>
		/// Optional with DefaultValue(null): when sitInfo is null, field 4 is skipped entirely.
		/// When it is set, the RemotePlayerInfo is nested as a length-delimited submessage under
		/// key 0x22.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"sitInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValueAttribute(null)]
		public RemotePlayerInfo sitInfo
		{
			get { return _sitInfo; }
			set { _sitInfo = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	
	/// <summary>
	/// An empty request, like SitRequest.
	/// </summary>
	[Serializable, ProtoContract(Name=@"LeaveSitRequest")]
	public class LeaveSitRequest : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Uses the same numbers and encodings as SitNotify for fields 1 to 3 but has no field 4. A
	/// SitNotify payload decoded as LeaveSitNotify therefore keeps its sitInfo bytes only in the
	/// extension store.
	/// </summary>
	[Serializable, ProtoContract(Name=@"LeaveSitNotify")]
	public class LeaveSitNotify : global::ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<IntIntME> _sitReayMap = new global::System.Collections.Generic.List<IntIntME>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"sitReayMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<IntIntME> sitReayMap
		{
			get { return _sitReayMap; }
		}
		
		private readonly global::System.Collections.Generic.List<IntIntME> _sitNumMap = new global::System.Collections.Generic.List<IntIntME>();
		[global::ProtoBuf.ProtoMemberAttribute(2, Name=@"sitNumMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<IntIntME> sitNumMap
		{
			get { return _sitNumMap; }
		}
	
		private int _operUid;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"operUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int operUid
		{
			get { return _operUid; }
			set { _operUid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	
	/// <summary>
	/// An empty request whose type alone is the message.
	/// </summary>
	[Serializable, ProtoContract(Name=@"ShiftsMICRequest")]
	public class ShiftsMICRequest : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"ShiftsMICAnswer")]
	public class ShiftsMICAnswer : global::ProtoBuf.IExtensible
	{
		private int _state;
		/// <summary>
		/// One required status varint under key 0x08, encoded exactly as ExitRoomAnswer.state.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	
	/// <summary>
	/// An empty request; the matching answer carries a list.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GetShiftsMICRequest")]
	public class GetShiftsMICRequest : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"GetShiftsMICAnswer")]
	public class GetShiftsMICAnswer : global::ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<int> _mics = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Repeated ints without IsPacked, so every entry carries its own key: mics of 3 and 5
		/// encode as 08 03 08 05. Order is kept, and an empty list writes no bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"mics", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> mics
		{
			get { return _mics; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	
	/// <summary>
	/// An empty request paired with GetSpectatorAnswer.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GetSpectatorRequest")]
	public class GetSpectatorRequest : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"GetSpectatorAnswer")]
	public class GetSpectatorAnswer : global::ProtoBuf.IExtensible
	{
		private readonly global::System.Collections.Generic.List<int> _spectators = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Encoded the same way as mics: one unpacked varint entry per spectator under key 0x08, in
		/// list order.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"spectators", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> spectators
		{
			get { return _spectators; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

			
	[Serializable, ProtoContract(Name=@"BeginGameNotify")]
	public class BeginGameNotify : global::ProtoBuf.IExtensible
	{
		private string _gid;
		/// <summary>
		/// A required string written as length-delimited UTF-8 under key 0x0A, so a three-character
		/// ASCII gid costs 0A 03 followed by three bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string gid
		{
			get { return _gid; }
			set { _gid = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Field numbering starts at 2 and nothing claims field 1, so a field 1 in an incoming payload
	/// ends up in the extension store.
	/// </summary>
	[Serializable, ProtoContract(Name=@"JobDataNotify")]
	public class JobDataNotify : global::ProtoBuf.IExtensible
	{
		private int _job;
		/// <summary>
		/// The initial value equals the DefaultValue declared on objs, so an untouched objs is
		/// skipped on write, and a reader that never sees field 3 holds the same value.
		/// </summary>
		private string _objs = "";
		/// <summary>
		/// Required field 2, key 0x10; job 5 encodes as 10 05.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int job
		{
			get { return _job; }
			set { _job = value; }
		}
		/// <summary>
		/// Optional string under key 0x1A; it is sent only when it differs from its declared
		/// default.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"objs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string objs
		{
			get { return _objs; }
			set { _objs = value; }
		}
		private bool _showEffect;

		/// <summary>
		/// A bool is encoded as a varint 0 or 1 under key 0x20. With DefaultValue(false), false is
		/// omitted, so only true costs bytes (20 01).
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"showEffect", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(false)]
		public bool showEffect
		{
			get { return _showEffect; }
			set { _showEffect = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"SkillTriggerData")]
	public class SkillTriggerData : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Unpacked repeated ints under key 0x08. Listing users 4 and 9 writes 08 04 08 09; an
		/// empty list writes nothing.
		/// </summary>
		private readonly global::System.Collections.Generic.List<int> _deadUser = new global::System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"deadUser", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> deadUser
		{
			get { return _deadUser; }
		}
	
		private int _hasSkill;
		/// <summary>
		/// Required int under key 0x10, always present even when 0, so a minimal SkillTriggerData
		/// is the two bytes 10 00.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"hasSkill", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int hasSkill
		{
			get { return _hasSkill; }
			set { _hasSkill = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Snapshot of an in-progress game that RoomInfo nests as an optional field 5.
	/// </summary>
	[Serializable, ProtoContract(Name=@"RoomGameInfo")]
	public class RoomGameInfo : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Decoded entries append here in wire order; key 0x0A for each IntIntME element.
		/// </summary>
		private readonly global::System.Collections.Generic.List<IntIntME> _sitState = new global::System.Collections.Generic.List<IntIntME>();
		[global::ProtoBuf.ProtoMemberAttribute(1, Name=@"sitState", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<IntIntME> sitState
		{
			get { return _sitState; }
		}
		
		private int _idiotUid;
		/// <summary>
		/// Optional with DefaultValue 0, so a 0 is not written and a missing field also reads as 0.
		/// A nonzero uid such as 42 is written as 10 2A.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"idiotUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int idiotUid
		{
			get { return _idiotUid; }
			set { _idiotUid = value; }
		}
		private int _standUid;
		/// <summary>
		/// Same rule as idiotUid, but under key 0x18: 0 is omitted, and 42 becomes 18 2A.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"standUid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int standUid
		{
			get { return _standUid; }
			set { _standUid = value; }
		}
		private UserGameData _userData;
		/// <summary>
		/// Nested submessage under key 0x22, written only when not null.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"userData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public UserGameData userData
		{
			get { return _userData; }
			set { _userData = value; }
		}
		private ProcessData _processData;
		/// <summary>
		/// Nested under key 0x2A, written only when not null. ExecGameNotify carries the same
		/// ProcessData type on its own.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"processData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public ProcessData processData
		{
			get { return _processData; }
			set { _processData = value; }
		}
		
		/// <summary>
		/// A list of intBoolME under key 0x32, one length-delimited element per entry.
		/// </summary>
		private readonly global::System.Collections.Generic.List<intBoolME> _onlineInfo = new global::System.Collections.Generic.List<intBoolME>();
		[global::ProtoBuf.ProtoMemberAttribute(6, Name=@"onlineInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<intBoolME> onlineInfo
		{
			get { return _onlineInfo; }
		}
		
		private string _gid;
		/// <summary>
		/// Required string, field 7, key 0x3A. protobuf-net writes members in field-number order,
		/// so it follows the optional fields on the wire even though it is required.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = true, Name=@"gid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string gid
		{
			get { return _gid; }
			set { _gid = value; }
		}

		private readonly global::System.Collections.Generic.List<IntIntME> _recordIdentity = new global::System.Collections.Generic.List<IntIntME>();
		/// <summary>
		/// A third IntIntME list, key 0x42, independent of sitState.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(8, Name=@"recordIdentity", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<IntIntME> recordIdentity
		{
			get { return _recordIdentity; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	
	/// <summary>
	/// Holds job and objs like JobDataNotify but numbers them 1 and 2 instead of 2 and 3. The two
	/// types share property names but not wire layout.
	/// </summary>
	[Serializable, ProtoContract(Name=@"UserGameData")]
	public class UserGameData : global::ProtoBuf.IExtensible
	{
		private int _job;
		private string _objs = "";
		/// <summary>
		/// Required key 0x08, so job 5 encodes as 08 05, while JobDataNotify writes the same value
		/// as 10 05.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int job
		{
			get { return _job; }
			set { _job = value; }
		}
		/// <summary>
		/// Optional key 0x12; the initializer equals the default, so it is skipped while unchanged.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"objs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string objs
		{
			get { return _objs; }
			set { _objs = value; }
		}
		private string _skillObjs = "";
		/// <summary>
		/// Same pattern as objs, under key 0x1A.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"skillObjs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string skillObjs
		{
			get { return _skillObjs; }
			set { _skillObjs = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	
	/// <summary>
	/// A full room snapshot whose required field 1 is a BaseRoomInfo; the remaining fields are
	/// lists or optional values.
	/// </summary>
	[Serializable, ProtoContract(Name=@"RoomInfo")]
	public class RoomInfo : global::ProtoBuf.IExtensible
	{
		private BaseRoomInfo _baseInfo;
		/// <summary>
		/// Required submessage, length-delimited under key 0x0A.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"baseInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public BaseRoomInfo baseInfo
		{
			get { return _baseInfo; }
			set { _baseInfo = value; }
		}
		private readonly global::System.Collections.Generic.List<IntIntME> _sitReayMap = new global::System.Collections.Generic.List<IntIntME>();
		/// <summary>
		/// Same IntIntME list layout and number as SitNotify field 1, but here it is field 2 (key
		/// 0x12), so the two messages are not interchangeable.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, Name=@"sitReayMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<IntIntME> sitReayMap
		{
			get { return _sitReayMap; }
		}
		
		private readonly global::System.Collections.Generic.List<IntIntME> _sitNumMap = new global::System.Collections.Generic.List<IntIntME>();
		/// <summary>
		/// Field 3, key 0x1A; independent of the list above.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, Name=@"sitNumMap", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<IntIntME> sitNumMap
		{
			get { return _sitNumMap; }
		}
		
		private readonly global::System.Collections.Generic.List<RemotePlayerInfo> _roles = new global::System.Collections.Generic.List<RemotePlayerInfo>();
		/// <summary>
		/// Each RemotePlayerInfo is a separate length-delimited element under key 0x22; decoding
		/// appends in wire order.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, Name=@"roles", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<RemotePlayerInfo> roles
		{
			get { return _roles; }
		}
	
		private RoomGameInfo _gameInfo = null;
		/// <summary>
		/// The null initializer matches DefaultValue(null). Field 5 is written only when a
		/// RoomGameInfo is attached, so a decoded RoomInfo without it keeps gameInfo null.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"gameInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public RoomGameInfo gameInfo
		{
			get { return _gameInfo; }
			set { _gameInfo = value; }
		}
		private long _finishPoint = default(long);
		/// <summary>
		/// A 64-bit varint under key 0x30, omitted when 0. A value of 1,000,000 encodes as 30 C0 84
		/// 3D: 64 with the continuation bit, then 4 with the continuation bit, then 61.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"finishPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long finishPoint
		{
			get { return _finishPoint; }
			set { _finishPoint = value; }
		}

		private int _endGameTimes = default(int);
		/// <summary>
		/// Optional varint under key 0x38, skipped when 0, so zero and absent decode alike.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"endGameTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int endGameTimes
		{
			get { return _endGameTimes; }
			set { _endGameTimes = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	
	/// <summary>
	/// An empty request; the answer below carries the whole room.
	/// </summary>
	[Serializable, ProtoContract(Name=@"GetRoomInfoRequest")]
	public class GetRoomInfoRequest : global::ProtoBuf.IExtensible
	{
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"GetRoomInfoAnswer")]
	public class GetRoomInfoAnswer : global::ProtoBuf.IExtensible
	{
		private RoomInfo _room;
		/// <summary>
		/// Required submessage under key 0x0A holding the RoomInfo tree.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"room", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public RoomInfo room
		{
			get { return _room; }
			set { _room = value; }
		}
		private PlayerSpeakNotify _nowSpeak = null;
		/// <summary>
		/// Optional nested PlayerSpeakNotify under key 0x12, sent only when not null.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"nowSpeak", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public PlayerSpeakNotify nowSpeak
		{
			get { return _nowSpeak; }
			set { _nowSpeak = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	
	/// <summary>
	/// Four required ints come first, so the smallest encoding is 08 00 10 00 18 00 20 00, eight
	/// bytes; the other seven members are optional or repeated.
	/// </summary>
	[Serializable, ProtoContract(Name=@"ProcessData")]
	public class ProcessData : global::ProtoBuf.IExtensible
	{
		private int _operProcess;
		/// <summary>
		/// Required key 0x08, always written.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"operProcess", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int operProcess
		{
			get { return _operProcess; }
			set { _operProcess = value; }
		}
		private int _countdown;
		/// <summary>
		/// Required key 0x10, always written even at 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"countdown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int countdown
		{
			get { return _countdown; }
			set { _countdown = value; }
		}
		private int _day;
		/// <summary>
		/// Required key 0x18.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = true, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int day
		{
			get { return _day; }
			set { _day = value; }
		}
		private int _dayornight;
		/// <summary>
		/// Required key 0x20.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = true, Name=@"dayornight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int dayornight
		{
			get { return _dayornight; }
			set { _dayornight = value; }
		}
		private int _drug;
		/// <summary>
		/// Optional varint under key 0x28, omitted when 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"drug", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int drug
		{
			get { return _drug; }
			set { _drug = value; }
		}
		private SkillTriggerData _data = null;
		/// <summary>
		/// Nested SkillTriggerData under key 0x32, written only when set.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public SkillTriggerData data
		{
			get { return _data; }
			set { _data = value; }
		}
		private long _timePoint = default(long);
		/// <summary>
		/// 64-bit varint under key 0x38, omitted when 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"timePoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long timePoint
		{
			get { return _timePoint; }
			set { _timePoint = value; }
		}
		private readonly global::System.Collections.Generic.List<string> _objsStr = new global::System.Collections.Generic.List<string>();
		/// <summary>
		/// Repeated strings under key 0x42, each a separate length-delimited entry, kept in list
		/// order.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(8, Name=@"objsStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<string> objsStr
		{
			get { return _objsStr; }
		}
		
		private readonly global::System.Collections.Generic.List<int> _objsInt = new global::System.Collections.Generic.List<int>();
		/// <summary>
		/// Unpacked repeated ints under key 0x48 (field 9 shifted left by 3, wire type 0); the
		/// values 1 and 2 become 48 01 48 02.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(9, Name=@"objsInt", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public global::System.Collections.Generic.List<int> objsInt
		{
			get { return _objsInt; }
		}
		private long _daybreak = default(long);
		/// <summary>
		/// Field 10 gives key 0x50; a long varint omitted when 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"daybreak", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long daybreak
		{
			get { return _daybreak; }
			set { _daybreak = value; }
		}
		private int _nightCountdown = default(int);
		/// <summary>
		/// Field 11 gives key 0x58; omitted when 0.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"nightCountdown", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int nightCountdown
		{
			get { return _nightCountdown; }
			set { _nightCountdown = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	
	[Serializable, ProtoContract(Name=@"ExecGameNotify")]
	public class ExecGameNotify : global::ProtoBuf.IExtensible
	{
		private ProcessData _data;
		/// <summary>
		/// Required submessage under key 0x0A, so the whole notify is 0A, a length byte, then the
		/// ProcessData bytes; the minimal form is 0A 08 plus eight bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public ProcessData data
		{
			get { return _data; }
			set { _data = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	
	/// <summary>
	/// Declares only field 4, so fields 1 to 3 from any sender are kept in the extension store
	/// instead of being dropped.
	/// </summary>
	[Serializable, ProtoContract(Name=@"StandNotify")]
	public class StandNotify : global::ProtoBuf.IExtensible
	{
		
		private readonly global::System.Collections.Generic.List<IntIntME> _standList = new global::System.Collections.Generic.List<IntIntME>();
		/// <summary>
		/// An IntIntME list under key 0x22, one length-delimited element per entry; an empty list
		/// makes the whole message zero bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMemberAttribute(4, Name=@"standList", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<IntIntME> standList
		{
			get { return _standList; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

		
}
