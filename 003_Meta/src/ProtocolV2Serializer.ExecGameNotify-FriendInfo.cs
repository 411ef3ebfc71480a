/*
 * Converts several protocol.v2 message types to and from the protobuf wire format using
 * protobuf-net's ProtoReader and ProtoWriter, with one static Write and one static Read overload
 * per type. Each Read loops over field headers until the reader reports 0, creates the target
 * object lazily on the first field, and stores unrecognised field numbers as extension data so
 * they are kept rather than dropped. Each Write emits its known fields in ascending field-number
 * order and then appends any stored extension data. Nested messages such as EquipInfo and
 * ProcessData are framed with StartSubItem/EndSubItem and handed to the overload for their own
 * type. The FriendAttribType enum is mapped to wire numbers 1 through 11 in both directions.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class ProtocolV2Serializer : TypeModel
{
	/// <summary>
	/// Reads an EquipInfo whose only known field is number 1, a repeated IntStrME sub-message;
	/// every other field number goes to extension data. If instance is null the object is created
	/// on the first field, and if the input has no fields at all a fresh EquipInfo is still
	/// returned, so callers never get null back.
	/// </summary>
	private static protocol.v2.EquipInfo Read(protocol.v2.EquipInfo instance, ProtoReader __pbReader)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message, which ends the loop; inside
		// a nested call the sub-item bounds stop it at the end of the enclosing length-prefixed
		// block.
		while ((num = __pbReader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (instance == null)
				{
					instance = new protocol.v2.EquipInfo();
					// NoteObject registers the new object with the reader before any of its fields
					// are read; the same create-then-note pair is repeated in each branch so the
					// object exists whichever field arrives first.
					ProtoReader.NoteObject(instance, __pbReader);
				}
				// Unknown field numbers are stored on the instance rather than discarded, so a
				// later Write can emit them again through AppendExtensionData.
				__pbReader.AppendExtensionData(instance);
				continue;
			}
			if (instance == null)
			{
				instance = new protocol.v2.EquipInfo();
				ProtoReader.NoteObject(instance, __pbReader);
			}
			// When the instance already holds an equipMap list, entries are added to that list, so
			// reading into an existing instance extends its map instead of replacing it.
			List<protocol.v2.IntStrME> equipMap = instance.equipMap;
			if (equipMap == null)
			{
				equipMap = new List<protocol.v2.IntStrME>();
			}
			// The do/while reads one length-prefixed IntStrME per pass, and TryReadFieldHeader
			// consumes the next header only when it carries the same field number; for example
			// three consecutive field-1 entries are all read here before control returns to the
			// outer loop, while a different number is left for ReadFieldHeader.
			int fieldNumber = __pbReader.FieldNumber;
			do
			{
				List<protocol.v2.IntStrME> value = equipMap;
				SubItemToken token = ProtoReader.StartSubItem(__pbReader);
				// A null instance is passed so each entry is built as a new IntStrME rather than
				// merged into an earlier one; StartSubItem and EndSubItem confine the read to that
				// entry's length prefix.
				protocol.v2.IntStrME item = Read((protocol.v2.IntStrME)null, __pbReader);
				ProtoReader.EndSubItem(token, __pbReader);
				value.Add(item);
			}
			while (__pbReader.TryReadFieldHeader(fieldNumber));
		}
		if (instance == null)
		{
			instance = new protocol.v2.EquipInfo();
			ProtoReader.NoteObject(instance, __pbReader);
		}
		return instance;
	}

	private static void Write(protocol.v2.ExecGameNotify instance, ProtoWriter __pbWriter)
	{
		// The exact-type check makes a subclass of ExecGameNotify throw instead of being written
		// with only the base fields.
		if (instance.GetType() != typeof(protocol.v2.ExecGameNotify))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.ExecGameNotify), instance.GetType());
		}
		protocol.v2.ProcessData data = instance.data;
		if (data != null)
		{
			// Field 1 is written only when data is non-null; WireType.String is the
			// length-delimited wire type, and StartSubItem/EndSubItem produce the length prefix
			// around the nested ProcessData bytes.
			ProtoWriter.WriteFieldHeader(1, WireType.String, __pbWriter);
			SubItemToken token = ProtoWriter.StartSubItem(data, __pbWriter);
			Write(data, __pbWriter);
			ProtoWriter.EndSubItem(token, __pbWriter);
		}
		// Extension data is appended after the known fields, so fields that Read captured under
		// unknown numbers go back out.
		ProtoWriter.AppendExtensionData(instance, __pbWriter);
	}

	private static protocol.v2.ExecGameNotify Read(protocol.v2.ExecGameNotify instance, ProtoReader __pbReader)
	{
		int num;
		while ((num = __pbReader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (instance == null)
				{
					instance = new protocol.v2.ExecGameNotify();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				__pbReader.AppendExtensionData(instance);
				continue;
			}
			if (instance == null)
			{
				instance = new protocol.v2.ExecGameNotify();
				ProtoReader.NoteObject(instance, __pbReader);
			}
			protocol.v2.ProcessData processData = instance.data;
			SubItemToken token = ProtoReader.StartSubItem(__pbReader);
			// The current data value is handed to the ProcessData reader, and the result is
			// assigned only when non-null, so a null result leaves any existing value in place.
			protocol.v2.ProcessData processData2 = Read(processData, __pbReader);
			ProtoReader.EndSubItem(token, __pbReader);
			protocol.v2.ProcessData processData3 = processData2;
			if (processData3 != null)
			{
				instance.data = processData3;
			}
		}
		// An input with zero fields still yields a new ExecGameNotify, matching the pattern in
		// every Read here.
		if (instance == null)
		{
			instance = new protocol.v2.ExecGameNotify();
			ProtoReader.NoteObject(instance, __pbReader);
		}
		return instance;
	}

	private static void Write(protocol.v2.ExitRoomAnswer instance, ProtoWriter __pbWriter)
	{
		if (instance.GetType() != typeof(protocol.v2.ExitRoomAnswer))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.ExitRoomAnswer), instance.GetType());
		}
		int state = instance.state;
		// state is written unconditionally, even when 0, unlike the optional fields of FriendInfo;
		// output from this writer therefore always contains field 1.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, __pbWriter);
		ProtoWriter.WriteInt32(state, __pbWriter);
		ProtoWriter.AppendExtensionData(instance, __pbWriter);
	}

	private static protocol.v2.ExitRoomAnswer Read(protocol.v2.ExitRoomAnswer instance, ProtoReader __pbReader)
	{
		int num;
		while ((num = __pbReader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (instance == null)
				{
					instance = new protocol.v2.ExitRoomAnswer();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				__pbReader.AppendExtensionData(instance);
				continue;
			}
			if (instance == null)
			{
				instance = new protocol.v2.ExitRoomAnswer();
				ProtoReader.NoteObject(instance, __pbReader);
			}
			// If field 1 appears more than once, each read overwrites state, so the last value on
			// the wire wins.
			int state = __pbReader.ReadInt32();
			instance.state = state;
		}
		if (instance == null)
		{
			instance = new protocol.v2.ExitRoomAnswer();
			ProtoReader.NoteObject(instance, __pbReader);
		}
		return instance;
	}

	private static void Write(protocol.v2.ExitRoomNotify instance, ProtoWriter __pbWriter)
	{
		if (instance.GetType() != typeof(protocol.v2.ExitRoomNotify))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.ExitRoomNotify), instance.GetType());
		}
		int roleId = instance.roleId;
		// roleId is likewise written on every call, zero included.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, __pbWriter);
		ProtoWriter.WriteInt32(roleId, __pbWriter);
		ProtoWriter.AppendExtensionData(instance, __pbWriter);
	}

	private static protocol.v2.ExitRoomNotify Read(protocol.v2.ExitRoomNotify instance, ProtoReader __pbReader)
	{
		int num;
		while ((num = __pbReader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (instance == null)
				{
					instance = new protocol.v2.ExitRoomNotify();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				__pbReader.AppendExtensionData(instance);
				continue;
			}
			if (instance == null)
			{
				instance = new protocol.v2.ExitRoomNotify();
				ProtoReader.NoteObject(instance, __pbReader);
			}
			int roleId = __pbReader.ReadInt32();
			instance.roleId = roleId;
		}
		if (instance == null)
		{
			instance = new protocol.v2.ExitRoomNotify();
			ProtoReader.NoteObject(instance, __pbReader);
		}
		return instance;
	}

	private static void Write(protocol.v2.ExitRoomRequest instance, ProtoWriter __pbWriter)
	{
		if (instance.GetType() != typeof(protocol.v2.ExitRoomRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.ExitRoomRequest), instance.GetType());
		}
		// ExitRoomRequest has no known fields, so its encoding consists only of whatever extension
		// data the instance carries; with none, it is zero bytes.
		ProtoWriter.AppendExtensionData(instance, __pbWriter);
	}

	private static protocol.v2.ExitRoomRequest Read(protocol.v2.ExitRoomRequest instance, ProtoReader __pbReader)
	{
		int num;
		// Every field number is unknown to this type, so each one goes straight to extension data.
		while ((num = __pbReader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new protocol.v2.ExitRoomRequest();
				ProtoReader.NoteObject(instance, __pbReader);
			}
			__pbReader.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new protocol.v2.ExitRoomRequest();
			ProtoReader.NoteObject(instance, __pbReader);
		}
		return instance;
	}

	/// <summary>
	/// Writes the enum as field 1, emitting the header before the value is checked, and maps
	/// F_LEVEL through F_PHOTO to wire values 1 to 11; for example F_NAME becomes 10. Any other
	/// enum value reaches ThrowEnumException after the header has already been written.
	/// </summary>
	private static void Write(protocol.v2.FriendAttribType instance, ProtoWriter __pbWriter)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, __pbWriter);
		if (instance != protocol.v2.FriendAttribType.F_LEVEL)
		{
			if (instance != protocol.v2.FriendAttribType.F_EXP)
			{
				if (instance != protocol.v2.FriendAttribType.F_GOLD)
				{
					if (instance != protocol.v2.FriendAttribType.F_MONEY)
					{
						if (instance != protocol.v2.FriendAttribType.F_SP)
						{
							if (instance != protocol.v2.FriendAttribType.F_VIPLEVEL)
							{
								if (instance != protocol.v2.FriendAttribType.F_ROOM_ID)
								{
									if (instance != protocol.v2.FriendAttribType.F_EQUIP)
									{
										if (instance != protocol.v2.FriendAttribType.F_SEASON_S)
										{
											if (instance != protocol.v2.FriendAttribType.F_NAME)
											{
												if (instance == protocol.v2.FriendAttribType.F_PHOTO)
												{
													ProtoWriter.WriteInt32(11, __pbWriter);
												}
												else
												{
													ProtoWriter.ThrowEnumException(__pbWriter, instance);
												}
											}
											else
											{
												ProtoWriter.WriteInt32(10, __pbWriter);
											}
										}
										else
										{
											ProtoWriter.WriteInt32(9, __pbWriter);
										}
									}
									else
									{
										ProtoWriter.WriteInt32(8, __pbWriter);
									}
								}
								else
								{
									ProtoWriter.WriteInt32(7, __pbWriter);
								}
							}
							else
							{
								ProtoWriter.WriteInt32(6, __pbWriter);
							}
						}
						else
						{
							ProtoWriter.WriteInt32(5, __pbWriter);
						}
					}
					else
					{
						ProtoWriter.WriteInt32(4, __pbWriter);
					}
				}
				else
				{
					ProtoWriter.WriteInt32(3, __pbWriter);
				}
			}
			else
			{
				ProtoWriter.WriteInt32(2, __pbWriter);
			}
		}
		else
		{
			ProtoWriter.WriteInt32(1, __pbWriter);
		}
	}

	/// <summary>
	/// Reads a bare varint and maps 1 to 11 back to F_LEVEL through F_PHOTO, the inverse of the
	/// Write overload; the result depends only on the number read, and any other number, such as 0
	/// or 12, goes to ThrowEnumException.
	/// </summary>
	private static protocol.v2.FriendAttribType Read(protocol.v2.FriendAttribType instance, ProtoReader __pbReader)
	{
		protocol.v2.FriendAttribType result = default(protocol.v2.FriendAttribType);
		int value = __pbReader.ReadInt32();
		switch (value)
		{
		case 1:
			result = protocol.v2.FriendAttribType.F_LEVEL;
			break;
		case 2:
			result = protocol.v2.FriendAttribType.F_EXP;
			break;
		case 3:
			result = protocol.v2.FriendAttribType.F_GOLD;
			break;
		case 4:
			result = protocol.v2.FriendAttribType.F_MONEY;
			break;
		case 5:
			result = protocol.v2.FriendAttribType.F_SP;
			break;
		case 6:
			result = protocol.v2.FriendAttribType.F_VIPLEVEL;
			break;
		case 7:
			result = protocol.v2.FriendAttribType.F_ROOM_ID;
			break;
		case 8:
			result = protocol.v2.FriendAttribType.F_EQUIP;
			break;
		case 9:
			result = protocol.v2.FriendAttribType.F_SEASON_S;
			break;
		case 10:
			result = protocol.v2.FriendAttribType.F_NAME;
			break;
		case 11:
			result = protocol.v2.FriendAttribType.F_PHOTO;
			break;
		default:
			__pbReader.ThrowEnumException(typeof(protocol.v2.FriendAttribType), value);
			break;
		}
		return result;
	}

	/// <summary>
	/// uid and type are written on every call; value is written only when nonzero, equips only when
	/// non-null, and valueStr only when neither null nor empty, so output may omit fields 3 to 5
	/// entirely.
	/// </summary>
	private static void Write(protocol.v2.FriendAttriChangeNotify instance, ProtoWriter __pbWriter)
	{
		if (instance.GetType() != typeof(protocol.v2.FriendAttriChangeNotify))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.FriendAttriChangeNotify), instance.GetType());
		}
		int uid = instance.uid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, __pbWriter);
		ProtoWriter.WriteInt32(uid, __pbWriter);
		protocol.v2.FriendAttribType type = instance.type;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, __pbWriter);
		// Calling the enum Write overload here would emit a field-1 header, so the same mapping is
		// written inline after the field-2 header; both mappings and the two readers must be kept
		// in step when a member is added.
		switch (type)
		{
		case protocol.v2.FriendAttribType.F_LEVEL:
			ProtoWriter.WriteInt32(1, __pbWriter);
			break;
		case protocol.v2.FriendAttribType.F_EXP:
			ProtoWriter.WriteInt32(2, __pbWriter);
			break;
		case protocol.v2.FriendAttribType.F_GOLD:
			ProtoWriter.WriteInt32(3, __pbWriter);
			break;
		case protocol.v2.FriendAttribType.F_MONEY:
			ProtoWriter.WriteInt32(4, __pbWriter);
			break;
		case protocol.v2.FriendAttribType.F_SP:
			ProtoWriter.WriteInt32(5, __pbWriter);
			break;
		case protocol.v2.FriendAttribType.F_VIPLEVEL:
			ProtoWriter.WriteInt32(6, __pbWriter);
			break;
		case protocol.v2.FriendAttribType.F_ROOM_ID:
			ProtoWriter.WriteInt32(7, __pbWriter);
			break;
		case protocol.v2.FriendAttribType.F_EQUIP:
			ProtoWriter.WriteInt32(8, __pbWriter);
			break;
		case protocol.v2.FriendAttribType.F_SEASON_S:
			ProtoWriter.WriteInt32(9, __pbWriter);
			break;
		case protocol.v2.FriendAttribType.F_NAME:
			ProtoWriter.WriteInt32(10, __pbWriter);
			break;
		case protocol.v2.FriendAttribType.F_PHOTO:
			ProtoWriter.WriteInt32(11, __pbWriter);
			break;
		default:
			ProtoWriter.ThrowEnumException(__pbWriter, type);
			break;
		}
		int value = instance.value;
		if (value != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, __pbWriter);
			ProtoWriter.WriteInt32(value, __pbWriter);
		}
		protocol.v2.EquipInfo equips = instance.equips;
		if (equips != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, __pbWriter);
			SubItemToken token = ProtoWriter.StartSubItem(equips, __pbWriter);
			Write(equips, __pbWriter);
			ProtoWriter.EndSubItem(token, __pbWriter);
		}
		string valueStr = instance.valueStr;
		// An empty valueStr is treated like null and omitted, so after a round trip the reader
		// leaves valueStr as its instance already had it.
		if (valueStr != null && valueStr != "")
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, __pbWriter);
			ProtoWriter.WriteString(valueStr, __pbWriter);
		}
		ProtoWriter.AppendExtensionData(instance, __pbWriter);
	}

	private static protocol.v2.FriendAttriChangeNotify Read(protocol.v2.FriendAttriChangeNotify instance, ProtoReader __pbReader)
	{
		// type is declared outside the loop and is copied to instance.type only after the mapping
		// switch has set it.
		protocol.v2.FriendAttribType type = default(protocol.v2.FriendAttribType);
		int num;
		while ((num = __pbReader.ReadFieldHeader()) > 0)
		{
			// Each known case ends with continue, which skips the extension-data code after the
			// switch; only numbers other than 1 to 5 fall through to it.
			switch (num)
			{
			case 1:
				if (instance == null)
				{
					instance = new protocol.v2.FriendAttriChangeNotify();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				instance.uid = __pbReader.ReadInt32();
				continue;
			case 2:
				if (instance == null)
				{
					instance = new protocol.v2.FriendAttriChangeNotify();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				// Same 1-to-11 mapping as the standalone enum reader; an out-of-range number such
				// as 12 goes to ThrowEnumException.
				int typeValue = __pbReader.ReadInt32();
				switch (typeValue)
				{
				case 1:
					type = protocol.v2.FriendAttribType.F_LEVEL;
					break;
				case 2:
					type = protocol.v2.FriendAttribType.F_EXP;
					break;
				case 3:
					type = protocol.v2.FriendAttribType.F_GOLD;
					break;
				case 4:
					type = protocol.v2.FriendAttribType.F_MONEY;
					break;
				case 5:
					type = protocol.v2.FriendAttribType.F_SP;
					break;
				case 6:
					type = protocol.v2.FriendAttribType.F_VIPLEVEL;
					break;
				case 7:
					type = protocol.v2.FriendAttribType.F_ROOM_ID;
					break;
				case 8:
					type = protocol.v2.FriendAttribType.F_EQUIP;
					break;
				case 9:
					type = protocol.v2.FriendAttribType.F_SEASON_S;
					break;
				case 10:
					type = protocol.v2.FriendAttribType.F_NAME;
					break;
				case 11:
					type = protocol.v2.FriendAttribType.F_PHOTO;
					break;
				default:
					__pbReader.ThrowEnumException(typeof(protocol.v2.FriendAttribType), typeValue);
					break;
				}
				instance.type = type;
				continue;
			case 3:
				if (instance == null)
				{
					instance = new protocol.v2.FriendAttriChangeNotify();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				instance.value = __pbReader.ReadInt32();
				continue;
			case 4:
				if (instance == null)
				{
					instance = new protocol.v2.FriendAttriChangeNotify();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				{
					protocol.v2.EquipInfo equips = instance.equips;
					SubItemToken token = ProtoReader.StartSubItem(__pbReader);
					// The existing equips object is passed in, so the EquipInfo reader fills it
					// when present; the result replaces the field only when non-null.
					protocol.v2.EquipInfo equipInfo = Read(equips, __pbReader);
					ProtoReader.EndSubItem(token, __pbReader);
					protocol.v2.EquipInfo equipInfo2 = equipInfo;
					if (equipInfo2 != null)
					{
						instance.equips = equipInfo2;
					}
					continue;
				}
			case 5:
				if (instance == null)
				{
					instance = new protocol.v2.FriendAttriChangeNotify();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				{
					string text = __pbReader.ReadString();
					// A null string leaves valueStr unchanged.
					if (text != null)
					{
						instance.valueStr = text;
					}
					continue;
				}
			}
			if (instance == null)
			{
				instance = new protocol.v2.FriendAttriChangeNotify();
				ProtoReader.NoteObject(instance, __pbReader);
			}
			__pbReader.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new protocol.v2.FriendAttriChangeNotify();
			ProtoReader.NoteObject(instance, __pbReader);
		}
		return instance;
	}

	/// <summary>
	/// Both execType and fromUid are written on every call, zero included.
	/// </summary>
	private static void Write(protocol.v2.FriendExecRequest instance, ProtoWriter __pbWriter)
	{
		if (instance.GetType() != typeof(protocol.v2.FriendExecRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.FriendExecRequest), instance.GetType());
		}
		int execType = instance.execType;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, __pbWriter);
		ProtoWriter.WriteInt32(execType, __pbWriter);
		int fromUid = instance.fromUid;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, __pbWriter);
		ProtoWriter.WriteInt32(fromUid, __pbWriter);
		ProtoWriter.AppendExtensionData(instance, __pbWriter);
	}

	private static protocol.v2.FriendExecRequest Read(protocol.v2.FriendExecRequest instance, ProtoReader __pbReader)
	{
		int num;
		while ((num = __pbReader.ReadFieldHeader()) > 0)
		{
			// Cases end with break here and the default branch handles unknown numbers; a repeated
			// field overwrites the earlier value, so the last one read wins.
			switch (num)
			{
			case 1:
				if (instance == null)
				{
					instance = new protocol.v2.FriendExecRequest();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				instance.execType = __pbReader.ReadInt32();
				break;
			case 2:
				if (instance == null)
				{
					instance = new protocol.v2.FriendExecRequest();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				instance.fromUid = __pbReader.ReadInt32();
				break;
			default:
				if (instance == null)
				{
					instance = new protocol.v2.FriendExecRequest();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				__pbReader.AppendExtensionData(instance);
				break;
			}
		}
		if (instance == null)
		{
			instance = new protocol.v2.FriendExecRequest();
			ProtoReader.NoteObject(instance, __pbReader);
		}
		return instance;
	}

	/// <summary>
	/// Only uid is always written. name is omitted only when null, so an empty string is still sent
	/// as a zero-length field 2, unlike valueStr in FriendAttriChangeNotify. online is written only
	/// when true, and the remaining integer fields only when nonzero.
	/// </summary>
	private static void Write(protocol.v2.FriendInfo instance, ProtoWriter __pbWriter)
	{
		if (instance.GetType() != typeof(protocol.v2.FriendInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.FriendInfo), instance.GetType());
		}
		int uid = instance.uid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, __pbWriter);
		ProtoWriter.WriteInt32(uid, __pbWriter);
		string name = instance.name;
		if (name != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, __pbWriter);
			ProtoWriter.WriteString(name, __pbWriter);
		}
		int wins = instance.wins;
		if (wins != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, __pbWriter);
			ProtoWriter.WriteInt32(wins, __pbWriter);
		}
		bool online = instance.online;
		// false is never encoded, so a reader that gets no field 4 keeps whatever online value its
		// instance already had.
		if (online)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, __pbWriter);
			ProtoWriter.WriteBoolean(online, __pbWriter);
		}
		int roomId = instance.roomId;
		if (roomId != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, __pbWriter);
			ProtoWriter.WriteInt32(roomId, __pbWriter);
		}
		protocol.v2.EquipInfo equips = instance.equips;
		if (equips != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, __pbWriter);
			SubItemToken token = ProtoWriter.StartSubItem(equips, __pbWriter);
			Write(equips, __pbWriter);
			ProtoWriter.EndSubItem(token, __pbWriter);
		}
		int vipLevel = instance.vipLevel;
		if (vipLevel != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, __pbWriter);
			ProtoWriter.WriteInt32(vipLevel, __pbWriter);
		}
		int seasonScore = instance.seasonScore;
		if (seasonScore != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, __pbWriter);
			ProtoWriter.WriteInt32(seasonScore, __pbWriter);
		}
		int photoSize = instance.photoSize;
		if (photoSize != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, __pbWriter);
			ProtoWriter.WriteInt32(photoSize, __pbWriter);
		}
		ProtoWriter.AppendExtensionData(instance, __pbWriter);
	}

	/// <summary>
	/// Reads FriendInfo fields 1 to 9 in any order; each case creates the instance if needed before
	/// assigning, and numbers outside 1 to 9 go to extension data.
	/// </summary>
	private static protocol.v2.FriendInfo Read(protocol.v2.FriendInfo instance, ProtoReader __pbReader)
	{
		int num;
		while ((num = __pbReader.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
				if (instance == null)
				{
					instance = new protocol.v2.FriendInfo();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				instance.uid = __pbReader.ReadInt32();
				break;
			case 2:
			{
				if (instance == null)
				{
					instance = new protocol.v2.FriendInfo();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				// The string is assigned only when non-null, so an existing name is kept if
				// ReadString yields null.
				string text = __pbReader.ReadString();
				if (text != null)
				{
					instance.name = text;
				}
				break;
			}
			case 3:
				if (instance == null)
				{
					instance = new protocol.v2.FriendInfo();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				instance.wins = __pbReader.ReadInt32();
				break;
			case 4:
				if (instance == null)
				{
					instance = new protocol.v2.FriendInfo();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				instance.online = __pbReader.ReadBoolean();
				break;
			case 5:
				if (instance == null)
				{
					instance = new protocol.v2.FriendInfo();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				instance.roomId = __pbReader.ReadInt32();
				break;
			case 6:
			{
				if (instance == null)
				{
					instance = new protocol.v2.FriendInfo();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				protocol.v2.EquipInfo equips = instance.equips;
				SubItemToken token = ProtoReader.StartSubItem(__pbReader);
				// As in the notify message, the current equips object is offered to the EquipInfo
				// reader and replaced only by a non-null result; the sub-item token confines that
				// read to field 6's length prefix.
				protocol.v2.EquipInfo equipInfo = Read(equips, __pbReader);
				ProtoReader.EndSubItem(token, __pbReader);
				protocol.v2.EquipInfo equipInfo2 = equipInfo;
				if (equipInfo2 != null)
				{
					instance.equips = equipInfo2;
				}
				break;
			}
			case 7:
				if (instance == null)
				{
					instance = new protocol.v2.FriendInfo();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				instance.vipLevel = __pbReader.ReadInt32();
				break;
			case 8:
				if (instance == null)
				{
					instance = new protocol.v2.FriendInfo();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				instance.seasonScore = __pbReader.ReadInt32();
				break;
			case 9:
				if (instance == null)
				{
					instance = new protocol.v2.FriendInfo();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				instance.photoSize = __pbReader.ReadInt32();
				break;
			default:
				if (instance == null)
				{
					instance = new protocol.v2.FriendInfo();
					ProtoReader.NoteObject(instance, __pbReader);
				}
				__pbReader.AppendExtensionData(instance);
				break;
			}
		}
		// Reached with a null instance only when no field was read, for example on a zero-length
		// sub-item, so the caller always receives a FriendInfo.
		if (instance == null)
		{
			instance = new protocol.v2.FriendInfo();
			ProtoReader.NoteObject(instance, __pbReader);
		}
		return instance;
	}
}
