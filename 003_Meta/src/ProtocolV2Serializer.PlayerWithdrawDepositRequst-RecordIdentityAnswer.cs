public sealed partial class ProtocolV2Serializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Serializes the request as protobuf fields 1 to 3, then any retained unknown fields. The
	/// caller passes a non-null instance and a writer positioned inside the enclosing message or
	/// sub-item.
	/// </summary>
	private static void Write(protocol.v2.PlayerWithdrawDepositRequst value, ProtoBuf.ProtoWriter dest) {
		// Only the exact declared type is accepted. A derived instance would have its extra
		// members dropped, because only the fields below are written, so it fails early through
		// ThrowUnexpectedSubtype.
		if (!(value.GetType().TypeHandle.Equals(typeof(protocol.v2.PlayerWithdrawDepositRequst).TypeHandle))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerWithdrawDepositRequst), value.GetType());
		}
		int amount = value.amount;
		// amount is written even when it is zero. The header is (1 << 3) | 0 = 8, so an amount of
		// 150 becomes the bytes 0x08 0x96 0x01. Under protobuf's int32 rule, a negative amount is
		// sign-extended to a ten-byte varint.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(amount, dest);
		string alipayCcount = value.alipayCcount;
		// A null string is left out entirely rather than written as empty. A reader merging into
		// an existing instance then keeps whatever that member already held.
		if (alipayCcount != null) {
			// The header for a length-delimited field 2 is (2 << 3) | 2 = 18. It is followed by
			// the UTF-8 byte length and then the bytes.
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(alipayCcount, dest);
		}
		string realName = value.realName;
		if (realName != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(realName, dest);
		}
		// Re-emits fields that an earlier read stored because this code has no member for them. A
		// message read and written back unchanged therefore keeps those fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Decodes fields into value. It merges when the caller passes an existing instance, creates
	/// one lazily when value is null, and returns the instance it filled.
	/// </summary>
	private static protocol.v2.PlayerWithdrawDepositRequst Read(protocol.v2.PlayerWithdrawDepositRequst value, ProtoBuf.ProtoReader source) {
		int field;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. Fields may arrive in any order, and a repeated scalar field overwrites the earlier
		// value.
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					// Each case repeats this because any field can come first. The instance is
					// made on the first field seen and registered with NoteObject, so the reader's
					// object tracking knows it before its members are filled.
					if (value == null) {
						protocol.v2.PlayerWithdrawDepositRequst tmp = new protocol.v2.PlayerWithdrawDepositRequst();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						value = tmp;
					}
					// ReadInt32 decodes the varint. A ten-byte sign-extended varint comes back as
					// the negative int it was written from.
					int tmp0 = source.ReadInt32();
					value.amount = tmp0;
					break;
				}
				case 2: {
					if (value == null) {
						protocol.v2.PlayerWithdrawDepositRequst tmp1 = new protocol.v2.PlayerWithdrawDepositRequst();
						ProtoBuf.ProtoReader.NoteObject(tmp1, source);
						value = tmp1;
					}
					string tmp2 = source.ReadString();
					// The member is assigned only when the read string is non-null, so a merge
					// target keeps its prior text otherwise.
					if (tmp2 != null) {
						value.alipayCcount = tmp2;
					}
					break;
				}
				case 3: {
					if (value == null) {
						protocol.v2.PlayerWithdrawDepositRequst tmp3 = new protocol.v2.PlayerWithdrawDepositRequst();
						ProtoBuf.ProtoReader.NoteObject(tmp3, source);
						value = tmp3;
					}
					string tmp4 = source.ReadString();
					if (tmp4 != null) {
						value.realName = tmp4;
					}
					break;
				}
				default: {
					if (value == null) {
						protocol.v2.PlayerWithdrawDepositRequst tmp5 = new protocol.v2.PlayerWithdrawDepositRequst();
						ProtoBuf.ProtoReader.NoteObject(tmp5, source);
						value = tmp5;
					}
					// An unknown field number is stored with the instance instead of being
					// dropped. The matching Write replays it later through AppendExtensionData.
					source.AppendExtensionData(value);
					break;
				}
			}
		}
		// An empty payload produces no field headers, so without this step the method would return
		// the caller's null. A fresh default instance is returned instead.
		if (value == null) {
			protocol.v2.PlayerWithdrawDepositRequst tmp6 = new protocol.v2.PlayerWithdrawDepositRequst();
			ProtoBuf.ProtoReader.NoteObject(tmp6, source);
			value = tmp6;
		}
		return value;
	}
	/// <summary>
	/// Writes the three coordinates as Fixed32 floats, each one even at 0.0f. Every Pot therefore
	/// costs 15 bytes before extension data: three one-byte headers of (n &lt;&lt; 3) | 5, plus 4
	/// bytes per value.
	/// </summary>
	private static void Write(protocol.v2.Pot value, ProtoBuf.ProtoWriter dest) {
		if (!(value.GetType().TypeHandle.Equals(typeof(protocol.v2.Pot).TypeHandle))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.Pot), value.GetType());
		}
		float x = value.x;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(x, dest);
		float y = value.y;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(y, dest);
		float z = value.z;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Fixed32, dest);
		ProtoBuf.ProtoWriter.WriteSingle(z, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Uses the same merge-or-create loop as the other readers. ReadSingle consumes the 4 bytes
	/// that WriteSingle emitted for each coordinate.
	/// </summary>
	private static protocol.v2.Pot Read(protocol.v2.Pot value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					if (value == null) {
						protocol.v2.Pot tmp = new protocol.v2.Pot();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						value = tmp;
					}
					float tmp0 = source.ReadSingle();
					value.x = tmp0;
					break;
				}
				case 2: {
					if (value == null) {
						protocol.v2.Pot tmp1 = new protocol.v2.Pot();
						ProtoBuf.ProtoReader.NoteObject(tmp1, source);
						value = tmp1;
					}
					float tmp2 = source.ReadSingle();
					value.y = tmp2;
					break;
				}
				case 3: {
					if (value == null) {
						protocol.v2.Pot tmp3 = new protocol.v2.Pot();
						ProtoBuf.ProtoReader.NoteObject(tmp3, source);
						value = tmp3;
					}
					float tmp4 = source.ReadSingle();
					value.z = tmp4;
					break;
				}
				default: {
					if (value == null) {
						protocol.v2.Pot tmp5 = new protocol.v2.Pot();
						ProtoBuf.ProtoReader.NoteObject(tmp5, source);
						value = tmp5;
					}
					source.AppendExtensionData(value);
					break;
				}
			}
		}
		if (value == null) {
			protocol.v2.Pot tmp6 = new protocol.v2.Pot();
			ProtoBuf.ProtoReader.NoteObject(tmp6, source);
			value = tmp6;
		}
		return value;
	}
	/// <summary>
	/// Fields 1 to 4 are written unconditionally. Fields 5, 7, 10 and 11 are written only when
	/// non-zero, and the nested data and both lists only when non-null.
	/// </summary>
	private static void Write(protocol.v2.ProcessData value, ProtoBuf.ProtoWriter dest) {
		if (!(value.GetType().TypeHandle.Equals(typeof(protocol.v2.ProcessData).TypeHandle))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.ProcessData), value.GetType());
		}
		int operProcess = value.operProcess;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(operProcess, dest);
		int countdown = value.countdown;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(countdown, dest);
		int day = value.day;
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(day, dest);
		int dayornight = value.dayornight;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(dayornight, dest);
		int drug = value.drug;
		// 0 is the protobuf default, so drug is omitted when it is 0. A reader starting from a new
		// instance gets 0 back, but merging into an existing instance keeps its old drug value.
		if (drug != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(drug, dest);
		}
		protocol.v2.SkillTriggerData data = value.data;
		if (data != null) {
			// The nested object is length-delimited under a WireType.String header. StartSubItem
			// opens the block and EndSubItem closes it with the returned token, so the pair must
			// wrap the recursive Write in this order.
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(data, dest);
			Write(data, dest);
			ProtoBuf.ProtoWriter.EndSubItem(token, dest);
		}
		long timePoint = value.timePoint;
		// timePoint is a 64-bit varint and is left out at 0. A negative value would take ten
		// bytes.
		if (timePoint != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(timePoint, dest);
		}
		System.Collections.Generic.List<string> objsStr = value.objsStr;
		if (objsStr != null) {
			{
				// Repeated strings are written unpacked, with one field-8 header per element.
				// Three items produce three header, length and bytes groups, in list order.
				foreach (string item0 in objsStr) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
					ProtoBuf.ProtoWriter.WriteString(item0, dest);
				}
			}
		}
		System.Collections.Generic.List<int> objsInt = value.objsInt;
		if (objsInt != null) {
			{
				// Integers are also written unpacked, one field-9 header per element, although the
				// reader below also accepts the packed form.
				foreach (int item1 in objsInt) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
					ProtoBuf.ProtoWriter.WriteInt32(item1, dest);
				}
			}
		}
		long daybreak = value.daybreak;
		// daybreak, like timePoint, uses Int64 and is skipped when 0, so values beyond the int32
		// range survive the round trip.
		if (daybreak != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(daybreak, dest);
		}
		int nightCountdown = value.nightCountdown;
		if (nightCountdown != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(nightCountdown, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Merges the eleven known field numbers into value. Scalars overwrite, the nested data object
	/// is merged into the existing one, and list fields add their elements.
	/// </summary>
	private static protocol.v2.ProcessData Read(protocol.v2.ProcessData value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					if (value == null) {
						protocol.v2.ProcessData tmp = new protocol.v2.ProcessData();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						value = tmp;
					}
					int tmp0 = source.ReadInt32();
					value.operProcess = tmp0;
					break;
				}
				case 2: {
					if (value == null) {
						protocol.v2.ProcessData tmp1 = new protocol.v2.ProcessData();
						ProtoBuf.ProtoReader.NoteObject(tmp1, source);
						value = tmp1;
					}
					int tmp2 = source.ReadInt32();
					value.countdown = tmp2;
					break;
				}
				case 3: {
					if (value == null) {
						protocol.v2.ProcessData tmp3 = new protocol.v2.ProcessData();
						ProtoBuf.ProtoReader.NoteObject(tmp3, source);
						value = tmp3;
					}
					int tmp4 = source.ReadInt32();
					value.day = tmp4;
					break;
				}
				case 4: {
					if (value == null) {
						protocol.v2.ProcessData tmp5 = new protocol.v2.ProcessData();
						ProtoBuf.ProtoReader.NoteObject(tmp5, source);
						value = tmp5;
					}
					int tmp6 = source.ReadInt32();
					value.dayornight = tmp6;
					break;
				}
				case 5: {
					if (value == null) {
						protocol.v2.ProcessData tmp7 = new protocol.v2.ProcessData();
						ProtoBuf.ProtoReader.NoteObject(tmp7, source);
						value = tmp7;
					}
					int tmp8 = source.ReadInt32();
					value.drug = tmp8;
					break;
				}
				case 6: {
					if (value == null) {
						protocol.v2.ProcessData tmp9 = new protocol.v2.ProcessData();
						ProtoBuf.ProtoReader.NoteObject(tmp9, source);
						value = tmp9;
					}
					// The current nested object is handed to the nested Read so incoming fields
					// can merge into it. A result of null leaves value.data untouched.
					protocol.v2.SkillTriggerData tmp10 = value.data;
					// StartSubItem reads the length prefix and bounds the reader to that block, so
					// the nested loop's ReadFieldHeader returns 0 at the block's end. EndSubItem
					// with the same token restores the outer bound.
					ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoReader.StartSubItem(source);
					protocol.v2.SkillTriggerData tmp11 = Read(tmp10, source);
					ProtoBuf.ProtoReader.EndSubItem(token0, source);
					if (tmp11 != null) {
						value.data = tmp11;
					}
					break;
				}
				case 7: {
					if (value == null) {
						protocol.v2.ProcessData tmp12 = new protocol.v2.ProcessData();
						ProtoBuf.ProtoReader.NoteObject(tmp12, source);
						value = tmp12;
					}
					long tmp13 = source.ReadInt64();
					value.timePoint = tmp13;
					break;
				}
				case 8: {
					if (value == null) {
						protocol.v2.ProcessData tmp14 = new protocol.v2.ProcessData();
						ProtoBuf.ProtoReader.NoteObject(tmp14, source);
						value = tmp14;
					}
					System.Collections.Generic.List<string> tmp15 = value.objsStr;
					if (tmp15 == default(System.Collections.Generic.List<string>)) {
						tmp15 = new System.Collections.Generic.List<string>();
					}
					// Records field 8's number so TryReadFieldHeader consumes the next header only
					// when it repeats that number. The do-while first reads the element whose
					// header the outer loop already took, so a run of consecutive entries is
					// gathered in one pass.
					int tmp16 = source.FieldNumber;
					do {
						tmp15.Add(source.ReadString());
					} while (source.TryReadFieldHeader(tmp16));
					break;
				}
				case 9: {
					if (value == null) {
						protocol.v2.ProcessData tmp17 = new protocol.v2.ProcessData();
						ProtoBuf.ProtoReader.NoteObject(tmp17, source);
						value = tmp17;
					}
					System.Collections.Generic.List<int> tmp18 = value.objsInt;
					if (tmp18 == default(System.Collections.Generic.List<int>)) {
						tmp18 = new System.Collections.Generic.List<int>();
					}
					// Accepts both encodings of field 9. Unpacked values arrive as one varint per
					// header; a packed block arrives under a WireType.String header and holds
					// back-to-back varints.
					if (source.WireType != ProtoBuf.WireType.String) {
						int tmp19 = source.FieldNumber;
						do {
							tmp18.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(tmp19));
					} else {
						ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(source);
						// HasSubValue returns true while bytes remain inside the packed block. A
						// block holding 5 varints therefore adds 5 ints before EndSubItem closes
						// it.
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
							tmp18.Add(source.ReadInt32());
						}
						ProtoBuf.ProtoReader.EndSubItem(token1, source);
					}
					break;
				}
				case 10: {
					if (value == null) {
						protocol.v2.ProcessData tmp20 = new protocol.v2.ProcessData();
						ProtoBuf.ProtoReader.NoteObject(tmp20, source);
						value = tmp20;
					}
					long tmp21 = source.ReadInt64();
					value.daybreak = tmp21;
					break;
				}
				case 11: {
					if (value == null) {
						protocol.v2.ProcessData tmp22 = new protocol.v2.ProcessData();
						ProtoBuf.ProtoReader.NoteObject(tmp22, source);
						value = tmp22;
					}
					int tmp23 = source.ReadInt32();
					value.nightCountdown = tmp23;
					break;
				}
				default: {
					if (value == null) {
						protocol.v2.ProcessData tmp24 = new protocol.v2.ProcessData();
						ProtoBuf.ProtoReader.NoteObject(tmp24, source);
						value = tmp24;
					}
					source.AppendExtensionData(value);
					break;
				}
			}
		}
		if (value == null) {
			protocol.v2.ProcessData tmp25 = new protocol.v2.ProcessData();
			ProtoBuf.ProtoReader.NoteObject(tmp25, source);
			value = tmp25;
		}
		return value;
	}
	/// <summary>
	/// Single-field message. moldType is written even when 0, so the smallest payload is the header
	/// byte 0x08 plus one value byte.
	/// </summary>
	private static void Write(protocol.v2.QuikEnterRoomRequest value, ProtoBuf.ProtoWriter dest) {
		if (!(value.GetType().TypeHandle.Equals(typeof(protocol.v2.QuikEnterRoomRequest).TypeHandle))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.QuikEnterRoomRequest), value.GetType());
		}
		int moldType = value.moldType;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(moldType, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads moldType from field 1 and stores any other field as extension data. An empty message
	/// still yields a new instance.
	/// </summary>
	private static protocol.v2.QuikEnterRoomRequest Read(protocol.v2.QuikEnterRoomRequest value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					if (value == null) {
						protocol.v2.QuikEnterRoomRequest tmp = new protocol.v2.QuikEnterRoomRequest();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						value = tmp;
					}
					int tmp0 = source.ReadInt32();
					value.moldType = tmp0;
					break;
				}
				default: {
					if (value == null) {
						protocol.v2.QuikEnterRoomRequest tmp1 = new protocol.v2.QuikEnterRoomRequest();
						ProtoBuf.ProtoReader.NoteObject(tmp1, source);
						value = tmp1;
					}
					source.AppendExtensionData(value);
					break;
				}
			}
		}
		if (value == null) {
			protocol.v2.QuikEnterRoomRequest tmp2 = new protocol.v2.QuikEnterRoomRequest();
			ProtoBuf.ProtoReader.NoteObject(tmp2, source);
			value = tmp2;
		}
		return value;
	}
	/// <summary>
	/// UUID and record are optional, left out when null and 0 respectively. Each element of datas
	/// becomes its own length-delimited field-3 entry.
	/// </summary>
	private static void Write(protocol.v2.RankDataInfo value, ProtoBuf.ProtoWriter dest) {
		if (!(value.GetType().TypeHandle.Equals(typeof(protocol.v2.RankDataInfo).TypeHandle))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.RankDataInfo), value.GetType());
		}
		string uuid = value.UUID;
		if (uuid != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(uuid, dest);
		}
		long record = value.record;
		// record is a 64-bit varint and is skipped at 0. A value of 300 would take the header 16
		// plus two bytes.
		if (record != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt64(record, dest);
		}
		System.Collections.Generic.List<protocol.v2.TypeOfRankRoleInfo> datas = value.datas;
		if (datas != null) {
			{
				// Each element gets its own header and sub-item block, so an empty list writes
				// nothing, the same as a null list.
				foreach (protocol.v2.TypeOfRankRoleInfo item0 in datas) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item0, dest);
					Write(item0, dest);
					ProtoBuf.ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	private static protocol.v2.RankDataInfo Read(protocol.v2.RankDataInfo value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					if (value == null) {
						protocol.v2.RankDataInfo tmp = new protocol.v2.RankDataInfo();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						value = tmp;
					}
					string tmp0 = source.ReadString();
					if (tmp0 != null) {
						value.UUID = tmp0;
					}
					break;
				}
				case 2: {
					if (value == null) {
						protocol.v2.RankDataInfo tmp1 = new protocol.v2.RankDataInfo();
						ProtoBuf.ProtoReader.NoteObject(tmp1, source);
						value = tmp1;
					}
					long tmp2 = source.ReadInt64();
					value.record = tmp2;
					break;
				}
				case 3: {
					if (value == null) {
						protocol.v2.RankDataInfo tmp3 = new protocol.v2.RankDataInfo();
						ProtoBuf.ProtoReader.NoteObject(tmp3, source);
						value = tmp3;
					}
					// When datas is already set on the instance, new entries are appended after
					// the existing ones rather than replacing them.
					System.Collections.Generic.List<protocol.v2.TypeOfRankRoleInfo> tmp4 = value.datas;
					if (tmp4 == default(System.Collections.Generic.List<protocol.v2.TypeOfRankRoleInfo>)) {
						tmp4 = new System.Collections.Generic.List<protocol.v2.TypeOfRankRoleInfo>();
					}
					int tmp5 = source.FieldNumber;
					do {
						System.Collections.Generic.List<protocol.v2.TypeOfRankRoleInfo> tmp6 = tmp4;
						ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoReader.StartSubItem(source);
						// null is passed, so no existing element is reused as a merge target. Each
						// field-3 block appends exactly one item.
						protocol.v2.TypeOfRankRoleInfo tmp7 = Read((protocol.v2.TypeOfRankRoleInfo)null, source);
						ProtoBuf.ProtoReader.EndSubItem(token0, source);
						tmp6.Add(tmp7);
					} while (source.TryReadFieldHeader(tmp5));
					break;
				}
				default: {
					if (value == null) {
						protocol.v2.RankDataInfo tmp8 = new protocol.v2.RankDataInfo();
						ProtoBuf.ProtoReader.NoteObject(tmp8, source);
						value = tmp8;
					}
					source.AppendExtensionData(value);
					break;
				}
			}
		}
		if (value == null) {
			protocol.v2.RankDataInfo tmp9 = new protocol.v2.RankDataInfo();
			ProtoBuf.ProtoReader.NoteObject(tmp9, source);
			value = tmp9;
		}
		return value;
	}
	/// <summary>
	/// uid and score are both written even at 0. A zero score still appears on the wire as header
	/// 16 followed by 0x00.
	/// </summary>
	private static void Write(protocol.v2.RankRoleInfo value, ProtoBuf.ProtoWriter dest) {
		if (!(value.GetType().TypeHandle.Equals(typeof(protocol.v2.RankRoleInfo).TypeHandle))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.RankRoleInfo), value.GetType());
		}
		int uid = value.uid;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(uid, dest);
		int score = value.score;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(score, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads uid and score as varints. The last occurrence of each field wins, and unknown fields
	/// go to extension data.
	/// </summary>
	private static protocol.v2.RankRoleInfo Read(protocol.v2.RankRoleInfo value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					if (value == null) {
						protocol.v2.RankRoleInfo tmp = new protocol.v2.RankRoleInfo();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						value = tmp;
					}
					int tmp0 = source.ReadInt32();
					value.uid = tmp0;
					break;
				}
				case 2: {
					if (value == null) {
						protocol.v2.RankRoleInfo tmp1 = new protocol.v2.RankRoleInfo();
						ProtoBuf.ProtoReader.NoteObject(tmp1, source);
						value = tmp1;
					}
					int tmp2 = source.ReadInt32();
					value.score = tmp2;
					break;
				}
				default: {
					if (value == null) {
						protocol.v2.RankRoleInfo tmp3 = new protocol.v2.RankRoleInfo();
						ProtoBuf.ProtoReader.NoteObject(tmp3, source);
						value = tmp3;
					}
					source.AppendExtensionData(value);
					break;
				}
			}
		}
		if (value == null) {
			protocol.v2.RankRoleInfo tmp4 = new protocol.v2.RankRoleInfo();
			ProtoBuf.ProtoReader.NoteObject(tmp4, source);
			value = tmp4;
		}
		return value;
	}
	/// <summary>
	/// mailId is the only field, written as field 1 and left out when null. With no extension data,
	/// a null mailId gives an empty payload.
	/// </summary>
	private static void Write(protocol.v2.ReadMailAnswer value, ProtoBuf.ProtoWriter dest) {
		if (!(value.GetType().TypeHandle.Equals(typeof(protocol.v2.ReadMailAnswer).TypeHandle))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.ReadMailAnswer), value.GetType());
		}
		string mailId = value.mailId;
		if (mailId != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(mailId, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// An empty payload leaves mailId unset on the returned new instance. A present field 1
	/// replaces any existing mailId.
	/// </summary>
	private static protocol.v2.ReadMailAnswer Read(protocol.v2.ReadMailAnswer value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					if (value == null) {
						protocol.v2.ReadMailAnswer tmp = new protocol.v2.ReadMailAnswer();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						value = tmp;
					}
					string tmp0 = source.ReadString();
					if (tmp0 != null) {
						value.mailId = tmp0;
					}
					break;
				}
				default: {
					if (value == null) {
						protocol.v2.ReadMailAnswer tmp1 = new protocol.v2.ReadMailAnswer();
						ProtoBuf.ProtoReader.NoteObject(tmp1, source);
						value = tmp1;
					}
					source.AppendExtensionData(value);
					break;
				}
			}
		}
		if (value == null) {
			protocol.v2.ReadMailAnswer tmp2 = new protocol.v2.ReadMailAnswer();
			ProtoBuf.ProtoReader.NoteObject(tmp2, source);
			value = tmp2;
		}
		return value;
	}
	/// <summary>
	/// Same single-field layout as the answer type above: mailId as field 1, omitted when null.
	/// </summary>
	private static void Write(protocol.v2.ReadMailRequest value, ProtoBuf.ProtoWriter dest) {
		if (!(value.GetType().TypeHandle.Equals(typeof(protocol.v2.ReadMailRequest).TypeHandle))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.ReadMailRequest), value.GetType());
		}
		string mailId = value.mailId;
		if (mailId != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(mailId, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Reads mailId from field 1 and keeps any other field as extension data. An empty message
	/// still returns a new instance.
	/// </summary>
	private static protocol.v2.ReadMailRequest Read(protocol.v2.ReadMailRequest value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					if (value == null) {
						protocol.v2.ReadMailRequest tmp = new protocol.v2.ReadMailRequest();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						value = tmp;
					}
					string tmp0 = source.ReadString();
					if (tmp0 != null) {
						value.mailId = tmp0;
					}
					break;
				}
				default: {
					if (value == null) {
						protocol.v2.ReadMailRequest tmp1 = new protocol.v2.ReadMailRequest();
						ProtoBuf.ProtoReader.NoteObject(tmp1, source);
						value = tmp1;
					}
					source.AppendExtensionData(value);
					break;
				}
			}
		}
		if (value == null) {
			protocol.v2.ReadMailRequest tmp2 = new protocol.v2.ReadMailRequest();
			ProtoBuf.ProtoReader.NoteObject(tmp2, source);
			value = tmp2;
		}
		return value;
	}
	/// <summary>
	/// pid and code are optional strings. validityTime and count are written even when 0, so every
	/// RealItemInfo carries fields 3 and 4.
	/// </summary>
	private static void Write(protocol.v2.RealItemInfo value, ProtoBuf.ProtoWriter dest) {
		if (!(value.GetType().TypeHandle.Equals(typeof(protocol.v2.RealItemInfo).TypeHandle))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.RealItemInfo), value.GetType());
		}
		string pid = value.pid;
		if (pid != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(pid, dest);
		}
		string code = value.code;
		if (code != null) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
			ProtoBuf.ProtoWriter.WriteString(code, dest);
		}
		long validityTime = value.validityTime;
		// validityTime uses WriteInt64, so values past the int32 range stay intact. For example,
		// 1,000,000,000,000 needs 40 bits and fits in a six-byte varint.
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt64(validityTime, dest);
		int count = value.count;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(count, dest);
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
	/// <summary>
	/// Field 3 is read back with ReadInt64, which matches the writer's 64-bit encoding. Count comes
	/// from field 4 as an int32.
	/// </summary>
	private static protocol.v2.RealItemInfo Read(protocol.v2.RealItemInfo value, ProtoBuf.ProtoReader source) {
		int field;
		while ((field = source.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1: {
					if (value == null) {
						protocol.v2.RealItemInfo tmp = new protocol.v2.RealItemInfo();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						value = tmp;
					}
					string tmp0 = source.ReadString();
					if (tmp0 != null) {
						value.pid = tmp0;
					}
					break;
				}
				case 2: {
					if (value == null) {
						protocol.v2.RealItemInfo tmp1 = new protocol.v2.RealItemInfo();
						ProtoBuf.ProtoReader.NoteObject(tmp1, source);
						value = tmp1;
					}
					string tmp2 = source.ReadString();
					if (tmp2 != null) {
						value.code = tmp2;
					}
					break;
				}
				case 3: {
					if (value == null) {
						protocol.v2.RealItemInfo tmp3 = new protocol.v2.RealItemInfo();
						ProtoBuf.ProtoReader.NoteObject(tmp3, source);
						value = tmp3;
					}
					long tmp4 = source.ReadInt64();
					value.validityTime = tmp4;
					break;
				}
				case 4: {
					if (value == null) {
						protocol.v2.RealItemInfo tmp5 = new protocol.v2.RealItemInfo();
						ProtoBuf.ProtoReader.NoteObject(tmp5, source);
						value = tmp5;
					}
					int tmp6 = source.ReadInt32();
					value.count = tmp6;
					break;
				}
				default: {
					if (value == null) {
						protocol.v2.RealItemInfo tmp7 = new protocol.v2.RealItemInfo();
						ProtoBuf.ProtoReader.NoteObject(tmp7, source);
						value = tmp7;
					}
					source.AppendExtensionData(value);
					break;
				}
			}
		}
		if (value == null) {
			protocol.v2.RealItemInfo tmp8 = new protocol.v2.RealItemInfo();
			ProtoBuf.ProtoReader.NoteObject(tmp8, source);
			value = tmp8;
		}
		return value;
	}
	/// <summary>
	/// state is written even when 0, but uid and val are written only when non-zero. With no
	/// extension data, a state of 0 alone encodes as the two bytes 0x08 0x00.
	/// </summary>
	private static void Write(protocol.v2.RecordIdentityAnswer value, ProtoBuf.ProtoWriter dest) {
		if (!(value.GetType().TypeHandle.Equals(typeof(protocol.v2.RecordIdentityAnswer).TypeHandle))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.RecordIdentityAnswer), value.GetType());
		}
		int state = value.state;
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoBuf.ProtoWriter.WriteInt32(state, dest);
		int uid = value.uid;
		if (uid != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(uid, dest);
		}
		int val = value.val;
		if (val != 0) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(val, dest);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
	}
}
