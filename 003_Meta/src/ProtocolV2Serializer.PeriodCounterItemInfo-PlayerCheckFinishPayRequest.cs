/*
 * Converts a set of protocol.v2 message objects to and from the protobuf wire format through
 * static Write and Read overloads, chosen by the compile-time parameter type. Each Write first
 * rejects any runtime subtype, then emits each set field as a field header followed by its value.
 * Nested messages recurse into the matching Write overload inside a length-delimited sub-item.
 * Fields the reader did not recognise are appended after the known ones. Each Read loops over
 * field headers until the reader reports zero, creating the target object lazily, and recurses
 * into the matching Read overload inside a sub-item for nested messages.
 */
using System;
using System.Collections.Generic;
public sealed partial class ProtocolV2Serializer : ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Writes field 1 as the flag string and fields 2 to 4 as varint counts. For example, flag "a"
  /// with numOfDay 5 starts with tag byte 0x0A, length 0x01, the byte for 'a', then tag 0x10 and
  /// value 0x05.
  /// </summary>
  private static void Write(global::protocol.v2.PeriodCounterItemInfo obj, ProtoBuf.ProtoWriter writer) {
    // The comparison is on the exact runtime type, so a subclass instance throws here instead of
    // being written with only its base fields. The brace at the end of the line opens the first
    // field's block, which scopes the local named value.
    if((object)((object)obj).GetType() != (object)typeof(global::protocol.v2.PeriodCounterItemInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.PeriodCounterItemInfo), ((object)obj).GetType()); {
      global::System.String value = (obj.flag);
      // A null flag writes nothing, so a reader leaves whatever the constructor assigned. An empty
      // string is still written as tag plus a zero length, unlike the accId and sessionId fields
      // further down.
      if(value != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(value, writer); }
    } {
      global::System.Int32 value = (obj.numOfDay);
       // Integer fields are written even when zero, so a zero count still costs two bytes on the
       // wire. A negative Int32 goes out as a sign-extended varint, which takes ten bytes under
       // the protobuf encoding.
       ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(value, writer);
    } {
      global::System.Int32 value = (obj.numOfWeek);
       ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(value, writer);
    } {
      global::System.Int32 value = (obj.numOfMonth);
       ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(value, writer);
    }
    // Re-emits the raw fields that the matching Read stored in its default branch, so fields
    // unknown to this model survive a read-then-write round trip.
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// obj may be null, in which case a new instance is created, or an existing instance whose fields
  /// are overwritten or merged by the incoming data. The possibly new instance is returned.
  /// </summary>
  private static global::protocol.v2.PeriodCounterItemInfo Read(global::protocol.v2.PeriodCounterItemInfo obj, ProtoBuf.ProtoReader reader) {
    int field;
    // ReadFieldHeader returns zero at the end of the stream or of the current sub-item, which ends
    // the loop. Fields may arrive in any order, and when a scalar field appears twice the later
    // value wins.
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch (field) {
        case 1: {
          // Every case creates the object before touching it, so whichever field arrives first
          // allocates the instance. NoteObject registers the new instance with the reader before
          // any field is assigned.
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PeriodCounterItemInfo(), reader);
          global::System.String value = (global::System.String)reader.ReadString();
          // A null result leaves flag unchanged instead of clearing it.
          if(value != null) obj.flag = value;
          continue;
        }
        case 2: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PeriodCounterItemInfo(), reader);
          // Assigned directly, so a repeated field 2 overwrites the earlier value.
          obj.numOfDay = reader.ReadInt32();
          continue;
        }
        case 3: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PeriodCounterItemInfo(), reader);
          obj.numOfWeek = reader.ReadInt32();
          continue;
        }
        case 4: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PeriodCounterItemInfo(), reader);
          obj.numOfMonth = reader.ReadInt32();
          continue;
        }
        default: {
          // An unrecognised field number still forces the object into existence, and the raw field
          // is kept as extension data for the Write overload to re-emit.
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PeriodCounterItemInfo(), reader);
          reader.AppendExtensionData(obj);
          continue;
        }
      }
    }
    // A message with no fields at all never enters the loop body. This line still creates a fresh
    // instance, so a call with a null obj returns a non-null object.
    if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PeriodCounterItemInfo(), reader);
    return obj;
  }
  /// <summary>
  /// Writes applys as repeated field 1, one ApplyFriendInfo sub-message per element.
  /// </summary>
  private static void Write(global::protocol.v2.PlayerApplyFreindInfoSync obj, ProtoBuf.ProtoWriter writer) {
    if((object)((object)obj).GetType() != (object)typeof(global::protocol.v2.PlayerApplyFreindInfoSync)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.PlayerApplyFreindInfoSync), ((object)obj).GetType()); {
      global::System.Collections.Generic.List<protocol.v2.ApplyFriendInfo> value = (obj.applys);
      // Each element gets its own header with field number 1 and wire type String, which is
      // length-delimited. StartSubItem and EndSubItem frame that length around the nested Write. A
      // three-element list therefore yields three separate field-1 entries. A null list, like an
      // empty one, writes nothing.
      if(value != null) { foreach(global::protocol.v2.ApplyFriendInfo item in value) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer); Write((global::protocol.v2.ApplyFriendInfo)item, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); } }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads repeated field 1 into ApplyFriendInfo items. Every other field number goes to extension
  /// data.
  /// </summary>
  private static global::protocol.v2.PlayerApplyFreindInfoSync Read(global::protocol.v2.PlayerApplyFreindInfoSync obj, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch (field) {
        case 1: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerApplyFreindInfoSync(), reader);
          {
            // When applys already holds a list, new items are appended to the existing entries.
            global::System.Collections.Generic.List<protocol.v2.ApplyFriendInfo> list = (obj.applys);
            if(list == null) list = new global::System.Collections.Generic.List<protocol.v2.ApplyFriendInfo>();
            // Saves the current field number so the inner loop can recognise further entries of
            // the same repeated field.
            int fieldNumber = reader.FieldNumber;
            // The outer loop has already consumed the first header, so the body runs at least
            // once. TryReadFieldHeader consumes the next header only when it carries the same
            // number. Otherwise the header is left for the outer loop. Entries separated by other
            // fields are picked up on a later pass of the outer loop.
            do
            {
              global::System.Collections.Generic.List<protocol.v2.ApplyFriendInfo> target = list;
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              // Passing null makes each entry a fresh ApplyFriendInfo. The surrounding
              // StartSubItem and EndSubItem limit that nested Read to the entry's declared length.
              global::protocol.v2.ApplyFriendInfo item = Read((global::protocol.v2.ApplyFriendInfo)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              // Items are added in wire order, so element order matches the order in which the
              // writer sent them.
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          }
        }
        default: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerApplyFreindInfoSync(), reader);
          reader.AppendExtensionData(obj);
          continue;
        }
      }
    }
    if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerApplyFreindInfoSync(), reader);
    return obj;
  }
  /// <summary>
  /// Writes state as varint field 1, plus accId and sessionId as string fields 2 and 3.
  /// </summary>
  private static void Write(global::protocol.v2.PlayerboundAcountAnswer obj, ProtoBuf.ProtoWriter writer) {
    if((object)((object)obj).GetType() != (object)typeof(global::protocol.v2.PlayerboundAcountAnswer)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.PlayerboundAcountAnswer), ((object)obj).GetType()); {
      global::System.Int32 value = (obj.state);
       // state is always written, including zero.
       ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(value, writer);
    } {
      global::System.String value = (obj.accId);
      // accId is skipped both when null and when empty, so "" is not sent and the reader keeps its
      // own default for field 2.
      if(value != null) { if(value != "") { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(value, writer); } }
    } {
      global::System.String value = (obj.sessionId);
      // sessionId follows the same rule: nothing is written for null or "".
      if(value != null) { if(value != "") { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(value, writer); } }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads state, accId and sessionId by field number. A missing string field leaves the
  /// corresponding property untouched.
  /// </summary>
  private static global::protocol.v2.PlayerboundAcountAnswer Read(global::protocol.v2.PlayerboundAcountAnswer obj, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch (field) {
        case 1: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerboundAcountAnswer(), reader);
          // A repeated field 1 overwrites state with the later value.
          obj.state = reader.ReadInt32();
          continue;
        }
        case 2: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerboundAcountAnswer(), reader);
          {
            global::System.String value = (global::System.String)reader.ReadString();
            // A null from ReadString does not clear accId.
            if(value != null) obj.accId = value;
          }
          continue;
        }
        case 3: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerboundAcountAnswer(), reader);
          {
            global::System.String value = (global::System.String)reader.ReadString();
            // A null from ReadString does not clear sessionId.
            if(value != null) obj.sessionId = value;
          }
          continue;
        }
        default: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerboundAcountAnswer(), reader);
          // Unknown fields are kept for re-emission by the Write overload.
          reader.AppendExtensionData(obj);
          continue;
        }
      }
    }
    if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerboundAcountAnswer(), reader);
    return obj;
  }
  /// <summary>
  /// Writes the BoundAcountType enum as varint field 1 and boundParm as string field 2.
  /// </summary>
  private static void Write(global::protocol.v2.PlayerboundAcountRequst obj, ProtoBuf.ProtoWriter writer) {
    if((object)((object)obj).GetType() != (object)typeof(global::protocol.v2.PlayerboundAcountRequst)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.PlayerboundAcountRequst), ((object)obj).GetType()); {
      global::protocol.v2.BoundAcountType value = (obj.type);
       // The header is emitted before the switch inspects the value. Only the three named members
       // produce a payload. Any other value, such as an out-of-range cast integer, reaches
       // ThrowEnumException.
       ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); switch(value) {
        // Each named member is written as its own integer value, which is why the cases cast back
        // to int.
        case global::protocol.v2.BoundAcountType.PHONE: ProtoBuf.ProtoWriter.WriteInt32((int)global::protocol.v2.BoundAcountType.PHONE, writer); break;
        case global::protocol.v2.BoundAcountType.WECHAT: ProtoBuf.ProtoWriter.WriteInt32((int)global::protocol.v2.BoundAcountType.WECHAT, writer); break;
        case global::protocol.v2.BoundAcountType.QQ: ProtoBuf.ProtoWriter.WriteInt32((int)global::protocol.v2.BoundAcountType.QQ, writer); break;
        default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, value); break;
      }
    } {
      global::System.String value = (obj.boundParm);
      // A null boundParm writes nothing. An empty string is written as tag plus zero length.
      if(value != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(value, writer); }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads field 1 as a checked enum and field 2 as a string.
  /// </summary>
  private static global::protocol.v2.PlayerboundAcountRequst Read(global::protocol.v2.PlayerboundAcountRequst obj, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch (field) {
        case 1: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerboundAcountRequst(), reader);
          // Maps wire integers back to members: 0 becomes PHONE, 1 becomes WECHAT and 2 becomes
          // QQ. A value such as 3 is not silently cast but goes to ThrowEnumException with the
          // enum type and the raw number.
          int enumValue = reader.ReadInt32();
          switch(enumValue) {
            case 0: obj.type = global::protocol.v2.BoundAcountType.PHONE; break;
            case 1: obj.type = global::protocol.v2.BoundAcountType.WECHAT; break;
            case 2: obj.type = global::protocol.v2.BoundAcountType.QQ; break;
            default: reader.ThrowEnumException(typeof(global::protocol.v2.BoundAcountType), enumValue); break;
          }
          continue;
        }
        case 2: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerboundAcountRequst(), reader);
          {
            global::System.String value = (global::System.String)reader.ReadString();
            // A null result leaves boundParm as it was.
            if(value != null) obj.boundParm = value;
          }
          continue;
        }
        default: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerboundAcountRequst(), reader);
          reader.AppendExtensionData(obj);
          continue;
        }
      }
    }
    if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerboundAcountRequst(), reader);
    return obj;
  }
  /// <summary>
  /// Writes isSuccess as varint field 1. The flag is always sent, so true encodes as 0x08 0x01 and
  /// false as 0x08 0x00.
  /// </summary>
  private static void Write(global::protocol.v2.PlayerBuyItemAnswer obj, ProtoBuf.ProtoWriter writer) {
    if((object)((object)obj).GetType() != (object)typeof(global::protocol.v2.PlayerBuyItemAnswer)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.PlayerBuyItemAnswer), ((object)obj).GetType()); {
      global::System.Boolean value = (obj.isSuccess);
       ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  private static global::protocol.v2.PlayerBuyItemAnswer Read(global::protocol.v2.PlayerBuyItemAnswer obj, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch (field) {
        case 1: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerBuyItemAnswer(), reader);
          // Reads the boolean varint. A later field 1 overrides an earlier one.
          obj.isSuccess = reader.ReadBoolean();
          continue;
        }
        default: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerBuyItemAnswer(), reader);
          reader.AppendExtensionData(obj);
          continue;
        }
      }
    }
    if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerBuyItemAnswer(), reader);
    return obj;
  }
  /// <summary>
  /// Writes goods as repeated field 1, with each OriginalItemInfo element in its own
  /// length-delimited entry.
  /// </summary>
  private static void Write(global::protocol.v2.PlayerBuyItemRequest obj, ProtoBuf.ProtoWriter writer) {
    if((object)((object)obj).GetType() != (object)typeof(global::protocol.v2.PlayerBuyItemRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.PlayerBuyItemRequest), ((object)obj).GetType()); {
      global::System.Collections.Generic.List<protocol.v2.OriginalItemInfo> value = (obj.goods);
      // A null list writes nothing, and so does an empty list. Every element repeats the header
      // with field number 1.
      if(value != null) { foreach(global::protocol.v2.OriginalItemInfo item in value) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer); Write((global::protocol.v2.OriginalItemInfo)item, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); } }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Collects repeated field 1 into OriginalItemInfo items, using the same consecutive-entry loop
  /// as the applys reader above.
  /// </summary>
  private static global::protocol.v2.PlayerBuyItemRequest Read(global::protocol.v2.PlayerBuyItemRequest obj, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch (field) {
        case 1: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerBuyItemRequest(), reader);
          {
            global::System.Collections.Generic.List<protocol.v2.OriginalItemInfo> list = (obj.goods);
            if(list == null) list = new global::System.Collections.Generic.List<protocol.v2.OriginalItemInfo>();
            // The field number lets the inner loop keep consuming adjacent goods entries without
            // returning to the outer switch.
            int fieldNumber = reader.FieldNumber;
            do
            {
              global::System.Collections.Generic.List<protocol.v2.OriginalItemInfo> target = list;
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              // Each entry is read into a new OriginalItemInfo, bounded by its sub-item length.
              global::protocol.v2.OriginalItemInfo item = Read((global::protocol.v2.OriginalItemInfo)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          }
        }
        default: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerBuyItemRequest(), reader);
          reader.AppendExtensionData(obj);
          continue;
        }
      }
    }
    if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerBuyItemRequest(), reader);
    return obj;
  }
  /// <summary>
  /// Writes isSuccess as varint field 1 and the nested EquipInfo as sub-message field 2.
  /// </summary>
  private static void Write(global::protocol.v2.PlayerChangeEquipAnswer obj, ProtoBuf.ProtoWriter writer) {
    if((object)((object)obj).GetType() != (object)typeof(global::protocol.v2.PlayerChangeEquipAnswer)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.PlayerChangeEquipAnswer), ((object)obj).GetType()); {
      global::System.Boolean value = (obj.isSuccess);
       ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
    } {
      global::protocol.v2.EquipInfo value = (obj.equip);
      // A null equip writes nothing for field 2. Otherwise the EquipInfo Write overload runs
      // inside a sub-item so its length prefix is filled in.
      if(value != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer); Write((global::protocol.v2.EquipInfo)value, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads isSuccess and a nested equip message.
  /// </summary>
  private static global::protocol.v2.PlayerChangeEquipAnswer Read(global::protocol.v2.PlayerChangeEquipAnswer obj, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch (field) {
        case 1: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerChangeEquipAnswer(), reader);
          obj.isSuccess = reader.ReadBoolean();
          continue;
        }
        case 2: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerChangeEquipAnswer(), reader);
          {
            // The current equip, possibly null, is handed to the nested Read. If equip is already
            // set, the incoming fields merge into it instead of replacing it, which also means a
            // second field-2 entry merges into the first.
            global::protocol.v2.EquipInfo value = (global::protocol.v2.EquipInfo)obj.equip;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            value = Read((global::protocol.v2.EquipInfo)value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            // equip is only assigned when the nested Read returns an object, so a null result
            // never clears an existing value.
            if(value != null) {
              obj.equip = value;
            }
          }
          continue;
        }
        default: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerChangeEquipAnswer(), reader);
          reader.AppendExtensionData(obj);
          continue;
        }
      }
    }
    if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerChangeEquipAnswer(), reader);
    return obj;
  }
  /// <summary>
  /// Writes only the nested equip message, as field 1, and skips it when null.
  /// </summary>
  private static void Write(global::protocol.v2.PlayerChangeEquipNotify obj, ProtoBuf.ProtoWriter writer) {
    if((object)((object)obj).GetType() != (object)typeof(global::protocol.v2.PlayerChangeEquipNotify)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.PlayerChangeEquipNotify), ((object)obj).GetType()); {
      global::protocol.v2.EquipInfo value = (obj.equip);
      if(value != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer); Write((global::protocol.v2.EquipInfo)value, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads field 1 into equip with the same merge behaviour as the change-equip answer. All other
  /// fields become extension data.
  /// </summary>
  private static global::protocol.v2.PlayerChangeEquipNotify Read(global::protocol.v2.PlayerChangeEquipNotify obj, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch (field) {
        case 1: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerChangeEquipNotify(), reader);
          {
            global::protocol.v2.EquipInfo value = (global::protocol.v2.EquipInfo)obj.equip;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            // Fields of a repeated field-1 entry are merged into the EquipInfo read earlier.
            value = Read((global::protocol.v2.EquipInfo)value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            if(value != null) {
              obj.equip = value;
            }
          }
          continue;
        }
        default: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerChangeEquipNotify(), reader);
          reader.AppendExtensionData(obj);
          continue;
        }
      }
    }
    if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerChangeEquipNotify(), reader);
    return obj;
  }
  /// <summary>
  /// Same layout as the notify type: a single nested equip in field 1, omitted when null.
  /// </summary>
  private static void Write(global::protocol.v2.PlayerChangeEquipRequest obj, ProtoBuf.ProtoWriter writer) {
    if((object)((object)obj).GetType() != (object)typeof(global::protocol.v2.PlayerChangeEquipRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.PlayerChangeEquipRequest), ((object)obj).GetType()); {
      global::protocol.v2.EquipInfo value = (obj.equip);
      if(value != null) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, writer); Write((global::protocol.v2.EquipInfo)value, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads field 1 by merging into any existing equip, then keeps unknown fields.
  /// </summary>
  private static global::protocol.v2.PlayerChangeEquipRequest Read(global::protocol.v2.PlayerChangeEquipRequest obj, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch (field) {
        case 1: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerChangeEquipRequest(), reader);
          {
            global::protocol.v2.EquipInfo value = (global::protocol.v2.EquipInfo)obj.equip;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
            // The nested Read receives the current equip so a partial update only overwrites the
            // fields present on the wire.
            value = Read((global::protocol.v2.EquipInfo)value, reader);
            ProtoBuf.ProtoReader.EndSubItem(token, reader);
            if(value != null) {
              obj.equip = value;
            }
          }
          continue;
        }
        default: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerChangeEquipRequest(), reader);
          reader.AppendExtensionData(obj);
          continue;
        }
      }
    }
    if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerChangeEquipRequest(), reader);
    return obj;
  }
  /// <summary>
  /// Writes photoSize as varint field 1 even when it is zero.
  /// </summary>
  private static void Write(global::protocol.v2.PlayerChangeMyPhotoStateRequst obj, ProtoBuf.ProtoWriter writer) {
    if((object)((object)obj).GetType() != (object)typeof(global::protocol.v2.PlayerChangeMyPhotoStateRequst)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.PlayerChangeMyPhotoStateRequst), ((object)obj).GetType()); {
      global::System.Int32 value = (obj.photoSize);
       ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(value, writer);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Reads photoSize from field 1. Any other field becomes extension data.
  /// </summary>
  private static global::protocol.v2.PlayerChangeMyPhotoStateRequst Read(global::protocol.v2.PlayerChangeMyPhotoStateRequst obj, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch (field) {
        case 1: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerChangeMyPhotoStateRequst(), reader);
          // A later field 1 overrides an earlier value.
          obj.photoSize = reader.ReadInt32();
          continue;
        }
        default: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerChangeMyPhotoStateRequst(), reader);
          reader.AppendExtensionData(obj);
          continue;
        }
      }
    }
    if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerChangeMyPhotoStateRequst(), reader);
    return obj;
  }
  /// <summary>
  /// Writes roleCd as repeated field 1 of IntIntME sub-messages. A null list writes nothing.
  /// </summary>
  private static void Write(global::protocol.v2.PlayerChangeRoleCdInfoNotify obj, ProtoBuf.ProtoWriter writer) {
    if((object)((object)obj).GetType() != (object)typeof(global::protocol.v2.PlayerChangeRoleCdInfoNotify)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.PlayerChangeRoleCdInfoNotify), ((object)obj).GetType()); {
      global::System.Collections.Generic.List<protocol.v2.IntIntME> value = (obj.roleCd);
      // One header and one length-delimited sub-item per element, so element order on the wire
      // matches list order.
      if(value != null) { foreach(global::protocol.v2.IntIntME item in value) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer); ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer); Write((global::protocol.v2.IntIntME)item, writer); ProtoBuf.ProtoWriter.EndSubItem(token, writer); } }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
  }
  /// <summary>
  /// Gathers consecutive field-1 entries into IntIntME items.
  /// </summary>
  private static global::protocol.v2.PlayerChangeRoleCdInfoNotify Read(global::protocol.v2.PlayerChangeRoleCdInfoNotify obj, ProtoBuf.ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch (field) {
        case 1: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerChangeRoleCdInfoNotify(), reader);
          {
            global::System.Collections.Generic.List<protocol.v2.IntIntME> list = (obj.roleCd);
            if(list == null) list = new global::System.Collections.Generic.List<protocol.v2.IntIntME>();
            // Kept so TryReadFieldHeader only continues while the next header is another roleCd
            // entry.
            int fieldNumber = reader.FieldNumber;
            do
            {
              global::System.Collections.Generic.List<protocol.v2.IntIntME> target = list;
              ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
              // A fresh IntIntME is created for each entry because null is passed as the existing
              // instance.
              global::protocol.v2.IntIntME item = Read((global::protocol.v2.IntIntME)null, reader);
              ProtoBuf.ProtoReader.EndSubItem(token, reader);
              target.Add(item);
            } while (reader.TryReadFieldHeader(fieldNumber));
            continue;
          }
        }
        default: {
          if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerChangeRoleCdInfoNotify(), reader);
          reader.AppendExtensionData(obj);
          continue;
        }
      }
    }
    if((object)obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.PlayerChangeRoleCdInfoNotify(), reader);
    return obj;
  }
  /// <summary>
  /// The type has no declared fields here, so its output consists only of preserved extension data.
  /// An instance with none serializes to zero bytes.
  /// </summary>
  private static void Write(global::protocol.v2.PlayerCheckFinishPayRequest obj, ProtoBuf.ProtoWriter writer) {
    // The subtype check still runs first, so a derived instance throws before anything is written.
    if((object)((object)obj).GetType() != (object)typeof(global::protocol.v2.PlayerCheckFinishPayRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.PlayerCheckFinishPayRequest), ((object)obj).GetType()); {
      ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
  }
}
