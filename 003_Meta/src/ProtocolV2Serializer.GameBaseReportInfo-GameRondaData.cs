/*
 * Writes GameBaseReportInfo, GameReportInfo and GameRondaData objects in the protobuf wire format
 * by hand, and reads the first two back, as static helpers of a TypeModel subclass. Each Write
 * checks that the runtime type is exact, then emits fields in ascending field-number order,
 * leaving out most zero, null or default values, and writes repeated fields with one header per
 * element. Nested messages go to other Write or Read overloads, bracketed by StartSubItem and
 * EndSubItem. Each Read loops over field headers, creates its target object on the first field if
 * none was passed in, and stores fields it does not recognise as extension data, which Write
 * appends again after the known fields. MoldType is mapped both ways through the same fixed table
 * of wire numbers 0 to 9.
 */
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;
using ProtoBuf;

public sealed partial class ProtocolV2Serializer : TypeModel
{
    /// <summary>
    /// Writes a GameBaseReportInfo to dest as fields 1 to 12, followed by any kept unknown fields.
    /// Zero scalars, a null or empty name, null lists and the LIST_6_N mold type produce no bytes,
    /// so a reader sees them as absent and keeps whatever its target object already held. id and
    /// win follow different rules, as noted below. The caller must already have opened dest at the
    /// right place, either at the top level or inside a sub-item.
    /// </summary>
    private static void Write(protocol.v2.GameBaseReportInfo instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. A derived class reaching this method goes to
        // ThrowUnexpectedSubtype, because this method writes only the members declared on
        // GameBaseReportInfo itself.
        if(instance.GetType() != typeof(protocol.v2.GameBaseReportInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GameBaseReportInfo), instance.GetType());
        }
        try
        {
            {
                // id is skipped only when it is null. An empty string is still written as a
                // field-1 header followed by a zero length, unlike name below, which is dropped
                // when empty.
                string value = instance.id;
                if(value != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(value, dest);
                }
            }
            {
                // win has no default check, so false is emitted too. As a field-2 varint it costs
                // two bytes: the header byte (2<<3)|0 = 0x10, then the value 0x00.
                bool value = instance.win;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(value, dest);
            }
            {
                // name is left out both when it is null and when it is empty. A reader therefore
                // cannot tell these two cases apart; in both, the target keeps its existing name.
                string value = instance.name;
                if(value != null)
                {
                    if(value != "")
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(value, dest);
                    }
                }
            }
            {
                // Each element gets its own field-4 header and varint, which is the unpacked form.
                // For jobs = [3, 5] the output is 0x20 0x03 0x20 0x05, where the header byte is
                // (4<<3)|0 = 32 = 0x20. A null or empty list writes nothing.
                List<int> list = instance.jobs;
                if(list != null)
                {
                    List<int>.Enumerator enumerator;
                    // The List struct enumerator is used directly, so a change to jobs while this
                    // loop runs makes MoveNext throw InvalidOperationException.
                    for(enumerator = list.GetEnumerator(); enumerator.MoveNext();)
                    {
                        int value = enumerator.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
                    }
                }
            }
            {
                // Zero is the omitted default for roomType and for the Int32 fields after it.
                // Under the protobuf varint encoding, WriteInt32 sign-extends a negative value to
                // 64 bits, so a negative roomType still goes out, taking ten bytes.
                int value = instance.roomType;
                if(value != 0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(value, dest);
                }
            }
            {
                // time is an Int64 and is omitted only when it is exactly 0L. Any other value,
                // including a negative one, is written as a field-6 varint.
                long value = instance.time;
                if(value != 0L)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt64(value, dest);
                }
            }
            {
                // baseRankScore and betRankScore are independent fields, 7 and 8. Each is dropped
                // when zero, and nothing here checks how one relates to the other.
                int value = instance.baseRankScore;
                if(value != 0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(value, dest);
                }
            }
            {
                int value = instance.betRankScore;
                if(value != 0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(value, dest);
                }
            }
            {
                // LIST_6_N is the value left out. The reader maps wire number 0 to LIST_6_N, so an
                // absent field 9 and an explicit 0 both mean LIST_6_N to a reader that starts from
                // that value.
                protocol.v2.MoldType value = instance.moldType;
                if(value != protocol.v2.MoldType.LIST_6_N)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                    // Each known MoldType is written through an explicit table, not by a cast, so
                    // the wire number does not depend on the enum's declared values: LIST_6_N 0,
                    // LIST_9_Q 1, LIST_12_C 2, LIST_12_H 3, RANK 4, then LIST_1_ACTIVITY to
                    // LIST_5_ACTIVITY as 5 to 9. For example, RANK goes out as header (9<<3)|0 =
                    // 0x48, then 0x04. Any edit to this table must match the table in Read.
                    protocol.v2.MoldType e = value;
                    if(e == protocol.v2.MoldType.LIST_6_N)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    }
                    else if(e == protocol.v2.MoldType.LIST_9_Q)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    }
                    else if(e == protocol.v2.MoldType.LIST_12_C)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    }
                    else if(e == protocol.v2.MoldType.LIST_12_H)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    }
                    else if(e == protocol.v2.MoldType.RANK)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    }
                    else if(e == protocol.v2.MoldType.LIST_1_ACTIVITY)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    }
                    else if(e == protocol.v2.MoldType.LIST_2_ACTIVITY)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    }
                    else if(e == protocol.v2.MoldType.LIST_3_ACTIVITY)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                    }
                    else if(e == protocol.v2.MoldType.LIST_4_ACTIVITY)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                    }
                    else if(e == protocol.v2.MoldType.LIST_5_ACTIVITY)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                    }
                    else
                    {
                        // Any other value, such as an integer cast to MoldType that has no named
                        // member, goes to ThrowEnumException. By this point the field-9 header has
                        // already been written to dest.
                        ProtoBuf.ProtoWriter.ThrowEnumException(dest, e);
                    }
                }
            }
            {
                // getGold is field 10 and originalGetGold is field 11. Each is omitted when zero,
                // and this code neither derives one from the other nor compares them.
                int value = instance.getGold;
                if(value != 0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(value, dest);
                }
            }
            {
                int value = instance.originalGetGold;
                if(value != 0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(value, dest);
                }
            }
            {
                // beginTime is field 12 in this message but field 10 in GameReportInfo. When
                // changing field numbers, the two types must be kept apart.
                long value = instance.beginTime;
                if(value != 0L)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt64(value, dest);
                }
            }
            // Unknown fields that Read stored through AppendExtensionData are written back here,
            // after all known fields. A message received with fields this code does not handle can
            // therefore be sent on with those fields intact.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        finally
        {
        }
    }

    /// <summary>
    /// Reads fields from source until ReadFieldHeader returns zero, which marks the end of the
    /// message or of the enclosing sub-item. instance may be null, as it is for a nested read; the
    /// object is then created on the first field and passed to NoteObject before any member is set.
    /// Fields may come in any order. A scalar field number seen twice overwrites the earlier value,
    /// so the last one wins, while list fields append.
    /// </summary>
    private static protocol.v2.GameBaseReportInfo Read(protocol.v2.GameBaseReportInfo instance, ProtoBuf.ProtoReader source)
    {
        // value holds the decoded MoldType for field 9. It is declared outside the loop, but the
        // field-9 branch assigns it on every path before the assignment to moldType.
        protocol.v2.MoldType value;
        int field;
        // Each pass reads one field header and dispatches on its number. A header returning 0 ends
        // the loop, and so does an empty input.
        while((field = source.ReadFieldHeader()) > 0)
        {
            if(field == 1)
            {
                // The same create-if-null step appears in every branch, so whichever field arrives
                // first creates the object and later fields reuse it.
                if(instance == null)
                {
                    protocol.v2.GameBaseReportInfo v0 = new protocol.v2.GameBaseReportInfo();
                    ProtoBuf.ProtoReader.NoteObject(v0, source);
                    instance = v0;
                }
                // A null result leaves id unchanged. An empty string is stored as it is.
                string v1 = source.ReadString();
                if(v1 != null)
                {
                    instance.id = v1;
                }
            }
            else
            {
                if(field == 2)
                {
                    if(instance == null)
                    {
                        protocol.v2.GameBaseReportInfo v2 = new protocol.v2.GameBaseReportInfo();
                        ProtoBuf.ProtoReader.NoteObject(v2, source);
                        instance = v2;
                    }
                    // win is overwritten each time field 2 appears. If field 2 is absent, the
                    // object keeps its existing value.
                    bool v3 = source.ReadBoolean();
                    instance.win = v3;
                }
                else
                {
                    if(field == 3)
                    {
                        if(instance == null)
                        {
                            protocol.v2.GameBaseReportInfo v4 = new protocol.v2.GameBaseReportInfo();
                            ProtoBuf.ProtoReader.NoteObject(v4, source);
                            instance = v4;
                        }
                        string v5 = source.ReadString();
                        if(v5 != null)
                        {
                            instance.name = v5;
                        }
                    }
                    else
                    {
                        if(field == 4)
                        {
                            if(instance == null)
                            {
                                protocol.v2.GameBaseReportInfo v6 = new protocol.v2.GameBaseReportInfo();
                                ProtoBuf.ProtoReader.NoteObject(v6, source);
                                instance = v6;
                            }
                            // When instance already has a jobs list, new values are appended after
                            // its existing entries rather than replacing them. Reading into an
                            // object that was filled earlier therefore accumulates elements.
                            List<int> v7 = instance.jobs;
                            if(v7 == null)
                            {
                                v7 = new List<int>();
                            }
                            System.Int32 v8;
                            // Two encodings are accepted. In the unpacked form each value has its
                            // own header: the loop reads one value, then TryReadFieldHeader
                            // consumes the next header only if it also carries field 4, leaving
                            // any other header for the outer loop. For 0x20 0x03 0x20 0x05 this
                            // adds 3 and 5 in a single pass.
                            if(source.WireType != ProtoBuf.WireType.String)
                            {
                                v8 = source.FieldNumber;
                                do
                                {
                                    v7.Add(source.ReadInt32());
                                } 
                                while(source.TryReadFieldHeader(v8));
                            }
                            else
                            {
                                // In the packed form one length-delimited field holds all values
                                // back to back. StartSubItem limits reading to that block,
                                // HasSubValue stays true while bytes remain in it, and EndSubItem
                                // must follow to restore the outer limit. For example, 0x22 0x02
                                // 0x03 0x05 also yields 3 then 5, with header (4<<3)|2 = 0x22.
                                ProtoBuf.SubItemToken v9 = ProtoBuf.ProtoReader.StartSubItem(source);
                                for( ; ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source);)
                                {
                                    v7.Add(source.ReadInt32());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(v9, source);
                            }
                        }
                        else
                        {
                            if(field == 5)
                            {
                                if(instance == null)
                                {
                                    protocol.v2.GameBaseReportInfo v10 = new protocol.v2.GameBaseReportInfo();
                                    ProtoBuf.ProtoReader.NoteObject(v10, source);
                                    instance = v10;
                                }
                                // roomType, time, the rank scores and the gold fields are plain
                                // overwrites. Any integer is accepted, and no range is checked.
                                System.Int32 v11 = source.ReadInt32();
                                instance.roomType = v11;
                            }
                            else
                            {
                                if(field == 6)
                                {
                                    if(instance == null)
                                    {
                                        protocol.v2.GameBaseReportInfo v12 = new protocol.v2.GameBaseReportInfo();
                                        ProtoBuf.ProtoReader.NoteObject(v12, source);
                                        instance = v12;
                                    }
                                    long v13 = source.ReadInt64();
                                    instance.time = v13;
                                }
                                else
                                {
                                    if(field == 7)
                                    {
                                        if(instance == null)
                                        {
                                            protocol.v2.GameBaseReportInfo v14 = new protocol.v2.GameBaseReportInfo();
                                            ProtoBuf.ProtoReader.NoteObject(v14, source);
                                            instance = v14;
                                        }
                                        System.Int32 v15 = source.ReadInt32();
                                        instance.baseRankScore = v15;
                                    }
                                    else
                                    {
                                        if(field == 8)
                                        {
                                            if(instance == null)
                                            {
                                                protocol.v2.GameBaseReportInfo v16 = new protocol.v2.GameBaseReportInfo();
                                                ProtoBuf.ProtoReader.NoteObject(v16, source);
                                                instance = v16;
                                            }
                                            System.Int32 v17 = source.ReadInt32();
                                            instance.betRankScore = v17;
                                        }
                                        else
                                        {
                                            if(field == 9)
                                            {
                                                if(instance == null)
                                                {
                                                    protocol.v2.GameBaseReportInfo v18 = new protocol.v2.GameBaseReportInfo();
                                                    ProtoBuf.ProtoReader.NoteObject(v18, source);
                                                    instance = v18;
                                                }
                                                // The wire number is mapped back through the same
                                                // table that Write uses: 0 gives LIST_6_N, 4 gives
                                                // RANK and 9 gives LIST_5_ACTIVITY.
                                                System.Int32 v19 = source.ReadInt32();
                                                if(v19 == 0)
                                                {
                                                    value = protocol.v2.MoldType.LIST_6_N;
                                                }
                                                else
                                                {
                                                    if(v19 == 1)
                                                    {
                                                        value = protocol.v2.MoldType.LIST_9_Q;
                                                    }
                                                    else
                                                    {
                                                        if(v19 == 2)
                                                        {
                                                            value = protocol.v2.MoldType.LIST_12_C;
                                                        }
                                                        else
                                                        {
                                                            if(v19 == 3)
                                                            {
                                                                value = protocol.v2.MoldType.LIST_12_H;
                                                            }
                                                            else
                                                            {
                                                                if(v19 == 4)
                                                                {
                                                                    value = protocol.v2.MoldType.RANK;
                                                                }
                                                                else
                                                                {
                                                                    if(v19 == 5)
                                                                    {
                                                                        value = protocol.v2.MoldType.LIST_1_ACTIVITY;
                                                                    }
                                                                    else
                                                                    {
                                                                        if(v19 == 6)
                                                                        {
                                                                            value = protocol.v2.MoldType.LIST_2_ACTIVITY;
                                                                        }
                                                                        else
                                                                        {
                                                                            if(v19 == 7)
                                                                            {
                                                                                value = protocol.v2.MoldType.LIST_3_ACTIVITY;
                                                                            }
                                                                            else
                                                                            {
                                                                                if(v19 == 8)
                                                                                {
                                                                                    value = protocol.v2.MoldType.LIST_4_ACTIVITY;
                                                                                }
                                                                                else
                                                                                {
                                                                                    if(v19 == 9)
                                                                                    {
                                                                                        value = protocol.v2.MoldType.LIST_5_ACTIVITY;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // Numbers outside 0 to 9 go to ThrowEnumException.
                                                                                        // The assignment after it only gives value a
                                                                                        // definite value on this path, as C# definite
                                                                                        // assignment requires before the use below.
                                                                                        source.ThrowEnumException(typeof(protocol.v2.MoldType), v19);
                                                                                        value = default(protocol.v2.MoldType);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // moldType is set only here. A message without field
                                                // 9 therefore leaves whatever moldType the object
                                                // already had.
                                                instance.moldType = value;
                                            }
                                            else
                                            {
                                                if(field == 10)
                                                {
                                                    if(instance == null)
                                                    {
                                                        protocol.v2.GameBaseReportInfo v20 = new protocol.v2.GameBaseReportInfo();
                                                        ProtoBuf.ProtoReader.NoteObject(v20, source);
                                                        instance = v20;
                                                    }
                                                    System.Int32 v21 = source.ReadInt32();
                                                    instance.getGold = v21;
                                                }
                                                else
                                                {
                                                    if(field == 11)
                                                    {
                                                        if(instance == null)
                                                        {
                                                            protocol.v2.GameBaseReportInfo v22 = new protocol.v2.GameBaseReportInfo();
                                                            ProtoBuf.ProtoReader.NoteObject(v22, source);
                                                            instance = v22;
                                                        }
                                                        System.Int32 v23 = source.ReadInt32();
                                                        instance.originalGetGold = v23;
                                                    }
                                                    else
                                                    {
                                                        if(field == 12)
                                                        {
                                                            if(instance == null)
                                                            {
                                                                protocol.v2.GameBaseReportInfo v24 = new protocol.v2.GameBaseReportInfo();
                                                                ProtoBuf.ProtoReader.NoteObject(v24, source);
                                                                instance = v24;
                                                            }
                                                            // beginTime arrives as field 12 in this message.
                                                            // Zero is a legal value on the wire, even though
                                                            // Write never sends it.
                                                            long v25 = source.ReadInt64();
                                                            instance.beginTime = v25;
                                                        }
                                                        else
                                                        {
                                                            // Any field number not handled above, whether 0
                                                            // through 12 are all used or not, lands here. The
                                                            // object is created first so there is somewhere to
                                                            // keep the field; it is then stored as extension
                                                            // data, which Write emits again.
                                                            if(instance == null)
                                                            {
                                                                protocol.v2.GameBaseReportInfo v26 = new protocol.v2.GameBaseReportInfo();
                                                                ProtoBuf.ProtoReader.NoteObject(v26, source);
                                                                instance = v26;
                                                            }
                                                            source.AppendExtensionData(instance);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // A message with no fields still yields a new object. Read therefore returns a non-null
        // result even for empty input.
        if(instance == null)
        {
            protocol.v2.GameBaseReportInfo v27 = new protocol.v2.GameBaseReportInfo();
            ProtoBuf.ProtoReader.NoteObject(v27, source);
            instance = v27;
        }
        return instance;
    }

    /// <summary>
    /// Writes a GameReportInfo as fields 1 to 11, including lists of nested ReportPointInfo and
    /// ReportPlayerInfo messages. Its numbering differs from GameBaseReportInfo: name, jobs,
    /// roomType and beginTime sit at 6, 7, 8 and 10 here, and moldType stays at 9.
    /// </summary>
    private static void Write(protocol.v2.GameReportInfo instance, ProtoBuf.ProtoWriter dest)
    {
        // As in the other Write methods, only the exact runtime type passes this check. Subclasses
        // go to ThrowUnexpectedSubtype.
        if(instance.GetType() != typeof(protocol.v2.GameReportInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GameReportInfo), instance.GetType());
        }
        try
        {
            {
                // id is dropped only when it is null. An empty id is written with length zero.
                string value = instance.id;
                if(value != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(value, dest);
                }
            }
            {
                // win is an int here and is always written, even when 0. A zero therefore costs
                // two bytes: header 0x10, then 0x00.
                int value = instance.win;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
            {
                // winPlayers uses the unpacked form, with one field-3 header per element. For [7]
                // the output is 0x18 0x07, where the header is (3<<3)|0 = 24 = 0x18.
                List<int> list = instance.winPlayers;
                if(list != null)
                {
                    List<int>.Enumerator enumerator;
                    for(enumerator = list.GetEnumerator(); enumerator.MoveNext();)
                    {
                        int value = enumerator.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
                    }
                }
            }
            {
                // Each ReportPointInfo becomes a length-delimited field 4. The header comes first,
                // StartSubItem opens the nested message, the ReportPointInfo overload of Write
                // adds its fields, and EndSubItem completes the length prefix. These three calls
                // must stay paired and in this order, or the enclosing message's lengths go wrong.
                List<protocol.v2.ReportPointInfo> list = instance.point;
                if(list != null)
                {
                    List<protocol.v2.ReportPointInfo>.Enumerator enumerator;
                    for(enumerator = list.GetEnumerator(); enumerator.MoveNext();)
                    {
                        protocol.v2.ReportPointInfo value = enumerator.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                        SubItemToken v16 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                        Write(value, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(v16, dest);
                    }
                }
            }
            {
                // Players follow the same pattern as points, as field 5. The list order is kept on
                // the wire, and Read appends the players in that same order.
                List<protocol.v2.ReportPlayerInfo> list = instance.player;
                if(list != null)
                {
                    List<protocol.v2.ReportPlayerInfo>.Enumerator enumerator;
                    for(enumerator = list.GetEnumerator(); enumerator.MoveNext();)
                    {
                        protocol.v2.ReportPlayerInfo value = enumerator.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
                        SubItemToken v17 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                        Write(value, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(v17, dest);
                    }
                }
            }
            {
                // name is dropped when it is null or empty. A reader cannot distinguish the two.
                string value = instance.name;
                if(value != null)
                {
                    if(value != "")
                    {
                        ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                        ProtoBuf.ProtoWriter.WriteString(value, dest);
                    }
                }
            }
            {
                // jobs is field 7 here, unpacked, with header byte (7<<3)|0 = 0x38 before each
                // value.
                List<int> list = instance.jobs;
                if(list != null)
                {
                    List<int>.Enumerator enumerator;
                    for(enumerator = list.GetEnumerator(); enumerator.MoveNext();)
                    {
                        int value = enumerator.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                        ProtoBuf.ProtoWriter.WriteInt32(value, dest);
                    }
                }
            }
            {
                // roomType is field 8 here. It is omitted at zero.
                int value = instance.roomType;
                if(value != 0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(value, dest);
                }
            }
            {
                // Same MoldType table and same omitted default, LIST_6_N, as in
                // GameBaseReportInfo, again at field 9. Any change must be made in all four places
                // that carry this table.
                protocol.v2.MoldType value = instance.moldType;
                if(value != protocol.v2.MoldType.LIST_6_N)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                    protocol.v2.MoldType e = value;
                    if(e == protocol.v2.MoldType.LIST_6_N)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                    }
                    else if(e == protocol.v2.MoldType.LIST_9_Q)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                    }
                    else if(e == protocol.v2.MoldType.LIST_12_C)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                    }
                    else if(e == protocol.v2.MoldType.LIST_12_H)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                    }
                    else if(e == protocol.v2.MoldType.RANK)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                    }
                    else if(e == protocol.v2.MoldType.LIST_1_ACTIVITY)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                    }
                    else if(e == protocol.v2.MoldType.LIST_2_ACTIVITY)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                    }
                    else if(e == protocol.v2.MoldType.LIST_3_ACTIVITY)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                    }
                    else if(e == protocol.v2.MoldType.LIST_4_ACTIVITY)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(8, dest);
                    }
                    else if(e == protocol.v2.MoldType.LIST_5_ACTIVITY)
                    {
                        ProtoBuf.ProtoWriter.WriteInt32(9, dest);
                    }
                    else
                    {
                        // An unnamed MoldType value goes to ThrowEnumException after the field-9
                        // header has been written.
                        ProtoBuf.ProtoWriter.ThrowEnumException(dest, e);
                    }
                }
            }
            {
                // beginTime (field 10) and endTime (field 11) are written independently. Each is
                // omitted at 0L, and nothing checks that endTime is at least beginTime.
                long value = instance.beginTime;
                if(value != 0L)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt64(value, dest);
                }
            }
            {
                long value = instance.endTime;
                if(value != 0L)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt64(value, dest);
                }
            }
            // Unknown fields kept by Read go out last, after field 11.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        finally
        {
        }
    }

    /// <summary>
    /// Reads a GameReportInfo from source in the same way as the GameBaseReportInfo reader: lazy
    /// creation on the first field, last value wins for scalars, appends for lists, and extension
    /// data for unknown numbers. The result is never null.
    /// </summary>
    private static protocol.v2.GameReportInfo Read(protocol.v2.GameReportInfo instance, ProtoBuf.ProtoReader source)
    {
        protocol.v2.MoldType value;
        int field;
        while((field = source.ReadFieldHeader()) > 0)
        {
            if(field == 1)
            {
                if(instance == null)
                {
                    protocol.v2.GameReportInfo v0 = new protocol.v2.GameReportInfo();
                    ProtoBuf.ProtoReader.NoteObject(v0, source);
                    instance = v0;
                }
                // A null string leaves id as it was.
                string v1 = source.ReadString();
                if(v1 != null)
                {
                    instance.id = v1;
                }
            }
            else
            {
                if(field == 2)
                {
                    if(instance == null)
                    {
                        protocol.v2.GameReportInfo v2 = new protocol.v2.GameReportInfo();
                        ProtoBuf.ProtoReader.NoteObject(v2, source);
                        instance = v2;
                    }
                    // win is read as an Int32. Any value, including 0 or a negative number,
                    // overwrites the current one.
                    System.Int32 v3 = source.ReadInt32();
                    instance.win = v3;
                }
                else
                {
                    if(field == 3)
                    {
                        if(instance == null)
                        {
                            protocol.v2.GameReportInfo v4 = new protocol.v2.GameReportInfo();
                            ProtoBuf.ProtoReader.NoteObject(v4, source);
                            instance = v4;
                        }
                        // winPlayers accepts both the unpacked form, repeated field-3 varints, and
                        // the packed form, one length-delimited block. Values are appended after
                        // any entries the object's list already has.
                        List<int> v5 = instance.winPlayers;
                        if(v5 == null)
                        {
                            v5 = new List<int>();
                        }
                        System.Int32 v6;
                        // A non-String wire type means one value per header. TryReadFieldHeader(3)
                        // then keeps taking values only while the next header is also field 3.
                        if(source.WireType != ProtoBuf.WireType.String)
                        {
                            v6 = source.FieldNumber;
                            do
                            {
                                v5.Add(source.ReadInt32());
                            } 
                            while(source.TryReadFieldHeader(v6));
                        }
                        else
                        {
                            // In the packed form, the block length bounds the loop through
                            // StartSubItem and HasSubValue. EndSubItem must run to hand control
                            // back to the outer message.
                            ProtoBuf.SubItemToken v7 = ProtoBuf.ProtoReader.StartSubItem(source);
                            for( ; ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source);)
                            {
                                v5.Add(source.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(v7, source);
                        }
                    }
                    else
                    {
                        if(field == 4)
                        {
                            if(instance == null)
                            {
                                protocol.v2.GameReportInfo v8 = new protocol.v2.GameReportInfo();
                                ProtoBuf.ProtoReader.NoteObject(v8, source);
                                instance = v8;
                            }
                            // Nested messages are always length-delimited, so there is no packed
                            // branch. Each element is read by calling the ReportPointInfo Read
                            // with null, which creates a fresh object, between StartSubItem and
                            // EndSubItem, so the nested read stops at that element's end. Elements
                            // are appended after any the list already holds.
                            List<protocol.v2.ReportPointInfo> v9 = instance.point;
                            if(v9 == null)
                            {
                                v9 = new List<protocol.v2.ReportPointInfo>();
                            }
                            // The field number is captured so the do-while can read a run of
                            // consecutive field-4 elements. A field-4 element that arrives after
                            // some other field re-enters this branch and is appended as well.
                            System.Int32 v11 = source.FieldNumber;
                            do
                            {
                                List<protocol.v2.ReportPointInfo> v13 = v9;
                                SubItemToken v14 = ProtoBuf.ProtoReader.StartSubItem(source);
                                protocol.v2.ReportPointInfo v15 = Read((protocol.v2.ReportPointInfo)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(v14, source);
                                v13.Add(v15);
                            } 
                            while(source.TryReadFieldHeader(v11));
                        }
                        else
                        {
                            if(field == 5)
                            {
                                if(instance == null)
                                {
                                    protocol.v2.GameReportInfo v16 = new protocol.v2.GameReportInfo();
                                    ProtoBuf.ProtoReader.NoteObject(v16, source);
                                    instance = v16;
                                }
                                // Players are read exactly as points are, as field 5, each into a
                                // new ReportPlayerInfo produced by its Read overload.
                                List<protocol.v2.ReportPlayerInfo> v17 = instance.player;
                                if(v17 == null)
                                {
                                    v17 = new List<protocol.v2.ReportPlayerInfo>();
                                }
                                System.Int32 v18 = source.FieldNumber;
                                do
                                {
                                    List<protocol.v2.ReportPlayerInfo> v20 = v17;
                                    SubItemToken v21 = ProtoBuf.ProtoReader.StartSubItem(source);
                                    protocol.v2.ReportPlayerInfo v22 = Read((protocol.v2.ReportPlayerInfo)null, source);
                                    ProtoBuf.ProtoReader.EndSubItem(v21, source);
                                    v20.Add(v22);
                                } 
                                while(source.TryReadFieldHeader(v18));
                            }
                            else
                            {
                                if(field == 6)
                                {
                                    if(instance == null)
                                    {
                                        protocol.v2.GameReportInfo v23 = new protocol.v2.GameReportInfo();
                                        ProtoBuf.ProtoReader.NoteObject(v23, source);
                                        instance = v23;
                                    }
                                    // A null name is ignored. An empty one replaces the current
                                    // name.
                                    string v24 = source.ReadString();
                                    if(v24 != null)
                                    {
                                        instance.name = v24;
                                    }
                                }
                                else
                                {
                                    if(field == 7)
                                    {
                                        if(instance == null)
                                        {
                                            protocol.v2.GameReportInfo v25 = new protocol.v2.GameReportInfo();
                                            ProtoBuf.ProtoReader.NoteObject(v25, source);
                                            instance = v25;
                                        }
                                        // jobs is field 7 here and accepts the same two encodings
                                        // as winPlayers.
                                        List<int> v26 = instance.jobs;
                                        if(v26 == null)
                                        {
                                            v26 = new List<int>();
                                        }
                                        System.Int32 v27;
                                        // Unpacked: repeated field-7 headers, each with one
                                        // varint.
                                        if(source.WireType != ProtoBuf.WireType.String)
                                        {
                                            v27 = source.FieldNumber;
                                            do
                                            {
                                                v26.Add(source.ReadInt32());
                                            } 
                                            while(source.TryReadFieldHeader(v27));
                                        }
                                        else
                                        {
                                            // Packed: a single block, for example 0x3A 0x02 0x01
                                            // 0x02 yields 1 and 2, where the header is (7<<3)|2 =
                                            // 0x3A.
                                            ProtoBuf.SubItemToken v28 = ProtoBuf.ProtoReader.StartSubItem(source);
                                            for( ; ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source);)
                                            {
                                                v26.Add(source.ReadInt32());
                                            }
                                            ProtoBuf.ProtoReader.EndSubItem(v28, source);
                                        }
                                    }
                                    else
                                    {
                                        if(field == 8)
                                        {
                                            if(instance == null)
                                            {
                                                protocol.v2.GameReportInfo v29 = new protocol.v2.GameReportInfo();
                                                ProtoBuf.ProtoReader.NoteObject(v29, source);
                                                instance = v29;
                                            }
                                            // roomType is a plain overwrite from field 8.
                                            System.Int32 v30 = source.ReadInt32();
                                            instance.roomType = v30;
                                        }
                                        else
                                        {
                                            if(field == 9)
                                            {
                                                if(instance == null)
                                                {
                                                    protocol.v2.GameReportInfo v31 = new protocol.v2.GameReportInfo();
                                                    ProtoBuf.ProtoReader.NoteObject(v31, source);
                                                    instance = v31;
                                                }
                                                // The wire number is mapped to MoldType through the
                                                // same table as the writer. For example, 2 gives
                                                // LIST_12_C.
                                                System.Int32 v32 = source.ReadInt32();
                                                if(v32 == 0)
                                                {
                                                    value = protocol.v2.MoldType.LIST_6_N;
                                                }
                                                else
                                                {
                                                    if(v32 == 1)
                                                    {
                                                        value = protocol.v2.MoldType.LIST_9_Q;
                                                    }
                                                    else
                                                    {
                                                        if(v32 == 2)
                                                        {
                                                            value = protocol.v2.MoldType.LIST_12_C;
                                                        }
                                                        else
                                                        {
                                                            if(v32 == 3)
                                                            {
                                                                value = protocol.v2.MoldType.LIST_12_H;
                                                            }
                                                            else
                                                            {
                                                                if(v32 == 4)
                                                                {
                                                                    value = protocol.v2.MoldType.RANK;
                                                                }
                                                                else
                                                                {
                                                                    if(v32 == 5)
                                                                    {
                                                                        value = protocol.v2.MoldType.LIST_1_ACTIVITY;
                                                                    }
                                                                    else
                                                                    {
                                                                        if(v32 == 6)
                                                                        {
                                                                            value = protocol.v2.MoldType.LIST_2_ACTIVITY;
                                                                        }
                                                                        else
                                                                        {
                                                                            if(v32 == 7)
                                                                            {
                                                                                value = protocol.v2.MoldType.LIST_3_ACTIVITY;
                                                                            }
                                                                            else
                                                                            {
                                                                                if(v32 == 8)
                                                                                {
                                                                                    value = protocol.v2.MoldType.LIST_4_ACTIVITY;
                                                                                }
                                                                                else
                                                                                {
                                                                                    if(v32 == 9)
                                                                                    {
                                                                                        value = protocol.v2.MoldType.LIST_5_ACTIVITY;
                                                                                    }
                                                                                    else
                                                                                    {
                                                                                        // Values outside 0 to 9 go to ThrowEnumException.
                                                                                        // The following assignment only satisfies definite
                                                                                        // assignment for value.
                                                                                        source.ThrowEnumException(typeof(protocol.v2.MoldType), v32);
                                                                                        value = default(protocol.v2.MoldType);
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // moldType keeps its prior value when field 9 is
                                                // absent.
                                                instance.moldType = value;
                                            }
                                            else
                                            {
                                                if(field == 10)
                                                {
                                                    if(instance == null)
                                                    {
                                                        protocol.v2.GameReportInfo v33 = new protocol.v2.GameReportInfo();
                                                        ProtoBuf.ProtoReader.NoteObject(v33, source);
                                                        instance = v33;
                                                    }
                                                    // beginTime is read as an Int64 from field 10 and
                                                    // endTime from field 11. Neither is checked against
                                                    // the other.
                                                    long v34 = source.ReadInt64();
                                                    instance.beginTime = v34;
                                                }
                                                else
                                                {
                                                    if(field == 11)
                                                    {
                                                        if(instance == null)
                                                        {
                                                            protocol.v2.GameReportInfo v35 = new protocol.v2.GameReportInfo();
                                                            ProtoBuf.ProtoReader.NoteObject(v35, source);
                                                            instance = v35;
                                                        }
                                                        System.Int64 v36 = source.ReadInt64();
                                                        instance.endTime = v36;
                                                    }
                                                    else
                                                    {
                                                        // Unrecognised field numbers are kept as extension
                                                        // data on the object, which is created first if
                                                        // needed, so Write can send them on.
                                                        if(instance == null)
                                                        {
                                                            protocol.v2.GameReportInfo v37 = new protocol.v2.GameReportInfo();
                                                            ProtoBuf.ProtoReader.NoteObject(v37, source);
                                                            instance = v37;
                                                        }
                                                        source.AppendExtensionData(instance);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
        // No fields at all still produces a new, empty GameReportInfo rather than null.
        if(instance == null)
        {
            protocol.v2.GameReportInfo v38 = new protocol.v2.GameReportInfo();
            ProtoBuf.ProtoReader.NoteObject(v38, source);
            instance = v38;
        }
        return instance;
    }

    /// <summary>
    /// Writes a GameRondaData: three Int32 counters at fields 1 to 3, each left out when zero, then
    /// five lists of IntIntME sub-messages at fields 4 to 8, then any extension data. No Read for
    /// this type appears in this class.
    /// </summary>
    private static void Write(protocol.v2.GameRondaData instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact GameRondaData type passes. Subclasses go to ThrowUnexpectedSubtype.
        if(instance.GetType() != typeof(protocol.v2.GameRondaData))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GameRondaData), instance.GetType());
        }
        try
        {
            {
                // ronda, rondaQualifier and winStreak are independent counters at fields 1, 2 and
                // 3. For ronda = 5 the bytes are 0x08 0x05; a zero writes nothing.
                int value = instance.ronda;
                if(value != 0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(value, dest);
                }
            }
            {
                int value = instance.rondaQualifier;
                if(value != 0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(value, dest);
                }
            }
            {
                int value = instance.winStreak;
                if(value != 0)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(value, dest);
                }
            }
            {
                // Each IntIntME in winIdentity is a length-delimited field 4: header,
                // StartSubItem, the IntIntME overload of Write, then EndSubItem to complete the
                // length. An empty or null list writes nothing, and the order of elements is kept.
                List<protocol.v2.IntIntME> list = instance.winIdentity;
                if(list != null)
                {
                    List<protocol.v2.IntIntME>.Enumerator enumerator;
                    for(enumerator = list.GetEnumerator(); enumerator.MoveNext();)
                    {
                        protocol.v2.IntIntME value = enumerator.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                        SubItemToken v4 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                        Write(value, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(v4, dest);
                    }
                }
            }
            {
                // winIdentityQualifier uses the same sub-message pattern at field 5. Its tokens
                // are separate from those of the other lists, so each StartSubItem is closed
                // before the next begins.
                List<protocol.v2.IntIntME> list = instance.winIdentityQualifier;
                if(list != null)
                {
                    List<protocol.v2.IntIntME>.Enumerator enumerator;
                    for(enumerator = list.GetEnumerator(); enumerator.MoveNext();)
                    {
                        protocol.v2.IntIntME value = enumerator.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                        SubItemToken v5 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                        Write(value, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(v5, dest);
                    }
                }
            }
            {
                // winIdentityStreak is written at field 6 in the same way. Keeping fields in
                // ascending order, 4 to 8, matches the order used by the other writers here.
                List<protocol.v2.IntIntME> list = instance.winIdentityStreak;
                if(list != null)
                {
                    List<protocol.v2.IntIntME>.Enumerator enumerator;
                    for(enumerator = list.GetEnumerator(); enumerator.MoveNext();)
                    {
                        protocol.v2.IntIntME value = enumerator.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                        SubItemToken v6 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                        Write(value, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(v6, dest);
                    }
                }
            }
            {
                // competitionTimes goes out at field 7, one sub-message per element.
                List<protocol.v2.IntIntME> list = instance.competitionTimes;
                if(list != null)
                {
                    List<protocol.v2.IntIntME>.Enumerator enumerator;
                    for(enumerator = list.GetEnumerator(); enumerator.MoveNext();)
                    {
                        protocol.v2.IntIntME value = enumerator.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                        SubItemToken v7 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                        Write(value, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(v7, dest);
                    }
                }
            }
            {
                // competitionWins goes out at field 8, after competitionTimes. The two lists are
                // written independently, and nothing requires them to have the same length.
                List<protocol.v2.IntIntME> list = instance.competitionWins;
                if(list != null)
                {
                    List<protocol.v2.IntIntME>.Enumerator enumerator;
                    for(enumerator = list.GetEnumerator(); enumerator.MoveNext();)
                    {
                        protocol.v2.IntIntME value = enumerator.Current;
                        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                        SubItemToken v8 = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                        Write(value, dest);
                        ProtoBuf.ProtoWriter.EndSubItem(v8, dest);
                    }
                }
            }
            // Unknown fields held on the instance are appended after field 8, as in the other
            // writers.
            ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
        finally
        {
        }
    }
}
