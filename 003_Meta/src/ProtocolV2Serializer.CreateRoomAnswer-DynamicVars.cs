/*
 * Encodes and decodes protocol.v2 messages to and from the protobuf wire format for a protobuf-net
 * TypeModel, mostly as one static Write/Read pair per message type, with a lone Read for
 * CreateRoleRequest. Each Write rejects subclasses of its message type, emits known fields in
 * ascending field-number order with their wire types, and finishes by appending any unknown fields
 * kept on the instance. Each Read loops over field headers until the reader reports the end of the
 * current message. It creates the instance on the first field it sees and registers it with
 * NoteObject, and routes unrecognised field numbers into extension data. Nested messages such as
 * IntIntME, StrBoolME, StrIntME and StrStrME are framed as length-delimited sub-items, so
 * StartSubItem and EndSubItem must be paired around each nested Write or Read.
 */
using System;
using System.Collections.Generic;

using ProtoBuf;
using ProtoBuf.Meta;

using protocol.v2;

public sealed partial class ProtocolV2Serializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Fills the instance passed in, or a new CreateRoleRequest when it is null, from the reader's
	/// current message. The known field numbers jump from 4 to 11, so tags 5 through 10 fall
	/// through to the extension-data branch rather than being rejected.
	/// </summary>
	private static protocol.v2.CreateRoleRequest Read(protocol.v2.CreateRoleRequest instance, ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns the next field number, or zero at the end of the message or
		// current sub-item, which ends the loop; a field number may appear more than once and the
		// later value then overwrites the earlier one.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num == 1)
			{
				// Creating the object and noting it with the reader before its first value is read
				// lets the reader's object tracking see this instance; the same lazy
				// create-and-note step repeats in every branch below.
				if (instance == null)
				{
					CreateRoleRequest createRoleRequest = new CreateRoleRequest();
					ProtoReader.NoteObject(createRoleRequest, source);
					instance = createRoleRequest;
				}
				string text = source.ReadString();
				// A null string leaves the field's existing value untouched rather than clearing
				// it, which matters when an existing instance is being merged into.
				if (text != null)
				{
					instance.name = text;
				}
			}
			else if (num == 2)
			{
				if (instance == null)
				{
					CreateRoleRequest createRoleRequest2 = new CreateRoleRequest();
					ProtoReader.NoteObject(createRoleRequest2, source);
					instance = createRoleRequest2;
				}
				int num3 = source.ReadInt32();
				instance.sex = num3;
			}
			else if (num == 3)
			{
				if (instance == null)
				{
					CreateRoleRequest createRoleRequest3 = new CreateRoleRequest();
					ProtoReader.NoteObject(createRoleRequest3, source);
					instance = createRoleRequest3;
				}
				string text2 = source.ReadString();
				if (text2 != null)
				{
					instance.portrait = text2;
				}
			}
			else if (num == 4)
			{
				if (instance == null)
				{
					CreateRoleRequest createRoleRequest4 = new CreateRoleRequest();
					ProtoReader.NoteObject(createRoleRequest4, source);
					instance = createRoleRequest4;
				}
				string text3 = source.ReadString();
				if (text3 != null)
				{
					instance.registerPlatform = text3;
				}
			}
			else if (num == 11)
			{
				if (instance == null)
				{
					CreateRoleRequest createRoleRequest5 = new CreateRoleRequest();
					ProtoReader.NoteObject(createRoleRequest5, source);
					instance = createRoleRequest5;
				}
				List<string> list = instance.test;
				if (list == null)
				{
					list = new List<string>();
				}
				// Field 11 is a repeated string sent unpacked, one header per element.
				// TryReadFieldHeader consumes the next header only when it carries the same
				// number, so a run such as 11, 11, 11 is read in one pass and any other tag is
				// left for the outer loop.
				num2 = source.FieldNumber;
				do
				{
					list.Add(source.ReadString());
				}
				while (source.TryReadFieldHeader(num2));
			}
			else
			{
				if (instance == null)
				{
					CreateRoleRequest createRoleRequest6 = new CreateRoleRequest();
					ProtoReader.NoteObject(createRoleRequest6, source);
					instance = createRoleRequest6;
				}
				// Unknown fields are copied into the instance's extension store so a later Write
				// of the same object can emit them again.
				source.AppendExtensionData(instance);
			}
		}
		// Input with no fields at all still yields a fresh, noted instance instead of null.
		if (instance == null)
		{
			CreateRoleRequest createRoleRequest7 = new CreateRoleRequest();
			ProtoReader.NoteObject(createRoleRequest7, source);
			instance = createRoleRequest7;
		}
		return instance;
	}

	/// <summary>
	/// Only the exact CreateRoomAnswer type is accepted; a subclass throws through
	/// ThrowUnexpectedSubtype before anything is written. The state value is sent even when zero:
	/// state 0 becomes header byte 0x10, that is (2 &lt;&lt; 3) | 0 for field 2 as a varint,
	/// followed by 0x00.
	/// </summary>
	private static void Write(protocol.v2.CreateRoomAnswer instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(CreateRoomAnswer))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(CreateRoomAnswer), instance.GetType());
		}
		int state = instance.state;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(state, dest);
		// Unknown fields gathered by Read are written after the known ones, in the order they were
		// stored.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads field 2 into state; every other number goes to extension data, and when field 2 is
	/// absent state keeps whatever value the new or supplied instance already held.
	/// </summary>
	private static protocol.v2.CreateRoomAnswer Read(protocol.v2.CreateRoomAnswer instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 2)
			{
				if (instance == null)
				{
					CreateRoomAnswer createRoomAnswer = new CreateRoomAnswer();
					ProtoReader.NoteObject(createRoomAnswer, source);
					instance = createRoomAnswer;
				}
				int num2 = source.ReadInt32();
				instance.state = num2;
			}
			else
			{
				if (instance == null)
				{
					CreateRoomAnswer createRoomAnswer2 = new CreateRoomAnswer();
					ProtoReader.NoteObject(createRoomAnswer2, source);
					instance = createRoomAnswer2;
				}
				source.AppendExtensionData(instance);
			}
		}
		if (instance == null)
		{
			CreateRoomAnswer createRoomAnswer3 = new CreateRoomAnswer();
			ProtoReader.NoteObject(createRoomAnswer3, source);
			instance = createRoomAnswer3;
		}
		return instance;
	}

	/// <summary>
	/// Writes fields 1 to 7 in order. name is skipped when null and wanJob when zero, while isShow,
	/// roomType, speakTime and moldType are written even at their default values, so a reader
	/// receives them explicitly.
	/// </summary>
	private static void Write(protocol.v2.CreateRoomRequest instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(CreateRoomRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(CreateRoomRequest), instance.GetType());
		}
		string name = instance.name;
		if (name != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(name, dest);
		}
		bool isShow = instance.isShow;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(isShow, dest);
		int roomType = instance.roomType;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(roomType, dest);
		int speakTime = instance.speakTime;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(speakTime, dest);
		// jobs goes out unpacked, with a separate field-5 varint header per element: the list [3,
		// 7] encodes as 0x28 0x03 0x28 0x07, where 0x28 is (5 << 3) | 0. A null or empty list
		// writes nothing for field 5.
		List<int> jobs = instance.jobs;
		if (jobs != null)
		{
			List<int>.Enumerator enumerator = jobs.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					int current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
					ProtoWriter.WriteInt32(current, dest);
				}
			}
			finally
			{
				((IDisposable)enumerator).Dispose();
			}
		}
		int wanJob = instance.wanJob;
		// A zero wanJob is omitted, so on read an absent field 6 and a sent zero cannot be told
		// apart.
		if (wanJob != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(wanJob, dest);
		}
		int moldType = instance.moldType;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
		ProtoWriter.WriteInt32(moldType, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Read counterpart of the Write above; field numbers 1 to 7 map to the same members, and the
	/// scratch locals declared at the top of the loop are reused across branches.
	/// </summary>
	private static protocol.v2.CreateRoomRequest Read(protocol.v2.CreateRoomRequest instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			string text;
			bool value;
			int value2;
			if (num == 1)
			{
				if (instance == null)
				{
					CreateRoomRequest createRoomRequest = new CreateRoomRequest();
					ProtoReader.NoteObject(createRoomRequest, source);
					instance = createRoomRequest;
				}
				text = source.ReadString();
				if (text != null)
				{
					instance.name = text;
				}
			}
			else if (num == 2)
			{
				if (instance == null)
				{
					CreateRoomRequest createRoomRequest2 = new CreateRoomRequest();
					ProtoReader.NoteObject(createRoomRequest2, source);
					instance = createRoomRequest2;
				}
				value = source.ReadBoolean();
				instance.isShow = value;
			}
			else if (num == 3)
			{
				if (instance == null)
				{
					CreateRoomRequest createRoomRequest3 = new CreateRoomRequest();
					ProtoReader.NoteObject(createRoomRequest3, source);
					instance = createRoomRequest3;
				}
				value2 = source.ReadInt32();
				instance.roomType = value2;
			}
			else if (num == 4)
			{
				if (instance == null)
				{
					CreateRoomRequest createRoomRequest4 = new CreateRoomRequest();
					ProtoReader.NoteObject(createRoomRequest4, source);
					instance = createRoomRequest4;
				}
				value2 = source.ReadInt32();
				instance.speakTime = value2;
			}
			else if (num == 5)
			{
				if (instance == null)
				{
					CreateRoomRequest createRoomRequest5 = new CreateRoomRequest();
					ProtoReader.NoteObject(createRoomRequest5, source);
					instance = createRoomRequest5;
				}
				List<int> list = instance.jobs;
				if (list == null)
				{
					list = new List<int>();
				}
				// Accepts both encodings of field 5. A varint wire type means unpacked entries,
				// read as a run in the same way as the string lists; a length-delimited (String)
				// wire type means a packed block of varints.
				if (source.WireType != WireType.String)
				{
					int num2 = source.FieldNumber;
					do
					{
						list.Add(source.ReadInt32());
					}
					while (source.TryReadFieldHeader(num2));
				}
				else
				{
					// StartSubItem bounds the packed block and HasSubValue keeps returning true
					// until its length is used up; for example tag 0x2A, length 0x02, bytes 0x03
					// 0x07 yields the values 3 and 7.
					SubItemToken token = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source))
					{
						list.Add(source.ReadInt32());
					}
					// EndSubItem must receive the token from the matching StartSubItem so the
					// reader resumes right after the packed block.
					ProtoReader.EndSubItem(token, source);
				}
			}
			else if (num == 6)
			{
				if (instance == null)
				{
					CreateRoomRequest createRoomRequest6 = new CreateRoomRequest();
					ProtoReader.NoteObject(createRoomRequest6, source);
					instance = createRoomRequest6;
				}
				value2 = source.ReadInt32();
				instance.wanJob = value2;
			}
			else if (num == 7)
			{
				if (instance == null)
				{
					CreateRoomRequest createRoomRequest7 = new CreateRoomRequest();
					ProtoReader.NoteObject(createRoomRequest7, source);
					instance = createRoomRequest7;
				}
				value2 = source.ReadInt32();
				instance.moldType = value2;
			}
			else
			{
				if (instance == null)
				{
					CreateRoomRequest createRoomRequest8 = new CreateRoomRequest();
					ProtoReader.NoteObject(createRoomRequest8, source);
					instance = createRoomRequest8;
				}
				source.AppendExtensionData(instance);
			}
		}
		if (instance == null)
		{
			CreateRoomRequest createRoomRequest9 = new CreateRoomRequest();
			ProtoReader.NoteObject(createRoomRequest9, source);
			instance = createRoomRequest9;
		}
		return instance;
	}

	/// <summary>
	/// Carries one int, uid, as field 1, written even when it is zero; the layout matches
	/// DeleteFriendRequst, so equal uids give identical bytes.
	/// </summary>
	private static void Write(protocol.v2.DeleteFreindInfoNotify instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(DeleteFreindInfoNotify))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(DeleteFreindInfoNotify), instance.GetType());
		}
		int uid = instance.uid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(uid, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads field 1 into uid; other tags are kept as extension data.
	/// </summary>
	private static protocol.v2.DeleteFreindInfoNotify Read(protocol.v2.DeleteFreindInfoNotify instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (instance == null)
				{
					DeleteFreindInfoNotify deleteFreindInfoNotify = new DeleteFreindInfoNotify();
					ProtoReader.NoteObject(deleteFreindInfoNotify, source);
					instance = deleteFreindInfoNotify;
				}
				int num2 = source.ReadInt32();
				instance.uid = num2;
			}
			else
			{
				if (instance == null)
				{
					DeleteFreindInfoNotify deleteFreindInfoNotify2 = new DeleteFreindInfoNotify();
					ProtoReader.NoteObject(deleteFreindInfoNotify2, source);
					instance = deleteFreindInfoNotify2;
				}
				source.AppendExtensionData(instance);
			}
		}
		if (instance == null)
		{
			DeleteFreindInfoNotify deleteFreindInfoNotify3 = new DeleteFreindInfoNotify();
			ProtoReader.NoteObject(deleteFreindInfoNotify3, source);
			instance = deleteFreindInfoNotify3;
		}
		return instance;
	}

	/// <summary>
	/// success is sent as a field-1 boolean varint even when false, so the bytes 0x08 0x00 appear
	/// for a false answer.
	/// </summary>
	private static void Write(protocol.v2.DeleteFriendAnswer instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(DeleteFriendAnswer))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(DeleteFriendAnswer), instance.GetType());
		}
		bool success = instance.success;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(success, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static protocol.v2.DeleteFriendAnswer Read(protocol.v2.DeleteFriendAnswer instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (instance == null)
				{
					DeleteFriendAnswer deleteFriendAnswer = new DeleteFriendAnswer();
					ProtoReader.NoteObject(deleteFriendAnswer, source);
					instance = deleteFriendAnswer;
				}
				bool flag = source.ReadBoolean();
				instance.success = flag;
			}
			else
			{
				if (instance == null)
				{
					DeleteFriendAnswer deleteFriendAnswer2 = new DeleteFriendAnswer();
					ProtoReader.NoteObject(deleteFriendAnswer2, source);
					instance = deleteFriendAnswer2;
				}
				source.AppendExtensionData(instance);
			}
		}
		if (instance == null)
		{
			DeleteFriendAnswer deleteFriendAnswer3 = new DeleteFriendAnswer();
			ProtoReader.NoteObject(deleteFriendAnswer3, source);
			instance = deleteFriendAnswer3;
		}
		return instance;
	}

	/// <summary>
	/// Same single-field layout as DeleteFreindInfoNotify: uid as field 1 varint, written
	/// unconditionally.
	/// </summary>
	private static void Write(protocol.v2.DeleteFriendRequst instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(DeleteFriendRequst))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(DeleteFriendRequst), instance.GetType());
		}
		int uid = instance.uid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(uid, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static protocol.v2.DeleteFriendRequst Read(protocol.v2.DeleteFriendRequst instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (instance == null)
				{
					DeleteFriendRequst deleteFriendRequst = new DeleteFriendRequst();
					ProtoReader.NoteObject(deleteFriendRequst, source);
					instance = deleteFriendRequst;
				}
				int num2 = source.ReadInt32();
				instance.uid = num2;
			}
			else
			{
				if (instance == null)
				{
					DeleteFriendRequst deleteFriendRequst2 = new DeleteFriendRequst();
					ProtoReader.NoteObject(deleteFriendRequst2, source);
					instance = deleteFriendRequst2;
				}
				source.AppendExtensionData(instance);
			}
		}
		if (instance == null)
		{
			DeleteFriendRequst instance2 = new DeleteFriendRequst();
			ProtoReader.NoteObject(instance2, source);
			instance = instance2;
		}
		return instance;
	}

	/// <summary>
	/// Each mailId element is written as its own field-1 length-delimited string; a null list
	/// writes only the extension data.
	/// </summary>
	private static void Write(protocol.v2.DeleteMailAnswer instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(DeleteMailAnswer))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(DeleteMailAnswer), instance.GetType());
		}
		List<string> mailId = instance.mailId;
		if (mailId != null)
		{
			List<string>.Enumerator enumerator = mailId.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					ProtoWriter.WriteString(enumerator.Current, dest);
				}
			}
			finally
			{
				((IDisposable)enumerator).Dispose();
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Elements are appended in the order they arrive, and duplicate ids are kept as separate
	/// entries.
	/// </summary>
	private static protocol.v2.DeleteMailAnswer Read(protocol.v2.DeleteMailAnswer instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (instance == null)
				{
					DeleteMailAnswer deleteMailAnswer = new DeleteMailAnswer();
					ProtoReader.NoteObject(deleteMailAnswer, source);
					instance = deleteMailAnswer;
				}
				List<string> list = instance.mailId;
				if (list == null)
				{
					list = new List<string>();
				}
				int num2 = source.FieldNumber;
				do
				{
					list.Add(source.ReadString());
				}
				while (source.TryReadFieldHeader(num2));
			}
			else
			{
				if (instance == null)
				{
					DeleteMailAnswer deleteMailAnswer2 = new DeleteMailAnswer();
					ProtoReader.NoteObject(deleteMailAnswer2, source);
					instance = deleteMailAnswer2;
				}
				source.AppendExtensionData(instance);
			}
		}
		if (instance == null)
		{
			DeleteMailAnswer deleteMailAnswer3 = new DeleteMailAnswer();
			ProtoReader.NoteObject(deleteMailAnswer3, source);
			instance = deleteMailAnswer3;
		}
		return instance;
	}

	/// <summary>
	/// Uses the same repeated field-1 string layout as DeleteMailAnswer, so the two messages encode
	/// identically for the same list of ids.
	/// </summary>
	private static void Write(protocol.v2.DeleteMailRequest instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(DeleteMailRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(DeleteMailRequest), instance.GetType());
		}
		List<string> mailId = instance.mailId;
		if (mailId != null)
		{
			List<string>.Enumerator enumerator = mailId.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					ProtoWriter.WriteString(enumerator.Current, dest);
				}
			}
			finally
			{
				((IDisposable)enumerator).Dispose();
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Same run-based reading of field 1 as DeleteMailAnswer's Read, including handling of
	/// duplicates and arrival order.
	/// </summary>
	private static protocol.v2.DeleteMailRequest Read(protocol.v2.DeleteMailRequest instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (instance == null)
				{
					DeleteMailRequest deleteMailRequest = new DeleteMailRequest();
					ProtoReader.NoteObject(deleteMailRequest, source);
					instance = deleteMailRequest;
				}
				List<string> list = instance.mailId;
				if (list == null)
				{
					list = new List<string>();
				}
				int num2 = source.FieldNumber;
				do
				{
					list.Add(source.ReadString());
				}
				while (source.TryReadFieldHeader(num2));
			}
			else
			{
				if (instance == null)
				{
					DeleteMailRequest deleteMailRequest2 = new DeleteMailRequest();
					ProtoReader.NoteObject(deleteMailRequest2, source);
					instance = deleteMailRequest2;
				}
				source.AppendExtensionData(instance);
			}
		}
		if (instance == null)
		{
			DeleteMailRequest deleteMailRequest3 = new DeleteMailRequest();
			ProtoReader.NoteObject(deleteMailRequest3, source);
			instance = deleteMailRequest3;
		}
		return instance;
	}

	/// <summary>
	/// Each macro string is written as its own field-1 length-delimited entry, in list order.
	/// </summary>
	private static void Write(protocol.v2.DoClientMacrosNotify instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(DoClientMacrosNotify))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(DoClientMacrosNotify), instance.GetType());
		}
		List<string> macros = instance.macros;
		if (macros != null)
		{
			List<string>.Enumerator enumerator = macros.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					ProtoWriter.WriteString(enumerator.Current, dest);
				}
			}
			finally
			{
				((IDisposable)enumerator).Dispose();
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads consecutive field-1 strings into macros in arrival order; other tags go to extension
	/// data.
	/// </summary>
	private static protocol.v2.DoClientMacrosNotify Read(protocol.v2.DoClientMacrosNotify instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (instance == null)
				{
					DoClientMacrosNotify doClientMacrosNotify = new DoClientMacrosNotify();
					ProtoReader.NoteObject(doClientMacrosNotify, source);
					instance = doClientMacrosNotify;
				}
				List<string> list = instance.macros;
				if (list == null)
				{
					list = new List<string>();
				}
				int num2 = source.FieldNumber;
				do
				{
					list.Add(source.ReadString());
				}
				while (source.TryReadFieldHeader(num2));
			}
			else
			{
				if (instance == null)
				{
					DoClientMacrosNotify doClientMacrosNotify2 = new DoClientMacrosNotify();
					ProtoReader.NoteObject(doClientMacrosNotify2, source);
					instance = doClientMacrosNotify2;
				}
				source.AppendExtensionData(instance);
			}
		}
		if (instance == null)
		{
			DoClientMacrosNotify instance2 = new DoClientMacrosNotify();
			ProtoReader.NoteObject(instance2, source);
			instance = instance2;
		}
		return instance;
	}

	/// <summary>
	/// roomId and isShow are written even at their defaults, process only when nonzero, and sit as
	/// one nested sub-item per entry under field 2.
	/// </summary>
	private static void Write(protocol.v2.DynamicRoomInfo instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(DynamicRoomInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(DynamicRoomInfo), instance.GetType());
		}
		int roomId = instance.roomId;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(roomId, dest);
		List<IntIntME> sit = instance.sit;
		if (sit != null)
		{
			List<IntIntME>.Enumerator enumerator = sit.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					IntIntME current = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					// StartSubItem reserves the length prefix for the nested message and
					// EndSubItem fills it once the IntIntME overload of Write has written the
					// body; the pair must enclose exactly one nested Write.
					SubItemToken token = ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally
			{
				((IDisposable)enumerator).Dispose();
			}
		}
		int process = instance.process;
		if (process != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(process, dest);
		}
		bool isShow = instance.isShow;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(isShow, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Field 1 and field 3 share the scratch variable num2 with the field number saved for the
	/// field-2 run; each branch assigns it before use.
	/// </summary>
	private static protocol.v2.DynamicRoomInfo Read(protocol.v2.DynamicRoomInfo instance, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2;
			if (num == 1)
			{
				if (instance == null)
				{
					DynamicRoomInfo dynamicRoomInfo = new DynamicRoomInfo();
					ProtoReader.NoteObject(dynamicRoomInfo, source);
					instance = dynamicRoomInfo;
				}
				num2 = source.ReadInt32();
				instance.roomId = num2;
			}
			else if (num == 2)
			{
				if (instance == null)
				{
					DynamicRoomInfo dynamicRoomInfo2 = new DynamicRoomInfo();
					ProtoReader.NoteObject(dynamicRoomInfo2, source);
					instance = dynamicRoomInfo2;
				}
				List<IntIntME> list = instance.sit;
				if (list == null)
				{
					list = new List<IntIntME>();
				}
				// Each field-2 entry is its own sub-item, read by passing null so every element
				// becomes a new IntIntME object that is then appended.
				num2 = source.FieldNumber;
				do
				{
					List<IntIntME> list2 = list;
					// StartSubItem limits the reader to this element's bytes, so the nested Read's
					// header loop stops at the element's end rather than consuming the rest of the
					// outer message.
					SubItemToken token = ProtoReader.StartSubItem(source);
					IntIntME item = Read((IntIntME)null, source);
					ProtoReader.EndSubItem(token, source);
					list2.Add(item);
				}
				while (source.TryReadFieldHeader(num2));
			}
			else if (num == 3)
			{
				if (instance == null)
				{
					DynamicRoomInfo dynamicRoomInfo3 = new DynamicRoomInfo();
					ProtoReader.NoteObject(dynamicRoomInfo3, source);
					instance = dynamicRoomInfo3;
				}
				num2 = source.ReadInt32();
				instance.process = num2;
			}
			else if (num == 4)
			{
				if (instance == null)
				{
					DynamicRoomInfo dynamicRoomInfo4 = new DynamicRoomInfo();
					ProtoReader.NoteObject(dynamicRoomInfo4, source);
					instance = dynamicRoomInfo4;
				}
				// A missing field 4 leaves isShow at the instance's existing value, even though
				// Write always sends it.
				bool isShow = source.ReadBoolean();
				instance.isShow = isShow;
			}
			else
			{
				if (instance == null)
				{
					DynamicRoomInfo dynamicRoomInfo5 = new DynamicRoomInfo();
					ProtoReader.NoteObject(dynamicRoomInfo5, source);
					instance = dynamicRoomInfo5;
				}
				source.AppendExtensionData(instance);
			}
		}
		if (instance == null)
		{
			DynamicRoomInfo dynamicRoomInfo6 = new DynamicRoomInfo();
			ProtoReader.NoteObject(dynamicRoomInfo6, source);
			instance = dynamicRoomInfo6;
		}
		return instance;
	}

	/// <summary>
	/// Writes three repeated nested lists as fields 1, 2 and 3, each entry framed as a sub-item by
	/// its own overload of Write. There are no scalar fields, so an instance whose three lists are
	/// null or empty produces only its extension data.
	/// </summary>
	private static void Write(protocol.v2.DynamicVars instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(DynamicVars))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(DynamicVars), instance.GetType());
		}
		List<StrBoolME> boolVars = instance.boolVars;
		if (boolVars != null)
		{
			List<StrBoolME>.Enumerator enumerator = boolVars.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					StrBoolME current = enumerator.Current;
					// Nested entries use the String wire type because their body is
					// length-prefixed, the same framing used for DynamicRoomInfo's sit entries.
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(current, dest);
					Write(current, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
			finally
			{
				((IDisposable)enumerator).Dispose();
			}
		}
		List<StrIntME> intVars = instance.intVars;
		if (intVars != null)
		{
			List<StrIntME>.Enumerator enumerator2 = intVars.GetEnumerator();
			try
			{
				while (enumerator2.MoveNext())
				{
					StrIntME current2 = enumerator2.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
					SubItemToken token2 = ProtoWriter.StartSubItem(current2, dest);
					Write(current2, dest);
					ProtoWriter.EndSubItem(token2, dest);
				}
			}
			finally
			{
				((IDisposable)enumerator2).Dispose();
			}
		}
		List<StrStrME> strVars = instance.strVars;
		if (strVars != null)
		{
			List<StrStrME>.Enumerator enumerator3 = strVars.GetEnumerator();
			try
			{
				while (enumerator3.MoveNext())
				{
					StrStrME current3 = enumerator3.Current;
					ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
					SubItemToken token3 = ProtoWriter.StartSubItem(current3, dest);
					Write(current3, dest);
					ProtoWriter.EndSubItem(token3, dest);
				}
			}
			finally
			{
				((IDisposable)enumerator3).Dispose();
			}
		}
		// Extension data follows field 3, so re-emitted unknown fields land after all known
		// entries.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
}
