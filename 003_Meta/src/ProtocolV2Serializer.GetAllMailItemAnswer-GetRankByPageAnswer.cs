/*
 * Converts a set of protocol.v2 messages to and from the protobuf wire format, using
 * protobuf-net's ProtoReader and ProtoWriter directly. Each Write first rejects any subtype, then
 * emits fields in field-number order and ends by appending stored extension data. Each Read loops
 * over field headers until the reader reports the end of the message, creates its instance only
 * when it first needs one, and routes each field number to a case. Unknown numbers fall to a
 * default case that keeps them as extension data. Nested messages and list elements go through
 * StartSubItem/EndSubItem pairs around the matching Read or Write overload, and repeated fields
 * carry one header per element.
 */
using System;
using System.Collections.Generic;

public sealed partial class ProtocolV2Serializer : ProtoBuf.Meta.TypeModel {

	/// <summary>
	/// Merges fields from the reader into the given instance, or into a new GameRondaData if none
	/// was given, and returns it. Fields 1 to 3 are Int32 values that overwrite the current value
	/// each time they appear. Fields 4 to 8 are repeated IntIntME sub-messages that are appended to
	/// lists.
	/// </summary>
	private static protocol.v2.GameRondaData Read(protocol.v2.GameRondaData instance, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop; each positive value is a field number to dispatch on.
		while((fieldNumber= reader.ReadFieldHeader())>0) {
		switch(fieldNumber)
		{
			case 1:
				// The instance is created only when a field actually arrives, so a caller-supplied
				// instance is filled in place. NoteObject registers the new object with the reader
				// before any field is stored on it.
				if(instance == null) { protocol.v2.GameRondaData tmpObj_3 = new protocol.v2.GameRondaData(); ProtoBuf.ProtoReader.NoteObject(tmpObj_3, reader); instance = tmpObj_3;}
				{int tmpb__ret_133 = reader.ReadInt32();instance.ronda = tmpb__ret_133;};
				break;
			case 2:
				if(instance == null) { protocol.v2.GameRondaData tmpObj_4 = new protocol.v2.GameRondaData(); ProtoBuf.ProtoReader.NoteObject(tmpObj_4, reader); instance = tmpObj_4;}
				{int tmpb__ret_142 = reader.ReadInt32();instance.rondaQualifier = tmpb__ret_142;};
				break;
			case 3:
				if(instance == null) { protocol.v2.GameRondaData tmpObj_5 = new protocol.v2.GameRondaData(); ProtoBuf.ProtoReader.NoteObject(tmpObj_5, reader); instance = tmpObj_5;}
				{int tmpb__ret_148 = reader.ReadInt32();instance.winStreak = tmpb__ret_148;};
				break;
			case 4:
				if(instance == null) { protocol.v2.GameRondaData tmpObj_6 = new protocol.v2.GameRondaData(); ProtoBuf.ProtoReader.NoteObject(tmpObj_6, reader); instance = tmpObj_6;}
				// Elements are added to the list the instance already holds, so they accumulate
				// after existing entries. The do/while below reads one length-prefixed IntIntME
				// per pass. It continues while TryReadFieldHeader sees the same field number that
				// was captured from reader.FieldNumber. For example, three consecutive field-4
				// records are consumed in one visit. A field-4 record that arrives after some
				// other field starts a new visit to this case.
				List<protocol.v2.IntIntME> tmpb__ret_157 = instance.winIdentity;
				if(tmpb__ret_157 == null) tmpb__ret_157 = new List<protocol.v2.IntIntME>();
				{int allocate__rv__token__1=reader.FieldNumber;do {ProtoBuf.SubItemToken tmpToken_160=ProtoBuf.ProtoReader.StartSubItem(reader);{protocol.v2.IntIntME _v_1=null; _v_1=Read(_v_1,reader);tmpb__ret_157.Add(_v_1);};ProtoBuf.ProtoReader.EndSubItem(tmpToken_160, reader);} while (reader.TryReadFieldHeader(allocate__rv__token__1));};
				break;
			case 5:
				if(instance == null) { protocol.v2.GameRondaData tmpObj_7 = new protocol.v2.GameRondaData(); ProtoBuf.ProtoReader.NoteObject(tmpObj_7, reader); instance = tmpObj_7;}
				// Same accumulate-and-loop pattern as field 4, for field 5.
				List<protocol.v2.IntIntME> tmpb__ret_162 = instance.winIdentityQualifier;
				if(tmpb__ret_162 == null) tmpb__ret_162 = new List<protocol.v2.IntIntME>();
				{int allocate__rv__token__6=reader.FieldNumber;do {ProtoBuf.SubItemToken tmpToken_166=ProtoBuf.ProtoReader.StartSubItem(reader);{protocol.v2.IntIntME _v_6=null; _v_6=Read(_v_6,reader);tmpb__ret_162.Add(_v_6);};ProtoBuf.ProtoReader.EndSubItem(tmpToken_166, reader);} while (reader.TryReadFieldHeader(allocate__rv__token__6));};
				break;
			case 6:
				if(instance == null) { protocol.v2.GameRondaData tmpObj_1 = new protocol.v2.GameRondaData(); ProtoBuf.ProtoReader.NoteObject(tmpObj_1, reader); instance = tmpObj_1;}
				// Same pattern for field 6; each element is read from a null start, so every
				// sub-message produces its own IntIntME.
				List<protocol.v2.IntIntME> tmpb__ret_167 = instance.winIdentityStreak;
				if(tmpb__ret_167 == null) tmpb__ret_167 = new List<protocol.v2.IntIntME>();
				{int allocate__rv__token__10=reader.FieldNumber;do {ProtoBuf.SubItemToken tmpToken_171=ProtoBuf.ProtoReader.StartSubItem(reader);{protocol.v2.IntIntME _v_10=null; _v_10=Read(_v_10,reader);tmpb__ret_167.Add(_v_10);};ProtoBuf.ProtoReader.EndSubItem(tmpToken_171, reader);} while (reader.TryReadFieldHeader(allocate__rv__token__10));};
				break;
			case 7:
				if(instance == null) { protocol.v2.GameRondaData tmpObj_8 = new protocol.v2.GameRondaData(); ProtoBuf.ProtoReader.NoteObject(tmpObj_8, reader); instance = tmpObj_8;}
				// Same pattern for field 7.
				List<protocol.v2.IntIntME> tmpb__ret_172 = instance.competitionTimes;
				if(tmpb__ret_172 == null) tmpb__ret_172 = new List<protocol.v2.IntIntME>();
				{int allocate__rv__token__11=reader.FieldNumber;do {ProtoBuf.SubItemToken tmpToken_176=ProtoBuf.ProtoReader.StartSubItem(reader);{protocol.v2.IntIntME _v_11=null; _v_11=Read(_v_11,reader);tmpb__ret_172.Add(_v_11);};ProtoBuf.ProtoReader.EndSubItem(tmpToken_176, reader);} while (reader.TryReadFieldHeader(allocate__rv__token__11));};
				break;
			case 8:
				if(instance == null) { protocol.v2.GameRondaData tmpObj_9 = new protocol.v2.GameRondaData(); ProtoBuf.ProtoReader.NoteObject(tmpObj_9, reader); instance = tmpObj_9;}
				// Same pattern for field 8.
				List<protocol.v2.IntIntME> tmpb__ret_177 = instance.competitionWins;
				if(tmpb__ret_177 == null) tmpb__ret_177 = new List<protocol.v2.IntIntME>();
				{int allocate__rv__token__16=reader.FieldNumber;do {ProtoBuf.SubItemToken tmpToken_181=ProtoBuf.ProtoReader.StartSubItem(reader);{protocol.v2.IntIntME _v_16=null; _v_16=Read(_v_16,reader);tmpb__ret_177.Add(_v_16);};ProtoBuf.ProtoReader.EndSubItem(tmpToken_181, reader);} while (reader.TryReadFieldHeader(allocate__rv__token__16));};
				break;
			// An unrecognised field number is not dropped. AppendExtensionData stores the raw
			// field on the instance, so the instance must exist first.
			default:
				if (instance == null) { protocol.v2.GameRondaData tmpObj_10 = new protocol.v2.GameRondaData(); ProtoBuf.ProtoReader.NoteObject(tmpObj_10, reader); instance = tmpObj_10;}
				reader.AppendExtensionData(instance);
				break;
		}
		}
		// An empty message still yields a fresh object, so this Read never returns null. A
		// non-null instance passed in is returned as it is.
		if (instance == null) {
			{ protocol.v2.GameRondaData tmpObj_11 = new protocol.v2.GameRondaData(); ProtoBuf.ProtoReader.NoteObject(tmpObj_11, reader); instance = tmpObj_11;}
		}
		return instance;
	}


