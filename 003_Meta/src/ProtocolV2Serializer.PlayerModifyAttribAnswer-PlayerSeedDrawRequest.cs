/*
 * Reads and writes several protocol.v2 player messages in protobuf wire format, as overloads on
 * the partial ProtocolV2Serializer type model. Each Read loops over field headers until the reader
 * returns zero and dispatches on the field number. It creates the message lazily on the first
 * field and registers it with the reader through NoteObject. Any field number it does not handle
 * is kept as extension data. Each Write rejects subclasses, emits known fields in ascending field
 * order, and then re-emits the stored extension data, so unknown fields read earlier survive a
 * round trip. Nested messages are framed with StartSubItem/EndSubItem tokens around calls to the
 * matching overload.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol.v2;

public sealed partial class ProtocolV2Serializer : TypeModel
{
	/// <summary>
	/// Fills a PlayerModifyAttribAnswer from field 1 (an attribute enum) and field 2 (a 64-bit
	/// number). If a field repeats, the value read last replaces earlier ones.
	/// </summary>
	private static PlayerModifyAttribAnswer Read(PlayerModifyAttribAnswer instance, ProtoReader reader)
	{
		// Holds the decoded enum across loop iterations. It is only assigned to the message after
		// a wire value has been mapped successfully.
		AttribType type = default(AttribType);
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					// The message is created here only when the caller passed null. A
					// caller-supplied instance is filled in place instead, so reading merges into
					// existing data.
					if (instance == null)
					{
						instance = new PlayerModifyAttribAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					int value = reader.ReadInt32();
					switch (value)
					{
						case 1:
							type = AttribType.LEVEL;
							break;
						case 2:
							type = AttribType.EXP;
							break;
						case 3:
							type = AttribType.GOLD;
							break;
						case 4:
							type = AttribType.MONEY;
							break;
						default:
							reader.ThrowEnumException(typeof(AttribType), value);
							break;
						case 5:
							type = AttribType.SP;
							break;
						case 6:
							type = AttribType.VIPLEVEL;
							break;
						case 7:
							type = AttribType.RECHARGENUM;
							break;
						case 8:
							type = AttribType.EXPEND_M_T;
							break;
						case 9:
							type = AttribType.EXPEND_G_T;
							break;
						case 10:
							type = AttribType.GOLD_W_E;
							break;
						case 11:
							type = AttribType.SEASON_S;
							break;
						case 12:
							type = AttribType.LIVENESS;
							break;
						case 13:
							type = AttribType.WALLET;
							break;
						case 14:
							type = AttribType.PHOTOSIZE;
							break;
					}
					instance.type = type;
					break;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new PlayerModifyAttribAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					// Field 2 is read as a variant-encoded signed 64-bit integer and stored
					// without range checks.
					long data = reader.ReadInt64();
					instance.data = data;
					break;
				}
				default:
				{
					if (instance == null)
					{
						instance = new PlayerModifyAttribAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					// Unrecognised field numbers are stored on the message rather than skipped, so
					// a later Write can append them again unchanged.
					reader.AppendExtensionData(instance);
					break;
				}
			}
		}
		// An empty payload has no field headers, so the loop never runs. The caller still gets a
		// fresh, registered message instead of null.
		if (instance == null)
		{
			instance = new PlayerModifyAttribAnswer();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Serialises PlayerModifyNameAnswer as field 1 (bool), field 2 (int), and field 12 (string);
	/// field numbers 3 to 11 are not used by this message.
	/// </summary>
	private static void Write(PlayerModifyNameAnswer instance, ProtoWriter writer)
	{
		// Only the exact type is accepted. A subclass raises an exception because this layout
		// covers only the fields listed here.
		if (instance.GetType() != typeof(PlayerModifyNameAnswer))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlayerModifyNameAnswer), instance.GetType());
		}
		// isSuccess is written even when false, so field 1 is always present on the wire.
		bool isSuccess = instance.isSuccess;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(isSuccess, writer);
		int reason = instance.reason;
		// A reason of 0 is omitted; a reader then leaves the reason member untouched rather than
		// setting it to 0.
		if (reason != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(reason, writer);
		}
		string name = instance.name;
		// Both null and empty names are omitted, so an empty name and a missing name produce
		// identical bytes.
		if (name != null && !(name == ""))
		{
			ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
			ProtoWriter.WriteString(name, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reverses the Write above, reading bools, ints and strings from fields 1, 2 and 12.
	/// </summary>
	private static PlayerModifyNameAnswer Read(PlayerModifyNameAnswer instance, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (instance == null)
					{
						instance = new PlayerModifyNameAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					bool isSuccess = reader.ReadBoolean();
					instance.isSuccess = isSuccess;
					break;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new PlayerModifyNameAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					int reason = reader.ReadInt32();
					instance.reason = reason;
					break;
				}
				case 12:
				{
					if (instance == null)
					{
						instance = new PlayerModifyNameAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					string name = reader.ReadString();
					// A null string from the reader keeps whatever name the instance already had.
					if (name != null)
					{
						instance.name = name;
					}
					break;
				}
				default:
				{
					if (instance == null)
					{
						instance = new PlayerModifyNameAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					reader.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null)
		{
			instance = new PlayerModifyNameAnswer();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes the requested name as field 1. Unlike the answer's name, an empty string is still
	/// written here; only null is skipped.
	/// </summary>
	private static void Write(PlayerModifyNameRequest instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PlayerModifyNameRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlayerModifyNameRequest), instance.GetType());
		}
		string name = instance.name;
		if (name != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(name, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads field 1 as the name; every other field number goes to extension data.
	/// </summary>
	private static PlayerModifyNameRequest Read(PlayerModifyNameRequest instance, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (instance == null)
					{
						instance = new PlayerModifyNameRequest();
						ProtoReader.NoteObject(instance, reader);
					}
					string name = reader.ReadString();
					if (name != null)
					{
						instance.name = name;
					}
					break;
				}
				default:
				{
					if (instance == null)
					{
						instance = new PlayerModifyNameRequest();
						ProtoReader.NoteObject(instance, reader);
					}
					reader.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null)
		{
			instance = new PlayerModifyNameRequest();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes the nested RemotePlayerInfo as a length-delimited field 1 and skips it when info is
	/// null.
	/// </summary>
	private static void Write(PlayerPersonalDetailsAnswer instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PlayerPersonalDetailsAnswer))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlayerPersonalDetailsAnswer), instance.GetType());
		}
		RemotePlayerInfo info = instance.info;
		if (info != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			// The token from StartSubItem must be handed to EndSubItem after the nested Write, so
			// the writer can close the nested message's length-delimited frame.
			SubItemToken token = ProtoWriter.StartSubItem(info, writer);
			Write(info, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads field 1 as a nested RemotePlayerInfo message framed by sub-item tokens.
	/// </summary>
	private static PlayerPersonalDetailsAnswer Read(PlayerPersonalDetailsAnswer instance, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (instance == null)
					{
						instance = new PlayerPersonalDetailsAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					// The current info is passed into the nested Read, so a repeated field 1
					// merges into the same object rather than starting a fresh one.
					RemotePlayerInfo existing = instance.info;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					RemotePlayerInfo result = Read(existing, reader);
					ProtoReader.EndSubItem(token, reader);
					RemotePlayerInfo value = result;
					// The nested Read is only assigned back when it returns a non-null result,
					// which keeps any existing info otherwise.
					if (value != null)
					{
						instance.info = value;
					}
					break;
				}
				default:
				{
					if (instance == null)
					{
						instance = new PlayerPersonalDetailsAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					reader.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null)
		{
			instance = new PlayerPersonalDetailsAnswer();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes uid as field 1 on every call, including when uid is 0.
	/// </summary>
	private static void Write(PlayerPersonalDetailsRequst instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PlayerPersonalDetailsRequst))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlayerPersonalDetailsRequst), instance.GetType());
		}
		int uid = instance.uid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(uid, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads uid from field 1 as a 32-bit integer; a message without field 1 leaves uid unassigned.
	/// </summary>
	private static PlayerPersonalDetailsRequst Read(PlayerPersonalDetailsRequst instance, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (instance == null)
					{
						instance = new PlayerPersonalDetailsRequst();
						ProtoReader.NoteObject(instance, reader);
					}
					int uid = reader.ReadInt32();
					instance.uid = uid;
					break;
				}
				default:
				{
					if (instance == null)
					{
						instance = new PlayerPersonalDetailsRequst();
						ProtoReader.NoteObject(instance, reader);
					}
					reader.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null)
		{
			instance = new PlayerPersonalDetailsRequst();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Serialises PlayerRecycleItemAnswer as a state enum in field 1, followed by three optional
	/// int counters in fields 2 to 4.
	/// </summary>
	private static void Write(PlayerRecycleItemAnswer instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PlayerRecycleItemAnswer))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlayerRecycleItemAnswer), instance.GetType());
		}
		RecycleType state = instance.state;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// Encodes RECYCLE_SUCCESS as 0 and RECYCLE_NO_DRESS as 1. Any other RecycleType value
		// raises an enum exception through the writer.
		switch (state)
		{
			default:
				ProtoWriter.ThrowEnumException(writer, state);
				break;
			case RecycleType.RECYCLE_SUCCESS:
				ProtoWriter.WriteInt32(0, writer);
				break;
			case RecycleType.RECYCLE_NO_DRESS:
				ProtoWriter.WriteInt32(1, writer);
				break;
		}
		// Each counter is written only when it is non-zero; for example, exchangeM 0, exchangeG 5,
		// recycleCount 2 produces fields 3 and 4 only.
		int exchangeM = instance.exchangeM;
		if (exchangeM != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(exchangeM, writer);
		}
		int exchangeG = instance.exchangeG;
		if (exchangeG != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(exchangeG, writer);
		}
		int recycleCount = instance.recycleCount;
		if (recycleCount != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(recycleCount, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Mirrors the Write above: field 1 is decoded through the same 0/1 enum mapping, and fields 2
	/// to 4 are read as plain int32.
	/// </summary>
	private static PlayerRecycleItemAnswer Read(PlayerRecycleItemAnswer instance, ProtoReader reader)
	{
		RecycleType state = default(RecycleType);
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (instance == null)
					{
						instance = new PlayerRecycleItemAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					int value = reader.ReadInt32();
					// Wire 0 becomes RECYCLE_SUCCESS and 1 becomes RECYCLE_NO_DRESS; any other
					// number raises an exception and leaves state unassigned.
					switch (value)
					{
						default:
							reader.ThrowEnumException(typeof(RecycleType), value);
							break;
						case 0:
							state = RecycleType.RECYCLE_SUCCESS;
							break;
						case 1:
							state = RecycleType.RECYCLE_NO_DRESS;
							break;
					}
					instance.state = state;
					break;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new PlayerRecycleItemAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					int exchangeM = reader.ReadInt32();
					instance.exchangeM = exchangeM;
					break;
				}
				case 3:
				{
					if (instance == null)
					{
						instance = new PlayerRecycleItemAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					int exchangeG = reader.ReadInt32();
					instance.exchangeG = exchangeG;
					break;
				}
				case 4:
				{
					if (instance == null)
					{
						instance = new PlayerRecycleItemAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					int recycleCount = reader.ReadInt32();
					instance.recycleCount = recycleCount;
					break;
				}
				default:
				{
					if (instance == null)
					{
						instance = new PlayerRecycleItemAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					reader.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null)
		{
			instance = new PlayerRecycleItemAnswer();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// The request has no fields of its own, so the output consists only of previously stored
	/// extension data.
	/// </summary>
	private static void Write(PlayerRecycleItemRequest instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PlayerRecycleItemRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlayerRecycleItemRequest), instance.GetType());
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// There is no field switch: every field header read goes straight into extension data, and an
	/// empty payload still yields a new instance.
	/// </summary>
	private static PlayerRecycleItemRequest Read(PlayerRecycleItemRequest instance, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (instance == null)
			{
				instance = new PlayerRecycleItemRequest();
				ProtoReader.NoteObject(instance, reader);
			}
			reader.AppendExtensionData(instance);
		}
		if (instance == null)
		{
			instance = new PlayerRecycleItemRequest();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Uses the same field numbers, wire types and enum encoding as PlayerRecycleItemAnswer, so the
	/// two answers produce the same bytes for equal values.
	/// </summary>
	private static void Write(PlayerRecycleSingleItemAnswer instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PlayerRecycleSingleItemAnswer))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlayerRecycleSingleItemAnswer), instance.GetType());
		}
		RecycleType state = instance.state;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (state)
		{
			default:
				ProtoWriter.ThrowEnumException(writer, state);
				break;
			case RecycleType.RECYCLE_SUCCESS:
				ProtoWriter.WriteInt32(0, writer);
				break;
			case RecycleType.RECYCLE_NO_DRESS:
				ProtoWriter.WriteInt32(1, writer);
				break;
		}
		int exchangeM = instance.exchangeM;
		if (exchangeM != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(exchangeM, writer);
		}
		int exchangeG = instance.exchangeG;
		if (exchangeG != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(exchangeG, writer);
		}
		int recycleCount = instance.recycleCount;
		if (recycleCount != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(recycleCount, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Decodes the single-item answer with the same enum mapping and field rules as the multi-item
	/// answer above.
	/// </summary>
	private static PlayerRecycleSingleItemAnswer Read(PlayerRecycleSingleItemAnswer instance, ProtoReader reader)
	{
		RecycleType state = default(RecycleType);
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (instance == null)
					{
						instance = new PlayerRecycleSingleItemAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					int value = reader.ReadInt32();
					switch (value)
					{
						default:
							reader.ThrowEnumException(typeof(RecycleType), value);
							break;
						case 0:
							state = RecycleType.RECYCLE_SUCCESS;
							break;
						case 1:
							state = RecycleType.RECYCLE_NO_DRESS;
							break;
					}
					instance.state = state;
					break;
				}
				case 2:
				{
					if (instance == null)
					{
						instance = new PlayerRecycleSingleItemAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					int exchangeM = reader.ReadInt32();
					instance.exchangeM = exchangeM;
					break;
				}
				case 3:
				{
					if (instance == null)
					{
						instance = new PlayerRecycleSingleItemAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					int exchangeG = reader.ReadInt32();
					instance.exchangeG = exchangeG;
					break;
				}
				case 4:
				{
					if (instance == null)
					{
						instance = new PlayerRecycleSingleItemAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					int recycleCount = reader.ReadInt32();
					instance.recycleCount = recycleCount;
					break;
				}
				default:
				{
					if (instance == null)
					{
						instance = new PlayerRecycleSingleItemAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					reader.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null)
		{
			instance = new PlayerRecycleSingleItemAnswer();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes pid as string field 1 whenever pid is not null, including when it is empty.
	/// </summary>
	private static void Write(PlayerRecycleSingleItemRequest instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PlayerRecycleSingleItemRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlayerRecycleSingleItemRequest), instance.GetType());
		}
		string pid = instance.pid;
		if (pid != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(pid, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads pid from field 1 and keeps any existing pid when the reader returns null.
	/// </summary>
	private static PlayerRecycleSingleItemRequest Read(PlayerRecycleSingleItemRequest instance, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (instance == null)
					{
						instance = new PlayerRecycleSingleItemRequest();
						ProtoReader.NoteObject(instance, reader);
					}
					string pid = reader.ReadString();
					if (pid != null)
					{
						instance.pid = pid;
					}
					break;
				}
				default:
				{
					if (instance == null)
					{
						instance = new PlayerRecycleSingleItemRequest();
						ProtoReader.NoteObject(instance, reader);
					}
					reader.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null)
		{
			instance = new PlayerRecycleSingleItemRequest();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes each roleCd element as its own length-delimited field 1 entry, so the list is
	/// repeated rather than packed. A null or empty list writes no field 1 at all.
	/// </summary>
	private static void Write(PlayerRoleCdInfoSync instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PlayerRoleCdInfoSync))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlayerRoleCdInfoSync), instance.GetType());
		}
		List<IntIntME> roleCd = instance.roleCd;
		if (roleCd != null)
		{
			List<IntIntME> list = roleCd;
			foreach (IntIntME item in list)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(item, writer);
				Write(item, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads repeated field 1 entries as IntIntME sub-messages.
	/// </summary>
	private static PlayerRoleCdInfoSync Read(PlayerRoleCdInfoSync instance, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (instance == null)
					{
						instance = new PlayerRoleCdInfoSync();
						ProtoReader.NoteObject(instance, reader);
					}
					List<IntIntME> list = instance.roleCd;
					if (list == null)
					{
						list = new List<IntIntME>();
					}
					// The do/while loop reads the entry whose header has already been consumed,
					// then uses TryReadFieldHeader to take further entries only while the next
					// header is field 1 again. A different header is left for the outer loop to
					// dispatch.
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<IntIntME> items = list;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Each entry is read into a new IntIntME because default is passed, so
						// entries are never merged into earlier ones.
						IntIntME item = Read(default(IntIntME), reader);
						ProtoReader.EndSubItem(token, reader);
						items.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					break;
				}
				default:
				{
					if (instance == null)
					{
						instance = new PlayerRoleCdInfoSync();
						ProtoReader.NoteObject(instance, reader);
					}
					reader.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null)
		{
			instance = new PlayerRoleCdInfoSync();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes isSuccess as bool field 1 on every call, whether true or false.
	/// </summary>
	private static void Write(PlayerSeedDrawAnswer instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PlayerSeedDrawAnswer))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSeedDrawAnswer), instance.GetType());
		}
		bool isSuccess = instance.isSuccess;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(isSuccess, writer);
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads isSuccess from field 1; a message without that field leaves the member as it was.
	/// </summary>
	private static PlayerSeedDrawAnswer Read(PlayerSeedDrawAnswer instance, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (instance == null)
					{
						instance = new PlayerSeedDrawAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					bool isSuccess = reader.ReadBoolean();
					instance.isSuccess = isSuccess;
					break;
				}
				default:
				{
					if (instance == null)
					{
						instance = new PlayerSeedDrawAnswer();
						ProtoReader.NoteObject(instance, reader);
					}
					reader.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null)
		{
			instance = new PlayerSeedDrawAnswer();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes code as string field 1 when it is not null; an empty code is still written.
	/// </summary>
	private static void Write(PlayerSeedDrawRequest instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(PlayerSeedDrawRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSeedDrawRequest), instance.GetType());
		}
		string code = instance.code;
		if (code != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(code, writer);
		}
		ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads code from field 1, keeping the existing value when the reader returns null, and stores
	/// other fields as extension data.
	/// </summary>
	private static PlayerSeedDrawRequest Read(PlayerSeedDrawRequest instance, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
				{
					if (instance == null)
					{
						instance = new PlayerSeedDrawRequest();
						ProtoReader.NoteObject(instance, reader);
					}
					string code = reader.ReadString();
					if (code != null)
					{
						instance.code = code;
					}
					break;
				}
				default:
				{
					if (instance == null)
					{
						instance = new PlayerSeedDrawRequest();
						ProtoReader.NoteObject(instance, reader);
					}
					reader.AppendExtensionData(instance);
					break;
				}
			}
		}
		if (instance == null)
		{
			instance = new PlayerSeedDrawRequest();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}
}
