/*
 * Reads and writes protocol messages in the protocol-buffer wire format through a protobuf-net
 * TypeModel, with one Write and one Read routine per message type, except EquipInfo, which only
 * has a Write here. Each Write rejects subclasses, then emits fields by number and wire type.
 * Nested messages are written as length-delimited sub-items between StartSubItem and EndSubItem,
 * and unknown fields kept on the instance are appended last. Each Read loops over field headers
 * until the reader returns 0, creates the instance when the first field arrives, dispatches on the
 * field number and stores unrecognised fields as extension data. The shared WriteIntIntList and
 * ReadIntIntList helpers serve the repeated IntIntME fields of EndGameNotify and EnterRoomNotify.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol.v2;

public sealed partial class ProtocolV2Serializer : TypeModel
{
	/// <summary>
	/// Fields 1, 2 and 3 are appended to boolVars, intVars and strVars. Reading into an existing
	/// instance therefore adds to its lists instead of replacing them.
	/// </summary>
	private static DynamicVars Read(DynamicVars instance, ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message, which ends the loop.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			// The instance is created only when the first field arrives, so an instance passed in
			// by the caller is filled in place. NoteObject registers a newly created object with
			// the reader.
			if (instance == null)
			{
				instance = new DynamicVars();
				ProtoReader.NoteObject(instance, source);
			}
			// This equals num. TryReadFieldHeader uses it to keep consuming entries only while the
			// next header carries the same field number.
			int field = source.FieldNumber;
			SubItemToken token;
			switch (num)
			{
				case 1:
					// The header of the first element has already been read, so one element is
					// read before checking for more. For example, three consecutive field-1
					// entries add three items in a single pass of the outer loop.
					do
					{
						token = ProtoReader.StartSubItem(source);
						instance.boolVars.Add(Read((StrBoolME)null, source));
						ProtoReader.EndSubItem(token, source);
					}
					while (source.TryReadFieldHeader(field));
					break;
				case 2:
					do
					{
						token = ProtoReader.StartSubItem(source);
						instance.intVars.Add(Read((StrIntME)null, source));
						ProtoReader.EndSubItem(token, source);
					}
					while (source.TryReadFieldHeader(field));
					break;
				case 3:
					do
					{
						token = ProtoReader.StartSubItem(source);
						instance.strVars.Add(Read((StrStrME)null, source));
						ProtoReader.EndSubItem(token, source);
					}
					while (source.TryReadFieldHeader(field));
					break;
				default:
					// Field numbers not handled above are kept on the instance, and the Write
					// routines emit them again through AppendExtensionData.
					source.AppendExtensionData(instance);
					break;
			}
		}
		// Input with no fields still yields a fresh instance, so this method never returns null.
		if (instance == null)
		{
			instance = new DynamicVars();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	private static void Write(EndGameNotify instance, ProtoWriter dest)
	{
		// Only the exact type may be written. A subclass makes ThrowUnexpectedSubtype raise an
		// exception before anything is emitted.
		if (instance.GetType() != typeof(EndGameNotify))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(EndGameNotify), instance.GetType());
		}
		GameReportInfo info = instance.info;
		// A null info is left out entirely instead of being written as an empty sub-item.
		if (info != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(info, dest);
			Write(info, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		WriteIntIntList(2, instance.sitReayMap, dest);
		WriteIntIntList(3, instance.sitNumMap, dest);
		// Each offline value gets its own field-4 header as a separate varint, not a packed block.
		// The reader's do-while loop on field 4 collects them back one by one.
		foreach (int offline in instance.offline)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(offline, dest);
		}
		// winGold and failedGold are always written, even when zero.
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(instance.winGold, dest);
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(instance.failedGold, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// A null list writes nothing. Otherwise each item is a separate length-delimited entry under
	/// the same field number, so a list of 3 yields 3 field entries.
	/// </summary>
	private static void WriteIntIntList(int field, List<IntIntME> list, ProtoWriter dest)
	{
		if (list == null) return;
		foreach (IntIntME item in list)
		{
			ProtoWriter.WriteFieldHeader(field, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(item, dest);
			Write(item, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
	}

	/// <summary>
	/// Must be called right after the field header of the first element has been read, because the
	/// field number is taken from that header. Items are appended to the given list.
	/// </summary>
	private static void ReadIntIntList(List<IntIntME> list, ProtoReader source)
	{
		int field = source.FieldNumber;
		do
		{
			SubItemToken token = ProtoReader.StartSubItem(source);
			list.Add(Read((IntIntME)null, source));
			ProtoReader.EndSubItem(token, source);
		}
		while (source.TryReadFieldHeader(field));
	}

	private static EndGameNotify Read(EndGameNotify instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new EndGameNotify();
				ProtoReader.NoteObject(instance, source);
			}
			switch (num)
			{
				case 1:
					SubItemToken token = ProtoReader.StartSubItem(source);
					// The current info is passed in, so a second field-1 entry merges into the
					// same object. The field is assigned only when the read returns non-null.
					GameReportInfo info = Read(instance.info, source);
					ProtoReader.EndSubItem(token, source);
					if (info != null) instance.info = info;
					break;
				case 2: ReadIntIntList(instance.sitReayMap, source); break;
				case 3: ReadIntIntList(instance.sitNumMap, source); break;
				case 4:
					int field = source.FieldNumber;
					// Appends varints for as long as the following headers are field 4.
					do instance.offline.Add(source.ReadInt32());
					while (source.TryReadFieldHeader(field));
					break;
				case 5: instance.winGold = source.ReadInt32(); break;
				case 6: instance.failedGold = source.ReadInt32(); break;
				default: source.AppendExtensionData(instance); break;
			}
		}
		if (instance == null)
		{
			instance = new EndGameNotify();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	private static void Write(EnterRoomAnswer instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(EnterRoomAnswer))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(EnterRoomAnswer), instance.GetType());
		}
		// state is always written, while a roomId of 0 is omitted.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(instance.state, dest);
		if (instance.roomId != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.roomId, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static EnterRoomAnswer Read(EnterRoomAnswer instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new EnterRoomAnswer();
				ProtoReader.NoteObject(instance, source);
			}
			switch (num)
			{
				case 1: instance.state = source.ReadInt32(); break;
				case 2: instance.roomId = source.ReadInt32(); break;
				default: source.AppendExtensionData(instance); break;
			}
		}
		if (instance == null)
		{
			instance = new EnterRoomAnswer();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	private static void Write(EnterRoomNotify instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(EnterRoomNotify))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(EnterRoomNotify), instance.GetType());
		}
		RemotePlayerInfo role = instance.role;
		if (role != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(role, dest);
			Write(role, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		WriteIntIntList(2, instance.sitReayMap, dest);
		WriteIntIntList(3, instance.sitNumMap, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static EnterRoomNotify Read(EnterRoomNotify instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new EnterRoomNotify();
				ProtoReader.NoteObject(instance, source);
			}
			switch (num)
			{
				case 1:
					SubItemToken token = ProtoReader.StartSubItem(source);
					// As with info in EndGameNotify, the existing role is passed in, so repeated
					// entries merge into it.
					RemotePlayerInfo role = Read(instance.role, source);
					ProtoReader.EndSubItem(token, source);
					if (role != null) instance.role = role;
					break;
				case 2: ReadIntIntList(instance.sitReayMap, source); break;
				case 3: ReadIntIntList(instance.sitNumMap, source); break;
				default: source.AppendExtensionData(instance); break;
			}
		}
		if (instance == null)
		{
			instance = new EnterRoomNotify();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	private static void Write(EnterRoomRequest instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(EnterRoomRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(EnterRoomRequest), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(instance.roomId, dest);
		string inviteCode = instance.inviteCode;
		// Null and empty inviteCode are both omitted, so a reader cannot tell them apart.
		if (inviteCode != null && inviteCode != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(inviteCode, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static EnterRoomRequest Read(EnterRoomRequest instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new EnterRoomRequest();
				ProtoReader.NoteObject(instance, source);
			}
			switch (num)
			{
				case 1: instance.roomId = source.ReadInt32(); break;
				// If ReadString yields null, the current inviteCode is kept.
				case 2: instance.inviteCode = source.ReadString() ?? instance.inviteCode; break;
				default: source.AppendExtensionData(instance); break;
			}
		}
		if (instance == null)
		{
			instance = new EnterRoomRequest();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	private static void Write(EnterWorldAnswer instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(EnterWorldAnswer))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(EnterWorldAnswer), instance.GetType());
		}
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		// isWaiting is always written. waitingIndex is skipped when 0, and the strings are skipped
		// when null or empty.
		ProtoWriter.WriteBoolean(instance.isWaiting, dest);
		if (instance.waitingIndex != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(instance.waitingIndex, dest);
		}
		string failureReason = instance.failureReason;
		if (failureReason != null && failureReason != "")
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(failureReason, dest);
		}
		LocalPlayerInfo player = instance.player;
		if (player != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(player, dest);
			Write(player, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		string clientSetting = instance.clientSetting;
		if (clientSetting != null && clientSetting != "")
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(clientSetting, dest);
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	private static EnterWorldAnswer Read(EnterWorldAnswer instance, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new EnterWorldAnswer();
				ProtoReader.NoteObject(instance, source);
			}
			switch (num)
			{
				case 1: instance.isWaiting = source.ReadBoolean(); break;
				case 2: instance.waitingIndex = source.ReadInt32(); break;
				case 3: instance.failureReason = source.ReadString() ?? instance.failureReason; break;
				case 4:
					SubItemToken token = ProtoReader.StartSubItem(source);
					// player is read into the existing object and replaced only by a non-null
					// result.
					LocalPlayerInfo player = Read(instance.player, source);
					ProtoReader.EndSubItem(token, source);
					if (player != null) instance.player = player;
					break;
				case 5: instance.clientSetting = source.ReadString() ?? instance.clientSetting; break;
				default: source.AppendExtensionData(instance); break;
			}
		}
		if (instance == null)
		{
			instance = new EnterWorldAnswer();
			ProtoReader.NoteObject(instance, source);
		}
		return instance;
	}

	private static void Write(EquipInfo instance, ProtoWriter dest)
	{
		// EquipInfo is written as one field-1 sub-item per IntStrME entry. A null or empty
		// equipMap leaves only the extension data.
		if (instance.GetType() != typeof(EquipInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(EquipInfo), instance.GetType());
		}
		List<IntStrME> equipMap = instance.equipMap;
		if (equipMap != null)
		{
			foreach (IntStrME item in equipMap)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}
}
