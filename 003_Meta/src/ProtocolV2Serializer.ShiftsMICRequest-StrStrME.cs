/*
 * Serializes and deserializes a set of protocol.v2 message types with protobuf-net's low-level
 * ProtoWriter and ProtoReader, through static Write and Read overloads on the partial
 * ProtocolV2Serializer model. Each Write rejects any subclass instance, emits the known fields in
 * field-number order with their wire types, then appends stored unknown-field data so it survives
 * a round trip. Each Read loops over field headers and creates its target lazily on the first
 * field, noting it with the reader. Unrecognised fields are parked as extension data. Nested
 * messages and list elements are framed by StartSubItem/EndSubItem token pairs around one
 * recursive Write or Read call.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using global::protocol.v2;

public sealed partial class ProtocolV2Serializer : TypeModel
{
  /// <summary>
  /// ShiftsMICRequest has no known fields, so the only payload written is whatever extension data
  /// the instance carries; obj must be non-null because GetType is called on it.
  /// </summary>
  private static void Write(ShiftsMICRequest obj, ProtoWriter writer)
  {
    // The exact-type comparison means a derived instance throws through ThrowUnexpectedSubtype
    // instead of being written with only the base layout.
    if (((object) obj).GetType() != typeof (ShiftsMICRequest))
      TypeModel.ThrowUnexpectedSubtype(typeof (ShiftsMICRequest), ((object) obj).GetType());
    // Re-emits fields captured as unknown when the object was read, so data from a newer schema is
    // not lost when the object is written again.
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Every incoming field is unknown to this type, so each one goes straight into extension data;
  /// obj may be null, and the method then creates the instance on the first field or after the
  /// loop.
  /// </summary>
  private static ShiftsMICRequest Read(ShiftsMICRequest obj, ProtoReader reader)
  {
    int fieldNumber;
    // ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends the loop;
    // any positive value is the next field number.
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null)
      {
        ShiftsMICRequest micRequest;
        // NoteObject registers the new instance with the reader as soon as it exists, before any
        // field is stored on it.
        ProtoReader.NoteObject((object) (micRequest = new ShiftsMICRequest()), reader);
        obj = micRequest;
      }
      // Consumes the current field's payload and keeps it on obj so the matching Write can append
      // it later.
      reader.AppendExtensionData((IExtensible) obj);
    }
    // Empty input leaves obj null, so a default instance is created and noted below; the method
    // never returns null.
    if (obj != null)
      return obj;
    ProtoReader.NoteObject((object) (obj = new ShiftsMICRequest()), reader);
    return obj;
  }

  /// <summary>
  /// Writes type as field 1 even when it is 0, every item as its own length-delimited field 2, and
  /// extStr as field 3 only when it has text. For example type 5, two items and extStr "" give one
  /// field-1 varint and two field-2 records, with no field 3.
  /// </summary>
  private static void Write(ShowGainNotify show_gain_notify, ProtoWriter writer)
  {
    if (((object) show_gain_notify).GetType() != typeof (ShowGainNotify))
      TypeModel.ThrowUnexpectedSubtype(typeof (ShowGainNotify), ((object) show_gain_notify).GetType());
    int num = show_gain_notify.type;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num, writer);
    List<ShowItemInfo> showItemInfoList = show_gain_notify.item;
    // A null list writes nothing, and an empty list writes nothing because the loop body never
    // runs; elements are written one header per element, not packed.
    if (showItemInfoList != null)
    {
      foreach (ShowItemInfo showItemInfo in showItemInfoList)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        // StartSubItem reserves the length prefix for the nested message and EndSubItem fills it
        // in, so the pair must enclose exactly the nested Write call.
        SubItemToken subItemToken = ProtoWriter.StartSubItem((object) showItemInfo, writer);
        ProtocolV2Serializer.Write(showItemInfo, writer);
        ProtoWriter.EndSubItem(subItemToken, writer);
      }
    }
    string extStr1 = show_gain_notify.extStr;
    // Both null and empty strings are skipped, so the receiver sees no field 3 and keeps the
    // extStr its target already holds.
    if (extStr1 != null && extStr1 != "")
    {
      ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
      ProtoWriter.WriteString(extStr1, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) show_gain_notify, writer);
  }

  /// <summary>
  /// Accepts fields in any order through the switch; a repeated field overwrites the earlier value,
  /// except that list fields add entries and a null string leaves the old value.
  /// </summary>
  private static ShowGainNotify Read(ShowGainNotify show_gain_notify, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (show_gain_notify == null)
          {
            ProtoReader.NoteObject((object) (show_gain_notify = new ShowGainNotify()), reader);
          }
          int num = reader.ReadInt32();
          show_gain_notify.type = num;
          continue;
        case 2:
          if (show_gain_notify == null)
          {
            ProtoReader.NoteObject((object) (show_gain_notify = new ShowGainNotify()), reader);
          }
          List<ShowItemInfo> showItemInfoList = show_gain_notify.item;
          if (showItemInfoList == null)
            showItemInfoList = new List<ShowItemInfo>();
          // The current field number is captured so TryReadFieldHeader can keep consuming
          // consecutive field-2 records in one pass; three back-to-back item records add three
          // entries before control returns to the switch.
          int field1 = reader.FieldNumber;
          do
          {
            List<ShowItemInfo> showItemInfoList1 = showItemInfoList;
            SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
            // Passing null makes each element's Read build a new ShowItemInfo, so list entries
            // never share an instance.
            ShowItemInfo showItemInfo = ProtocolV2Serializer.Read((ShowItemInfo) null, reader);
            ProtoReader.EndSubItem(subItemToken, reader);
            showItemInfoList1.Add(showItemInfo);
          }
          while (reader.TryReadFieldHeader(field1));
          continue;
        case 3:
          if (show_gain_notify == null)
          {
            ProtoReader.NoteObject((object) (show_gain_notify = new ShowGainNotify()), reader);
          }
          string str1 = reader.ReadString();
          // A null result from ReadString leaves the previous extStr in place.
          if (str1 != null)
          {
            show_gain_notify.extStr = str1;
            continue;
          }
          continue;
        // Unrecognised field numbers, such as a field 7 from a newer sender, are kept as extension
        // data instead of being dropped.
        default:
          if (show_gain_notify == null)
          {
            ProtoReader.NoteObject((object) (show_gain_notify = new ShowGainNotify()), reader);
          }
          reader.AppendExtensionData((IExtensible) show_gain_notify);
          continue;
      }
    }
    if (show_gain_notify != null)
      return show_gain_notify;
    ProtoReader.NoteObject((object) (show_gain_notify = new ShowGainNotify()), reader);
    return show_gain_notify;
  }

  /// <summary>
  /// Writes code as field 1 when non-null, day as field 2 only when non-zero, count as field 3
  /// always, and pid as field 4 only when non-empty. For example code "A", day 0, count 0 and pid
  /// null write fields 1 and 3 only.
  /// </summary>
  private static void Write(ShowItemInfo show_item_info, ProtoWriter writer)
  {
    if (((object) show_item_info).GetType() != typeof (ShowItemInfo))
      TypeModel.ThrowUnexpectedSubtype(typeof (ShowItemInfo), ((object) show_item_info).GetType());
    string code = show_item_info.code;
    // Unlike pid, an empty code is still written as a zero-length field 1; only null is skipped.
    if (code != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(code, writer);
    }
    int day = show_item_info.day;
    // A day of 0 is omitted, so a reader leaves the day its target already holds.
    if (day != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(day, writer);
    }
    int count = show_item_info.count;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(count, writer);
    string pid = show_item_info.pid;
    if (pid != null && pid != "")
    {
      ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
      ProtoWriter.WriteString(pid, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) show_item_info, writer);
  }

  /// <summary>
  /// Reads fields 1 to 4 into show_item_info, creating and noting it on the first field when the
  /// caller passed null. A field seen twice overwrites the earlier value, and a null string result
  /// keeps the old one.
  /// </summary>
  private static ShowItemInfo Read(ShowItemInfo show_item_info, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (show_item_info == null)
          {
            ProtoReader.NoteObject((object) (show_item_info = new ShowItemInfo()), reader);
          }
          string str1 = reader.ReadString();
          if (str1 != null)
          {
            show_item_info.code = str1;
            continue;
          }
          continue;
        case 2:
          if (show_item_info == null)
          {
            ProtoReader.NoteObject((object) (show_item_info = new ShowItemInfo()), reader);
          }
          int num = reader.ReadInt32();
          show_item_info.day = num;
          continue;
        case 3:
          if (show_item_info == null)
          {
            ProtoReader.NoteObject((object) (show_item_info = new ShowItemInfo()), reader);
          }
          int num1 = reader.ReadInt32();
          show_item_info.count = num1;
          continue;
        case 4:
          if (show_item_info == null)
          {
            ProtoReader.NoteObject((object) (show_item_info = new ShowItemInfo()), reader);
          }
          string str2 = reader.ReadString();
          if (str2 != null)
          {
            show_item_info.pid = str2;
            continue;
          }
          continue;
        default:
          if (show_item_info == null)
          {
            ProtoReader.NoteObject((object) (show_item_info = new ShowItemInfo()), reader);
          }
          reader.AppendExtensionData((IExtensible) show_item_info);
          continue;
      }
    }
    if (show_item_info != null)
      return show_item_info;
    ProtoReader.NoteObject((object) (show_item_info = new ShowItemInfo()), reader);
    return show_item_info;
  }

  /// <summary>
  /// Writes sitReayMap entries as repeated field 1 and sitNumMap entries as repeated field 2, each
  /// IntIntME in its own nested record, then operUid as field 3 whatever its value, and sitInfo as
  /// nested field 4 when present.
  /// </summary>
  private static void Write(SitNotify obj, ProtoWriter writer)
  {
    if (((object) obj).GetType() != typeof (SitNotify))
      TypeModel.ThrowUnexpectedSubtype(typeof (SitNotify), ((object) obj).GetType());
    // One token variable is reused for every nested record; each StartSubItem is closed by its
    // EndSubItem before the next opens, so only one token is outstanding at a time.
    SubItemToken subItemToken;
    List<IntIntME> intIntMeList1 = obj.sitReayMap;
    if (intIntMeList1 != null)
    {
      foreach (IntIntME intIntMe in intIntMeList1)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
        subItemToken = ProtoWriter.StartSubItem((object) intIntMe, writer);
        ProtocolV2Serializer.Write(intIntMe, writer);
        ProtoWriter.EndSubItem(subItemToken, writer);
      }
    }
    // The two lists share the IntIntME layout and are told apart on the wire only by field number,
    // 1 versus 2.
    List<IntIntME> intIntMeList2 = obj.sitNumMap;
    if (intIntMeList2 != null)
    {
      foreach (IntIntME intIntMe in intIntMeList2)
      {
        ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
        subItemToken = ProtoWriter.StartSubItem((object) intIntMe, writer);
        ProtocolV2Serializer.Write(intIntMe, writer);
        ProtoWriter.EndSubItem(subItemToken, writer);
      }
    }
    int operUid = obj.operUid;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(operUid, writer);
    RemotePlayerInfo sitInfo = obj.sitInfo;
    // A null sitInfo writes no field 4 at all, rather than an empty nested record.
    if (sitInfo != null)
    {
      ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
      subItemToken = ProtoWriter.StartSubItem((object) sitInfo, writer);
      ProtocolV2Serializer.Write(sitInfo, writer);
      ProtoWriter.EndSubItem(subItemToken, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// The switch matches by number, so fields 1 to 4 may arrive in any order; runs of fields 1 and 2
  /// are drained in the same way as the item list in the ShowGainNotify Read.
  /// </summary>
  private static SitNotify Read(SitNotify obj, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
          {
            ProtoReader.NoteObject((object) (obj = new SitNotify()), reader);
          }
          List<IntIntME> intIntMeList1 = obj.sitReayMap;
          if (intIntMeList1 == null)
            intIntMeList1 = new List<IntIntME>();
          // Field 1 is captured so the loop stops at the first header with another number, such as
          // a field 2 that follows.
          int field1 = reader.FieldNumber;
          do
          {
            List<IntIntME> intIntMeList1_1 = intIntMeList1;
            SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
            IntIntME intIntMe = ProtocolV2Serializer.Read((IntIntME) null, reader);
            ProtoReader.EndSubItem(subItemToken, reader);
            intIntMeList1_1.Add(intIntMe);
          }
          while (reader.TryReadFieldHeader(field1));
          continue;
        case 2:
          if (obj == null)
          {
            ProtoReader.NoteObject((object) (obj = new SitNotify()), reader);
          }
          List<IntIntME> intIntMeList2 = obj.sitNumMap;
          if (intIntMeList2 == null)
            intIntMeList2 = new List<IntIntME>();
          int field2 = reader.FieldNumber;
          do
          {
            List<IntIntME> intIntMeList2_1 = intIntMeList2;
            SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
            IntIntME intIntMe = ProtocolV2Serializer.Read((IntIntME) null, reader);
            ProtoReader.EndSubItem(subItemToken, reader);
            intIntMeList2_1.Add(intIntMe);
          }
          while (reader.TryReadFieldHeader(field2));
          continue;
        case 3:
          if (obj == null)
          {
            ProtoReader.NoteObject((object) (obj = new SitNotify()), reader);
          }
          int num = reader.ReadInt32();
          obj.operUid = num;
          continue;
        case 4:
          if (obj == null)
          {
            ProtoReader.NoteObject((object) (obj = new SitNotify()), reader);
          }
          // The current sitInfo, which may be null, is handed to the nested Read, and the instance
          // that Read returns is what gets stored.
          RemotePlayerInfo sitInfo = obj.sitInfo;
          SubItemToken subItemToken1 = ProtoReader.StartSubItem(reader);
          RemotePlayerInfo remotePlayerInfo = ProtocolV2Serializer.Read(sitInfo, reader);
          ProtoReader.EndSubItem(subItemToken1, reader);
          RemotePlayerInfo remotePlayerInfo1 = remotePlayerInfo;
          // Only a non-null result replaces sitInfo.
          if (remotePlayerInfo1 != null)
          {
            obj.sitInfo = remotePlayerInfo1;
            continue;
          }
          continue;
        default:
          if (obj == null)
          {
            ProtoReader.NoteObject((object) (obj = new SitNotify()), reader);
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj != null)
      return obj;
    ProtoReader.NoteObject((object) (obj = new SitNotify()), reader);
    return obj;
  }

  /// <summary>
  /// Like ShiftsMICRequest, SitRequest has no known fields, so only the type check and its
  /// extension data remain.
  /// </summary>
  private static void Write(SitRequest obj, ProtoWriter writer)
  {
    if (((object) obj).GetType() != typeof (SitRequest))
      TypeModel.ThrowUnexpectedSubtype(typeof (SitRequest), ((object) obj).GetType());
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Same pattern as the ShiftsMICRequest Read: each field becomes extension data, and an instance
  /// is always returned.
  /// </summary>
  private static SitRequest Read(SitRequest obj, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      if (obj == null)
      {
        SitRequest sitRequest;
        ProtoReader.NoteObject((object) (sitRequest = new SitRequest()), reader);
        obj = sitRequest;
      }
      reader.AppendExtensionData((IExtensible) obj);
    }
    if (obj != null)
      return obj;
    ProtoReader.NoteObject((object) (obj = new SitRequest()), reader);
    return obj;
  }

  /// <summary>
  /// deadUser entries are written one field-1 varint per element, followed by hasSkill as field 2
  /// even when it is 0. For example deadUser [3, 8] and hasSkill 1 give headers 1, 1, 2.
  /// </summary>
  private static void Write(SkillTriggerData obj, ProtoWriter writer)
  {
    if (((object) obj).GetType() != typeof (SkillTriggerData))
      TypeModel.ThrowUnexpectedSubtype(typeof (SkillTriggerData), ((object) obj).GetType());
    List<int> intList = obj.deadUser;
    if (intList != null)
    {
      foreach (int num in intList)
      {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(num, writer);
      }
    }
    int num1 = obj.hasSkill;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num1, writer);
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  private static SkillTriggerData Read(SkillTriggerData obj, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
          {
            ProtoReader.NoteObject((object) (obj = new SkillTriggerData()), reader);
          }
          List<int> intList = obj.deadUser;
          if (intList == null)
            intList = new List<int>();
          // Both encodings of the repeated int are accepted: a run of plain varint fields, or a
          // packed length-delimited block (WireType.String) that holds several varints.
          if (reader.WireType != WireType.String)
          {
            // Unpacked case: the current field number drives TryReadFieldHeader, so consecutive
            // field-1 varints are all appended in this one pass.
            int field1 = reader.FieldNumber;
            do
            {
              intList.Add(reader.ReadInt32());
            }
            while (reader.TryReadFieldHeader(field1));
            continue;
          }
          SubItemToken token = ProtoReader.StartSubItem(reader);
          // HasSubValue stays true while bytes remain inside the packed block; a block holding
          // varints 3 and 8 appends 3 and then 8.
          while (ProtoReader.HasSubValue(WireType.Variant, reader))
            intList.Add(reader.ReadInt32());
          // EndSubItem must follow the drain loop to leave the packed block and restore the outer
          // message's limit before the next header is read.
          ProtoReader.EndSubItem(token, reader);
          continue;
        case 2:
          if (obj == null)
          {
            ProtoReader.NoteObject((object) (obj = new SkillTriggerData()), reader);
          }
          int num = reader.ReadInt32();
          obj.hasSkill = num;
          continue;
        default:
          if (obj == null)
          {
            ProtoReader.NoteObject((object) (obj = new SkillTriggerData()), reader);
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj != null)
      return obj;
    ProtoReader.NoteObject((object) (obj = new SkillTriggerData()), reader);
    return obj;
  }

  /// <summary>
  /// standList is the only known field and uses field number 4, not 1; each IntIntME goes in its
  /// own nested record.
  /// </summary>
  private static void Write(StandNotify obj, ProtoWriter writer)
  {
    if (((object) obj).GetType() != typeof (StandNotify))
      TypeModel.ThrowUnexpectedSubtype(typeof (StandNotify), ((object) obj).GetType());
    List<IntIntME> intIntMeList = obj.standList;
    if (intIntMeList != null)
    {
      foreach (IntIntME intIntMe in intIntMeList)
      {
        ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
        SubItemToken subItemToken = ProtoWriter.StartSubItem((object) intIntMe, writer);
        ProtocolV2Serializer.Write(intIntMe, writer);
        ProtoWriter.EndSubItem(subItemToken, writer);
      }
    }
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  private static StandNotify Read(StandNotify obj, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        // Only field 4 is recognised here; any other number, including 1 to 3, goes to the default
        // branch and is kept as extension data.
        case 4:
          if (obj == null)
          {
            ProtoReader.NoteObject((object) (obj = new StandNotify()), reader);
          }
          List<IntIntME> intIntMeList = obj.standList;
          if (intIntMeList == null)
            intIntMeList = new List<IntIntME>();
          int field = reader.FieldNumber;
          do
          {
            List<IntIntME> intIntMeList1 = intIntMeList;
            SubItemToken subItemToken = ProtoReader.StartSubItem(reader);
            IntIntME intIntMe = ProtocolV2Serializer.Read((IntIntME) null, reader);
            ProtoReader.EndSubItem(subItemToken, reader);
            intIntMeList1.Add(intIntMe);
          }
          while (reader.TryReadFieldHeader(field));
          continue;
        default:
          if (obj == null)
          {
            ProtoReader.NoteObject((object) (obj = new StandNotify()), reader);
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj != null)
      return obj;
    ProtoReader.NoteObject((object) (obj = new StandNotify()), reader);
    return obj;
  }

  /// <summary>
  /// key is skipped only when null, so an empty key is still written; value is always written as
  /// field 2, so false is sent explicitly.
  /// </summary>
  private static void Write(StrBoolME obj, ProtoWriter writer)
  {
    if (((object) obj).GetType() != typeof (StrBoolME))
      TypeModel.ThrowUnexpectedSubtype(typeof (StrBoolME), ((object) obj).GetType());
    string key = obj.key;
    if (key != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(key, writer);
    }
    bool flag = obj.value;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteBoolean(flag, writer);
    ProtoWriter.AppendExtensionData((IExtensible) obj, writer);
  }

  /// <summary>
  /// Field 1 fills key and field 2 fills value; a missing field 2 leaves value at whatever the
  /// target already holds.
  /// </summary>
  private static StrBoolME Read(StrBoolME obj, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj == null)
          {
            ProtoReader.NoteObject((object) (obj = new StrBoolME()), reader);
          }
          string str1 = reader.ReadString();
          if (str1 != null)
          {
            obj.key = str1;
            continue;
          }
          continue;
        case 2:
          if (obj == null)
          {
            ProtoReader.NoteObject((object) (obj = new StrBoolME()), reader);
          }
          bool flag = reader.ReadBoolean();
          obj.value = flag;
          continue;
        default:
          if (obj == null)
          {
            ProtoReader.NoteObject((object) (obj = new StrBoolME()), reader);
          }
          reader.AppendExtensionData((IExtensible) obj);
          continue;
      }
    }
    if (obj != null)
      return obj;
    ProtoReader.NoteObject((object) (obj = new StrBoolME()), reader);
    return obj;
  }

  /// <summary>
  /// Same layout as StrBoolME except that value is a 32-bit varint; it is always written, so a
  /// value of 0 still produces a field-2 header.
  /// </summary>
  private static void Write(StrIntME obj_StrIntME, ProtoWriter writer)
  {
    if (((object) obj_StrIntME).GetType() != typeof (StrIntME))
      TypeModel.ThrowUnexpectedSubtype(typeof (StrIntME), ((object) obj_StrIntME).GetType());
    string key = obj_StrIntME.key;
    if (key != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(key, writer);
    }
    int num = obj_StrIntME.value;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num, writer);
    ProtoWriter.AppendExtensionData((IExtensible) obj_StrIntME, writer);
  }

  /// <summary>
  /// Fields may repeat or arrive in any order; the last value read wins, except that a null key
  /// result keeps the previous key.
  /// </summary>
  private static StrIntME Read(StrIntME obj_StrIntME, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj_StrIntME == null)
          {
            ProtoReader.NoteObject((object) (obj_StrIntME = new StrIntME()), reader);
          }
          string str1 = reader.ReadString();
          if (str1 != null)
          {
            obj_StrIntME.key = str1;
            continue;
          }
          continue;
        case 2:
          if (obj_StrIntME == null)
          {
            ProtoReader.NoteObject((object) (obj_StrIntME = new StrIntME()), reader);
          }
          int num = reader.ReadInt32();
          obj_StrIntME.value = num;
          continue;
        default:
          if (obj_StrIntME == null)
          {
            ProtoReader.NoteObject((object) (obj_StrIntME = new StrIntME()), reader);
          }
          reader.AppendExtensionData((IExtensible) obj_StrIntME);
          continue;
      }
    }
    if (obj_StrIntME != null)
      return obj_StrIntME;
    ProtoReader.NoteObject((object) (obj_StrIntME = new StrIntME()), reader);
    return obj_StrIntME;
  }

  /// <summary>
  /// value is written with WriteInt64 as field 2 whatever its value, and key as field 1 when
  /// non-null.
  /// </summary>
  private static void Write(StrLongME obj_StrLongME, ProtoWriter writer)
  {
    if (((object) obj_StrLongME).GetType() != typeof (StrLongME))
      TypeModel.ThrowUnexpectedSubtype(typeof (StrLongME), ((object) obj_StrLongME).GetType());
    string key = obj_StrLongME.key;
    if (key != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(key, writer);
    }
    long num = obj_StrLongME.value;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt64(num, writer);
    ProtoWriter.AppendExtensionData((IExtensible) obj_StrLongME, writer);
  }

  private static StrLongME Read(StrLongME obj_StrLongME, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj_StrLongME == null)
          {
            ProtoReader.NoteObject((object) (obj_StrLongME = new StrLongME()), reader);
          }
          string str1 = reader.ReadString();
          if (str1 != null)
          {
            obj_StrLongME.key = str1;
            continue;
          }
          continue;
        case 2:
          if (obj_StrLongME == null)
          {
            ProtoReader.NoteObject((object) (obj_StrLongME = new StrLongME()), reader);
          }
          // ReadInt64 pairs with the WriteInt64 used by Write, so values beyond int range, such as
          // 5000000000, come back intact.
          long num = reader.ReadInt64();
          obj_StrLongME.value = num;
          continue;
        default:
          if (obj_StrLongME == null)
          {
            ProtoReader.NoteObject((object) (obj_StrLongME = new StrLongME()), reader);
          }
          reader.AppendExtensionData((IExtensible) obj_StrLongME);
          continue;
      }
    }
    if (obj_StrLongME != null)
      return obj_StrLongME;
    ProtoReader.NoteObject((object) (obj_StrLongME = new StrLongME()), reader);
    return obj_StrLongME;
  }

  /// <summary>
  /// Writes key as field 1 and key1 as field 2, each skipped only when null, then value as field 3
  /// always; for example key "a", key1 null and value 0 give fields 1 and 3.
  /// </summary>
  private static void Write(StrStrIntME obj_StrStrIntME, ProtoWriter writer)
  {
    if (((object) obj_StrStrIntME).GetType() != typeof (StrStrIntME))
      TypeModel.ThrowUnexpectedSubtype(typeof (StrStrIntME), ((object) obj_StrStrIntME).GetType());
    string key = obj_StrStrIntME.key;
    if (key != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(key, writer);
    }
    string key1 = obj_StrStrIntME.key1;
    if (key1 != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(key1, writer);
    }
    int num = obj_StrStrIntME.value;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(num, writer);
    ProtoWriter.AppendExtensionData((IExtensible) obj_StrStrIntME, writer);
  }

  /// <summary>
  /// The two string fields are told apart only by field number: field 1 fills key and field 2 fills
  /// key1, so swapping the numbers on either side would swap the strings.
  /// </summary>
  private static StrStrIntME Read(StrStrIntME obj_StrStrIntME, ProtoReader reader)
  {
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
    {
      switch (fieldNumber)
      {
        case 1:
          if (obj_StrStrIntME == null)
          {
            ProtoReader.NoteObject((object) (obj_StrStrIntME = new StrStrIntME()), reader);
          }
          string str1 = reader.ReadString();
          if (str1 != null)
          {
            obj_StrStrIntME.key = str1;
            continue;
          }
          continue;
        case 2:
          if (obj_StrStrIntME == null)
          {
            ProtoReader.NoteObject((object) (obj_StrStrIntME = new StrStrIntME()), reader);
          }
          string str2 = reader.ReadString();
          if (str2 != null)
          {
            obj_StrStrIntME.key1 = str2;
            continue;
          }
          continue;
        case 3:
          if (obj_StrStrIntME == null)
          {
            ProtoReader.NoteObject((object) (obj_StrStrIntME = new StrStrIntME()), reader);
          }
          int num = reader.ReadInt32();
          obj_StrStrIntME.value = num;
          continue;
        default:
          if (obj_StrStrIntME == null)
          {
            ProtoReader.NoteObject((object) (obj_StrStrIntME = new StrStrIntME()), reader);
          }
          reader.AppendExtensionData((IExtensible) obj_StrStrIntME);
          continue;
      }
    }
    if (obj_StrStrIntME != null)
      return obj_StrStrIntME;
    ProtoReader.NoteObject((object) (obj_StrStrIntME = new StrStrIntME()), reader);
    return obj_StrStrIntME;
  }

  /// <summary>
  /// key and value are both string fields, 1 and 2, each skipped only when null, so an empty string
  /// still goes on the wire as a zero-length field.
  /// </summary>
  private static void Write(StrStrME objStrStrME, ProtoWriter writer)
  {
    if (((object) objStrStrME).GetType() != typeof (StrStrME))
      TypeModel.ThrowUnexpectedSubtype(typeof (StrStrME), ((object) objStrStrME).GetType());
    string key = objStrStrME.key;
    if (key != null)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
      ProtoWriter.WriteString(key, writer);
    }
    string str = objStrStrME.value;
    if (str != null)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
      ProtoWriter.WriteString(str, writer);
    }
    ProtoWriter.AppendExtensionData((IExtensible) objStrStrME, writer);
  }
}