	/// <summary>
	/// Writes isSuccess as field 1 and each string in ids as its own field-2 record. For example,
	/// ids ["a","b"] produces two field-2 entries after one field-1 entry.
	/// </summary>
	private static void Write(protocol.v2.GetAllMailItemAnswer instance, ProtoBuf.ProtoWriter writer)
	{
		// Only the exact class is accepted, because this method knows only its own fields. A
		// subclass is rejected through ThrowUnexpectedSubtype. A null instance fails at GetType
		// with a NullReferenceException.
		if (instance.GetType() != typeof(protocol.v2.GetAllMailItemAnswer)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GetAllMailItemAnswer), instance.GetType());
		}
		var tmpVal__0 = instance.isSuccess;
		// isSuccess is written even when it is false, so the field is always present on the wire.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteBoolean(tmpVal__0, writer);
		// A null list writes nothing, and so does an empty list; a reader cannot tell the two
		// apart.
		var tmpList__0 = instance.ids;
		if(tmpList__0 != null)
		{
			// The enumerator sits in a using block so it is disposed after the loop.
			using(var _i_1=((global::System.Collections.Generic.IEnumerable<string>)tmpList__0).GetEnumerator()) while(_i_1.MoveNext())
			{
				string item = _i_1.Current;
				{
					// Each element gets its own header with the length-delimited wire type,
					// matching the per-record loop in the Read below.
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
					ProtoBuf.ProtoWriter.WriteString(item, writer);
				};
			};
		}
		// Extension data captured by an earlier Read is written after the known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads isSuccess from field 1 and collects field-2 strings. Other numbers go to extension
	/// data. The instance is created lazily, as in the other Reads.
	/// </summary>
	private static protocol.v2.GetAllMailItemAnswer Read(protocol.v2.GetAllMailItemAnswer instance, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while((fieldNumber= reader.ReadFieldHeader())>0) {
		switch(fieldNumber)
		{
			case 1:
				if(instance == null) { protocol.v2.GetAllMailItemAnswer tmpObj_0 = new protocol.v2.GetAllMailItemAnswer(); ProtoBuf.ProtoReader.NoteObject(tmpObj_0, reader); instance = tmpObj_0;}
				{bool tmpb__ret_2 = reader.ReadBoolean();instance.isSuccess = tmpb__ret_2;};
				break;
			case 2:
				if(instance == null) { protocol.v2.GetAllMailItemAnswer tmpObj_1 = new protocol.v2.GetAllMailItemAnswer(); ProtoBuf.ProtoReader.NoteObject(tmpObj_1, reader); instance = tmpObj_1;}
				// Strings are appended to the list the instance already holds. The do/while below
				// keeps reading while the next header is again field 2.
				List<string> tmpb__ret_3 = instance.ids;
				if(tmpb__ret_3 == null) tmpb__ret_3 = new List<string>();
				{int allocate__rv__token__1=reader.FieldNumber;do {System.String _v_1=reader.ReadString();tmpb__ret_3.Add(_v_1);} while (reader.TryReadFieldHeader(allocate__rv__token__1));};
				break;
			default:
				if (instance == null) { protocol.v2.GetAllMailItemAnswer tmpObj_2 = new protocol.v2.GetAllMailItemAnswer(); ProtoBuf.ProtoReader.NoteObject(tmpObj_2, reader); instance = tmpObj_2;}
				reader.AppendExtensionData(instance);
				break;
		}
		}
		if (instance == null) {
			{ protocol.v2.GetAllMailItemAnswer tmpObj_3 = new protocol.v2.GetAllMailItemAnswer(); ProtoBuf.ProtoReader.NoteObject(tmpObj_3, reader); instance = tmpObj_3;}
		}
		return instance;
	}


	/// <summary>
	/// This message has no known fields, so only its extension data is written. An instance with
	/// none produces an empty body.
	/// </summary>
	private static void Write(protocol.v2.GetAllMailItemRequest instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(protocol.v2.GetAllMailItemRequest)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GetAllMailItemRequest), instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// There are no known field numbers here, so every field lands in the default case and is kept
	/// as extension data.
	/// </summary>
	private static protocol.v2.GetAllMailItemRequest Read(protocol.v2.GetAllMailItemRequest instance, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while((fieldNumber= reader.ReadFieldHeader())>0) {
		switch(fieldNumber)
		{
			default:
				if (instance == null) { protocol.v2.GetAllMailItemRequest tmpObj_1 = new protocol.v2.GetAllMailItemRequest(); ProtoBuf.ProtoReader.NoteObject(tmpObj_1, reader); instance = tmpObj_1;}
				reader.AppendExtensionData(instance);
				break;
		}
		}
		// Ensures an empty message still returns an object rather than null.
		if (instance == null) {
			{ protocol.v2.GetAllMailItemRequest tmpObj_2 = new protocol.v2.GetAllMailItemRequest(); ProtoBuf.ProtoReader.NoteObject(tmpObj_2, reader); instance = tmpObj_2;}
		}
		return instance;
	}


	/// <summary>
	/// Writes info as field 1, a nested GameReportInfo message, and omits it when info is null.
	/// </summary>
	private static void Write(protocol.v2.GetDetailReportAnswer instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(protocol.v2.GetDetailReportAnswer)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GetDetailReportAnswer), instance.GetType());
		}
		var tmpVal__0 = instance.info;
		if(tmpVal__0 != null)
		{
			// The nested message uses the length-delimited wire type. StartSubItem opens a length
			// prefix, the nested Write fills the body, and EndSubItem completes the prefix. The
			// three calls must stay in this order.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken tmpToken__info_3 = ProtoBuf.ProtoWriter.StartSubItem((global::protocol.v2.GameReportInfo)tmpVal__0, writer);
			Write(((global::protocol.v2.GameReportInfo)tmpVal__0), writer);
			ProtoBuf.ProtoWriter.EndSubItem(tmpToken__info_3, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads field 1 into info as a nested message and keeps other fields as extension data.
	/// </summary>
	private static protocol.v2.GetDetailReportAnswer Read(protocol.v2.GetDetailReportAnswer instance, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while((fieldNumber= reader.ReadFieldHeader())>0) {
		switch(fieldNumber)
		{
			case 1:
				if(instance == null) { protocol.v2.GetDetailReportAnswer tmpObj_3 = new protocol.v2.GetDetailReportAnswer(); ProtoBuf.ProtoReader.NoteObject(tmpObj_3, reader); instance = tmpObj_3;}
				// The existing info is passed to the nested Read, so incoming nested fields merge
				// into it rather than replacing it.
				var __typeref_protocol_v2_GameReportInfo_194
				= instance.info;
				{global::protocol.v2.GameReportInfo tmpVal_4 = __typeref_protocol_v2_GameReportInfo_194;
				ProtoBuf.SubItemToken tmpToken_196 = ProtoBuf.ProtoReader.StartSubItem(reader);
				tmpVal_4=Read(tmpVal_4,reader);
				// EndSubItem must run before the next header is read. info is updated only when
				// the nested Read produced a non-null value.
				ProtoBuf.ProtoReader.EndSubItem(tmpToken_196, reader);if (tmpVal_4 != null) { instance.info = ((global::protocol.v2.GameReportInfo) tmpVal_4);};}
				break;
			default:
				if (instance == null) { protocol.v2.GetDetailReportAnswer tmpObj_4 = new protocol.v2.GetDetailReportAnswer(); ProtoBuf.ProtoReader.NoteObject(tmpObj_4, reader); instance = tmpObj_4;}
				reader.AppendExtensionData(instance);
				break;
		}
		}
		if (instance == null) {
			{ protocol.v2.GetDetailReportAnswer tmpObj_5 = new protocol.v2.GetDetailReportAnswer(); ProtoBuf.ProtoReader.NoteObject(tmpObj_5, reader); instance = tmpObj_5;}
		}
		return instance;
	}


	/// <summary>
	/// Writes id as field 1 only when it is non-null. There is no check for an empty string, so ""
	/// is still written.
	/// </summary>
	private static void Write(protocol.v2.GetDetailReportRequest instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(protocol.v2.GetDetailReportRequest)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GetDetailReportRequest), instance.GetType());
		}
		var tmpVal__0 = instance.id;
		if(tmpVal__0 != null)
		{
			// Strings use the length-delimited wire type.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(tmpVal__0, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads field 1 into id and routes any other field to extension data.
	/// </summary>
	private static protocol.v2.GetDetailReportRequest Read(protocol.v2.GetDetailReportRequest instance, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while((fieldNumber= reader.ReadFieldHeader())>0) {
		switch(fieldNumber)
		{
			case 1:
				if(instance == null) { protocol.v2.GetDetailReportRequest tmpObj_5 = new protocol.v2.GetDetailReportRequest(); ProtoBuf.ProtoReader.NoteObject(tmpObj_5, reader); instance = tmpObj_5;}
				{string tmpb__ret_225 = reader.ReadString();if (tmpb__ret_225 != null) { instance.id = tmpb__ret_225;};}
				break;
			default:
				if (instance == null) { protocol.v2.GetDetailReportRequest tmpObj_6 = new protocol.v2.GetDetailReportRequest(); ProtoBuf.ProtoReader.NoteObject(tmpObj_6, reader); instance = tmpObj_6;}
				reader.AppendExtensionData(instance);
				break;
		}
		}
		if (instance == null) {
			{ protocol.v2.GetDetailReportRequest tmpObj_7 = new protocol.v2.GetDetailReportRequest(); ProtoBuf.ProtoReader.NoteObject(tmpObj_7, reader); instance = tmpObj_7;}
		}
		return instance;
	}


	/// <summary>
	/// Writes room as field 1, a nested BaseRoomInfo, using the same StartSubItem/Write/EndSubItem
	/// sequence. Nothing is written when room is null.
	/// </summary>
	private static void Write(protocol.v2.GetLastRoomAnswer instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(protocol.v2.GetLastRoomAnswer)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GetLastRoomAnswer), instance.GetType());
		}
		var tmpVal__0 = instance.room;
		if(tmpVal__0 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken tmpToken__room_248 = ProtoBuf.ProtoWriter.StartSubItem((global::protocol.v2.BaseRoomInfo)tmpVal__0, writer);
			Write(((global::protocol.v2.BaseRoomInfo)tmpVal__0), writer);
			ProtoBuf.ProtoWriter.EndSubItem(tmpToken__room_248, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads field 1 as a nested BaseRoomInfo and merges it into any existing room.
	/// </summary>
	private static protocol.v2.GetLastRoomAnswer Read(protocol.v2.GetLastRoomAnswer instance, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while((fieldNumber= reader.ReadFieldHeader())>0) {
		switch(fieldNumber)
		{
			case 1:
				if(instance == null) { protocol.v2.GetLastRoomAnswer tmpObj_8 = new protocol.v2.GetLastRoomAnswer(); ProtoBuf.ProtoReader.NoteObject(tmpObj_8, reader); instance = tmpObj_8;}
				var __typeref_protocol_v2_BaseRoomInfo_251
				= instance.room;
				{global::protocol.v2.BaseRoomInfo tmpVal_9 = __typeref_protocol_v2_BaseRoomInfo_251;
				ProtoBuf.SubItemToken tmpToken_253 = ProtoBuf.ProtoReader.StartSubItem(reader);
				tmpVal_9=Read(tmpVal_9,reader);
				// room is replaced only when the nested Read returned non-null; the sub-item is
				// closed first.
				ProtoBuf.ProtoReader.EndSubItem(tmpToken_253, reader);if (tmpVal_9 != null) { instance.room = ((global::protocol.v2.BaseRoomInfo) tmpVal_9);};}
				break;
			default:
				if (instance == null) { protocol.v2.GetLastRoomAnswer tmpObj_9 = new protocol.v2.GetLastRoomAnswer(); ProtoBuf.ProtoReader.NoteObject(tmpObj_9, reader); instance = tmpObj_9;}
				reader.AppendExtensionData(instance);
				break;
		}
		}
		if (instance == null) {
			{ protocol.v2.GetLastRoomAnswer tmpObj_10 = new protocol.v2.GetLastRoomAnswer(); ProtoBuf.ProtoReader.NoteObject(tmpObj_10, reader); instance = tmpObj_10;}
		}
		return instance;
	}


	/// <summary>
	/// This request has no known fields; only extension data reaches the writer.
	/// </summary>
	private static void Write(protocol.v2.GetLastRoomRequest instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(protocol.v2.GetLastRoomRequest)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GetLastRoomRequest), instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Every field of this request is unknown to the code and is kept as extension data.
	/// </summary>
	private static protocol.v2.GetLastRoomRequest Read(protocol.v2.GetLastRoomRequest instance, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while((fieldNumber= reader.ReadFieldHeader())>0) {
		switch(fieldNumber)
		{
			default:
				if (instance == null) { protocol.v2.GetLastRoomRequest tmpObj_11 = new protocol.v2.GetLastRoomRequest(); ProtoBuf.ProtoReader.NoteObject(tmpObj_11, reader); instance = tmpObj_11;}
				reader.AppendExtensionData(instance);
				break;
		}
		}
		if (instance == null) {
			{ protocol.v2.GetLastRoomRequest tmpObj_12 = new protocol.v2.GetLastRoomRequest(); ProtoBuf.ProtoReader.NoteObject(tmpObj_12, reader); instance = tmpObj_12;}
		}
		return instance;
	}


	/// <summary>
	/// Writes mailId as field 1 when it is non-null. isSuccess is always written as field 2, even
	/// when false.
	/// </summary>
	private static void Write(protocol.v2.GetMailItemAnswer instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(protocol.v2.GetMailItemAnswer)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GetMailItemAnswer), instance.GetType());
		}
		var tmpVal__0 = instance.mailId;
		if(tmpVal__0 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(tmpVal__0, writer);
		}
		var tmpVal__1 = instance.isSuccess;
		// The boolean is encoded as a varint.
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteBoolean(tmpVal__1, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads mailId from field 1 and isSuccess from field 2. If mailId arrives more than once, the
	/// last non-null value wins.
	/// </summary>
	private static protocol.v2.GetMailItemAnswer Read(protocol.v2.GetMailItemAnswer instance, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while((fieldNumber= reader.ReadFieldHeader())>0) {
		switch(fieldNumber)
		{
			case 1:
				if(instance == null) { protocol.v2.GetMailItemAnswer tmpObj_13 = new protocol.v2.GetMailItemAnswer(); ProtoBuf.ProtoReader.NoteObject(tmpObj_13, reader); instance = tmpObj_13;}
				{string tmpb__ret_293 = reader.ReadString();if (tmpb__ret_293 != null) { instance.mailId = tmpb__ret_293;};}
				break;
			case 2:
				if(instance == null) { protocol.v2.GetMailItemAnswer tmpObj_14 = new protocol.v2.GetMailItemAnswer(); ProtoBuf.ProtoReader.NoteObject(tmpObj_14, reader); instance = tmpObj_14;}
				{bool tmpb__ret_296 = reader.ReadBoolean();instance.isSuccess = tmpb__ret_296;};
				break;
			default:
				if (instance == null) { protocol.v2.GetMailItemAnswer tmpObj_15 = new protocol.v2.GetMailItemAnswer(); ProtoBuf.ProtoReader.NoteObject(tmpObj_15, reader); instance = tmpObj_15;}
				reader.AppendExtensionData(instance);
				break;
		}
		}
		if (instance == null) {
			{ protocol.v2.GetMailItemAnswer tmpObj_16 = new protocol.v2.GetMailItemAnswer(); ProtoBuf.ProtoReader.NoteObject(tmpObj_16, reader); instance = tmpObj_16;}
		}
		return instance;
	}


	/// <summary>
	/// Writes mailId as field 1 when it is non-null, then extension data.
	/// </summary>
	private static void Write(protocol.v2.GetMailItemRequest instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(protocol.v2.GetMailItemRequest)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GetMailItemRequest), instance.GetType());
		}
		var tmpVal__0 = instance.mailId;
		if(tmpVal__0 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(tmpVal__0, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads mailId from field 1 and stores any other field as extension data.
	/// </summary>
	private static protocol.v2.GetMailItemRequest Read(protocol.v2.GetMailItemRequest instance, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while((fieldNumber= reader.ReadFieldHeader())>0) {
		switch(fieldNumber)
		{
			case 1:
				if(instance == null) { protocol.v2.GetMailItemRequest tmpObj_17 = new protocol.v2.GetMailItemRequest(); ProtoBuf.ProtoReader.NoteObject(tmpObj_17, reader); instance = tmpObj_17;}
				{string tmpb__ret_311 = reader.ReadString();if (tmpb__ret_311 != null) { instance.mailId = tmpb__ret_311;};}
				break;
			default:
				if (instance == null) { protocol.v2.GetMailItemRequest tmpObj_18 = new protocol.v2.GetMailItemRequest(); ProtoBuf.ProtoReader.NoteObject(tmpObj_18, reader); instance = tmpObj_18;}
				reader.AppendExtensionData(instance);
				break;
		}
		}
		if (instance == null) {
			{ protocol.v2.GetMailItemRequest tmpObj_19 = new protocol.v2.GetMailItemRequest(); ProtoBuf.ProtoReader.NoteObject(tmpObj_19, reader); instance = tmpObj_19;}
		}
		return instance;
	}


	/// <summary>
	/// Writes each MailInfo in the mials list as its own length-delimited field-1 sub-message, then
	/// size as field 2. size is written even when it is zero.
	/// </summary>
	private static void Write(protocol.v2.GetMailListAnswer instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(protocol.v2.GetMailListAnswer)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GetMailListAnswer), instance.GetType());
		}
		var tmpList__0 = instance.mials;
		if(tmpList__0 != null)
		{
			// A null mials list writes no field-1 records at all.
			using(var _i_2=((global::System.Collections.Generic.IEnumerable<global::protocol.v2.MailInfo>)tmpList__0).GetEnumerator()) while(_i_2.MoveNext())
			{
				global::protocol.v2.MailInfo item = _i_2.Current;
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
					// Every element is wrapped in its own StartSubItem/EndSubItem, so each carries
					// its own length prefix.
					ProtoBuf.SubItemToken tmpToken__mials_334 = ProtoBuf.ProtoWriter.StartSubItem((global::protocol.v2.MailInfo)item, writer);
					Write(((global::protocol.v2.MailInfo)item), writer);
					ProtoBuf.ProtoWriter.EndSubItem(tmpToken__mials_334, writer);
				};
			};
		}
		var tmpVal__1 = instance.size;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(tmpVal__1, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads field 1 as repeated MailInfo sub-messages and field 2 as the Int32 size.
	/// </summary>
	private static protocol.v2.GetMailListAnswer Read(protocol.v2.GetMailListAnswer instance, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while((fieldNumber= reader.ReadFieldHeader())>0) {
		switch(fieldNumber)
		{
			case 1:
				if(instance == null) { protocol.v2.GetMailListAnswer tmpObj_20 = new protocol.v2.GetMailListAnswer(); ProtoBuf.ProtoReader.NoteObject(tmpObj_20, reader); instance = tmpObj_20;}
				// Parsed MailInfo elements are appended to the list the instance already holds.
				List<global::protocol.v2.MailInfo> tmpb__ret_337 = instance.mials;
				if(tmpb__ret_337 == null) tmpb__ret_337 = new List<global::protocol.v2.MailInfo>();
				{int allocate__rv__token__1=reader.FieldNumber;do {{global::protocol.v2.MailInfo _v_1=null; var __typeref_protocol_v2_MailInfo_339
				= _v_1;
				{global::protocol.v2.MailInfo tmpVal_1 = __typeref_protocol_v2_MailInfo_339;
				// Each element starts from null, so every sub-message produces a separate MailInfo
				// object rather than merging into an earlier one.
				ProtoBuf.SubItemToken tmpToken_341 = ProtoBuf.ProtoReader.StartSubItem(reader);
				tmpVal_1=Read(tmpVal_1,reader);
				// The element is added even if the nested Read returned null. The loop repeats
				// while the next header is again field 1.
				ProtoBuf.ProtoReader.EndSubItem(tmpToken_341, reader); _v_1 = tmpVal_1;}tmpb__ret_337.Add(_v_1);};} while (reader.TryReadFieldHeader(allocate__rv__token__1));};
				break;
			case 2:
				if(instance == null) { protocol.v2.GetMailListAnswer tmpObj_21 = new protocol.v2.GetMailListAnswer(); ProtoBuf.ProtoReader.NoteObject(tmpObj_21, reader); instance = tmpObj_21;}
				{int tmpb__ret_347 = reader.ReadInt32();instance.size = tmpb__ret_347;};
				break;
			default:
				if (instance == null) { protocol.v2.GetMailListAnswer tmpObj_22 = new protocol.v2.GetMailListAnswer(); ProtoBuf.ProtoReader.NoteObject(tmpObj_22, reader); instance = tmpObj_22;}
				reader.AppendExtensionData(instance);
				break;
		}
		}
		if (instance == null) {
			{ protocol.v2.GetMailListAnswer tmpObj_23 = new protocol.v2.GetMailListAnswer(); ProtoBuf.ProtoReader.NoteObject(tmpObj_23, reader); instance = tmpObj_23;}
		}
		return instance;
	}


	/// <summary>
	/// This request has no known fields and writes only extension data.
	/// </summary>
	private static void Write(protocol.v2.GetMailListRequest instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(protocol.v2.GetMailListRequest)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GetMailListRequest), instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Every incoming field is kept as extension data.
	/// </summary>
	private static protocol.v2.GetMailListRequest Read(protocol.v2.GetMailListRequest instance, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while((fieldNumber= reader.ReadFieldHeader())>0) {
		switch(fieldNumber)
		{
			default:
				if (instance == null) { protocol.v2.GetMailListRequest tmpObj_24 = new protocol.v2.GetMailListRequest(); ProtoBuf.ProtoReader.NoteObject(tmpObj_24, reader); instance = tmpObj_24;}
				reader.AppendExtensionData(instance);
				break;
		}
		}
		if (instance == null) {
			{ protocol.v2.GetMailListRequest tmpObj_25 = new protocol.v2.GetMailListRequest(); ProtoBuf.ProtoReader.NoteObject(tmpObj_25, reader); instance = tmpObj_25;}
		}
		return instance;
	}


	/// <summary>
	/// This request has no known fields and writes only extension data.
	/// </summary>
	private static void Write(protocol.v2.GetNowProcessInfoRequest instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(protocol.v2.GetNowProcessInfoRequest)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GetNowProcessInfoRequest), instance.GetType());
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Every incoming field is kept as extension data, and an empty message returns a new instance.
	/// </summary>
	private static protocol.v2.GetNowProcessInfoRequest Read(protocol.v2.GetNowProcessInfoRequest instance, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while((fieldNumber= reader.ReadFieldHeader())>0) {
		switch(fieldNumber)
		{
			default:
				if (instance == null) { protocol.v2.GetNowProcessInfoRequest tmpObj_26 = new protocol.v2.GetNowProcessInfoRequest(); ProtoBuf.ProtoReader.NoteObject(tmpObj_26, reader); instance = tmpObj_26;}
				reader.AppendExtensionData(instance);
				break;
		}
		}
		if (instance == null) {
			{ protocol.v2.GetNowProcessInfoRequest tmpObj_27 = new protocol.v2.GetNowProcessInfoRequest(); ProtoBuf.ProtoReader.NoteObject(tmpObj_27, reader); instance = tmpObj_27;}
		}
		return instance;
	}


	/// <summary>
	/// Unlike the writers above, this one skips default scalar values. id is left out when it is
	/// null or "", and type, page, maxSize and upTime are left out when they are zero. For example,
	/// type 0 with page 3 writes only field 3 with the varint 3. A reader then leaves the skipped
	/// fields at whatever value they already hold.
	/// </summary>
	private static void Write(protocol.v2.GetRankByPageAnswer instance, ProtoBuf.ProtoWriter writer)
	{
		if (instance.GetType() != typeof(protocol.v2.GetRankByPageAnswer)) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GetRankByPageAnswer), instance.GetType());
		}
		var tmpVal__0 = instance.id;
		if(tmpVal__0 != null)
		{
			// An empty id is treated like a null id and produces no field 1.
			if(tmpVal__0 != "")
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.ProtoWriter.WriteString(tmpVal__0, writer);
			}
		}
		var tmpVal__1 = instance.type;
		// Only zero is skipped, so a negative type is still written as a varint.
		if(tmpVal__1 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(tmpVal__1, writer);
		}
		var tmpVal__2 = instance.page;
		// page follows the same zero-skip rule as type.
		if(tmpVal__2 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(tmpVal__2, writer);
		}
		var tmpList__0 = instance.players;
		// Each RemotePlayerInfo in players becomes its own field-4 sub-message. A null list writes
		// none.
		if(tmpList__0 != null)
		{
			using(var _i_4=((global::System.Collections.Generic.IEnumerable<global::protocol.v2.RemotePlayerInfo>)tmpList__0).GetEnumerator()) while(_i_4.MoveNext())
			{
				global::protocol.v2.RemotePlayerInfo item = _i_4.Current;
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
					ProtoBuf.SubItemToken tmpToken__players_399 = ProtoBuf.ProtoWriter.StartSubItem((global::protocol.v2.RemotePlayerInfo)item, writer);
					Write(((global::protocol.v2.RemotePlayerInfo)item), writer);
					ProtoBuf.ProtoWriter.EndSubItem(tmpToken__players_399, writer);
				};
			};
		}
		var tmpVal__4 = instance.self;
		// self is written as a single nested SelfRankInfo in field 5 only when it is non-null.
		if(tmpVal__4 != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken tmpToken__self_410 = ProtoBuf.ProtoWriter.StartSubItem((global::protocol.v2.SelfRankInfo)tmpVal__4, writer);
			Write(((global::protocol.v2.SelfRankInfo)tmpVal__4), writer);
			ProtoBuf.ProtoWriter.EndSubItem(tmpToken__self_410, writer);
		}
		var tmpVal__5 = instance.upTime;
		// upTime is an Int64, so it is compared with 0L and written with WriteInt64 as field 6.
		if(tmpVal__5 != 0L)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt64(tmpVal__5, writer);
		}
		var tmpVal__6 = instance.maxSize;
		// maxSize follows the same zero-skip rule and goes out as field 7.
		if(tmpVal__6 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(tmpVal__6, writer);
		}
		// Extension data follows the known fields 1 to 7.
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}
}
