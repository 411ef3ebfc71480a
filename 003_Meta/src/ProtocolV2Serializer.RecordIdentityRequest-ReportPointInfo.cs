/*
 * Serializes and deserializes a group of protocol.v2 messages to and from the protobuf wire
 * format, as static Write and Read overloads keyed by message type, plus a pair for the
 * RecycleType enum. Write emits each member as a field header and a value. It wraps nested
 * messages in StartSubItem and EndSubItem around the Write overload for their type, and it ends
 * with the object's stored extension data. Read loops over field headers until the reader reports
 * none left, creates the target object lazily on the first field, and dispatches on field number.
 * Field numbers that no case handles are routed into the object's extension data, and nested or
 * repeated messages are read through the Read overload for their own type, framed by sub-item
 * calls on the same reader.
 */
using System;
using protocol.v2;
using System.Collections.Generic;
sealed public partial class ProtocolV2Serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills object_ from the current message, or fills a new RecordIdentityAnswer when object_ is
    /// null, and returns a non-null instance on every path. Fields present in the stream overwrite
    /// the matching members and absent ones keep their prior values. For example, reading only
    /// field 2 = 5 into an instance with state 1 yields state 1 and uid 5.
    /// </summary>
    private static protocol.v2.RecordIdentityAnswer Read(protocol.v2.RecordIdentityAnswer object_, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop;
        // any positive result is the field number of the next entry.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int num1;
            switch (num)
            {
                case 1:
                {
                    // The instance is created only when the first field arrives, so a
                    // caller-supplied object_ is never replaced.
                    if (object_ == null)
                    {
                        var tmp0 = new protocol.v2.RecordIdentityAnswer();
                        // NoteObject registers the fresh instance with the reader right after
                        // construction, before any member is set.
                        ProtoBuf.ProtoReader.NoteObject(tmp0, source);
                        object_ = tmp0;
                    }
                    num1 = source.ReadInt32();
                    object_.state = num1;
                    // continue skips the extension-data step below, which runs only for field
                    // numbers that no case matched.
                    continue;
                }
                case 2:
                {
                    if (object_ == null)
                    {
                        var tmp1 = new protocol.v2.RecordIdentityAnswer();
                        ProtoBuf.ProtoReader.NoteObject(tmp1, source);
                        object_ = tmp1;
                    }
                    num1 = source.ReadInt32();
                    object_.uid = num1;
                    continue;
                }
                case 3:
                {
                    if (object_ == null)
                    {
                        var tmp2 = new protocol.v2.RecordIdentityAnswer();
                        ProtoBuf.ProtoReader.NoteObject(tmp2, source);
                        object_ = tmp2;
                    }
                    num1 = source.ReadInt32();
                    object_.val = num1;
                    continue;
                }
            }
            // An unmatched field number, such as a field 4 in this message, reaches this point.
            // Its value is kept as extension data on the object rather than being discarded.
            if (object_ == null)
            {
                var tmp3 = new protocol.v2.RecordIdentityAnswer();
                ProtoBuf.ProtoReader.NoteObject(tmp3, source);
                object_ = tmp3;
            }
            source.AppendExtensionData(object_);
        }
        // An empty message leaves object_ unset after the loop, so a null input still gets a fresh
        // instance here.
        if (object_ == null)
        {
            var tmp4 = new protocol.v2.RecordIdentityAnswer();
            ProtoBuf.ProtoReader.NoteObject(tmp4, source);
            object_ = tmp4;
        }
        return object_;

    }


    /// <summary>
    /// Writes uid as field 1 and val as field 2 on every call, zero included, then appends
    /// extension data. Unlike the optional members later in the file, neither field is skipped when
    /// it is 0.
    /// </summary>
    private static void Write(protocol.v2.RecordIdentityRequest object_, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact RecordIdentityRequest type is accepted; an instance of a derived class
        // throws instead of being written with this type's field layout.
        if (object_.GetType() != typeof(protocol.v2.RecordIdentityRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.RecordIdentityRequest), object_.GetType());
        }
        int num = object_.uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        int num1 = object_.val;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        // Extension data is written last, after the known fields, so unknown fields kept by Read
        // follow fields 1 and 2 on the wire.
        ProtoBuf.ProtoWriter.AppendExtensionData(object_, dest);
    }

    /// <summary>
    /// Uses the same lazy-create loop as the answer reader, mapping field 1 to uid and field 2 to
    /// val. Any other number is kept as extension data, and a null input with an empty message
    /// returns a new instance.
    /// </summary>
    private static protocol.v2.RecordIdentityRequest Read(protocol.v2.RecordIdentityRequest object_, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int num1;
            switch (num)
            {
                case 1:
                {
                    if (object_ == null)
                    {
                        var tmp0 = new protocol.v2.RecordIdentityRequest();
                        ProtoBuf.ProtoReader.NoteObject(tmp0, source);
                        object_ = tmp0;
                    }
                    num1 = source.ReadInt32();
                    object_.uid = num1;
                    continue;
                }
                case 2:
                {
                    if (object_ == null)
                    {
                        var tmp1 = new protocol.v2.RecordIdentityRequest();
                        ProtoBuf.ProtoReader.NoteObject(tmp1, source);
                        object_ = tmp1;
                    }
                    num1 = source.ReadInt32();
                    object_.val = num1;
                    continue;
                }
            }
            // Any field number other than 1 or 2 lands here.
            if (object_ == null)
            {
                var tmp2 = new protocol.v2.RecordIdentityRequest();
                ProtoBuf.ProtoReader.NoteObject(tmp2, source);
                object_ = tmp2;
            }
            source.AppendExtensionData(object_);
        }
        if (object_ == null)
        {
            var tmp3 = new protocol.v2.RecordIdentityRequest();
            ProtoBuf.ProtoReader.NoteObject(tmp3, source);
            object_ = tmp3;
        }
        return object_;

    }


    /// <summary>
    /// Writes the enum as field 1 holding its wire number: RECYCLE_SUCCESS as 0 and
    /// RECYCLE_NO_DRESS as 1.
    /// </summary>
    private static void Write(protocol.v2.RecycleType object_, ProtoBuf.ProtoWriter dest)
    {
        // The field header goes out first, and the switch then picks the number that follows it.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (object_)
        {
            case protocol.v2.RecycleType.RECYCLE_SUCCESS:
            {
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;
            }
            case protocol.v2.RecycleType.RECYCLE_NO_DRESS:
            {
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;
            }
            default:
            {
                // A value outside the two named members, such as a RecycleType cast from the int
                // 5, raises an enum exception instead of writing a number.
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, object_);
                break;
            }

        }


    }

    /// <summary>
    /// Reads no field header itself, only the varint value, and maps that value back to a member.
    /// The incoming object_ argument does not affect the result.
    /// </summary>
    private static protocol.v2.RecycleType Read(protocol.v2.RecycleType object_, ProtoBuf.ProtoReader source)
    {
        // result_ starts at the enum default and is replaced by the matching case: 0 gives
        // RECYCLE_SUCCESS and 1 gives RECYCLE_NO_DRESS.
        protocol.v2.RecycleType result_ = default(protocol.v2.RecycleType);
        int num = source.ReadInt32();
        switch (num)
        {
            case 0:
            {
                result_ = protocol.v2.RecycleType.RECYCLE_SUCCESS;
                break;
            }
            case 1:
            {
                result_ = protocol.v2.RecycleType.RECYCLE_NO_DRESS;
                break;
            }
            default:
            {
                // Any other number, for example 2, goes to ThrowEnumException together with the
                // enum type and the raw value.
                source.ThrowEnumException(typeof(protocol.v2.RecycleType), num);
                break;
            }

        }
        return result_;

    }

    /// <summary>
    /// ReMatchingRoomNotify has no known fields, so after the exact-type check, writing it emits
    /// only the extension data stored on the object.
    /// </summary>
    private static void Write(protocol.v2.ReMatchingRoomNotify object_, ProtoBuf.ProtoWriter dest)
    {
        if (object_.GetType() != typeof(protocol.v2.ReMatchingRoomNotify))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.ReMatchingRoomNotify), object_.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(object_, dest);
    }

    /// <summary>
    /// This type handles no field numbers, so each field in the stream is stored as extension data.
    /// The object is created on the first field, or after the loop if the message is empty.
    /// </summary>
    private static protocol.v2.ReMatchingRoomNotify Read(protocol.v2.ReMatchingRoomNotify object_, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            if (object_ == null)
            {
                var tmp0 = new protocol.v2.ReMatchingRoomNotify();
                ProtoBuf.ProtoReader.NoteObject(tmp0, source);
                object_ = tmp0;
            }
            // Every field of this message takes this path.
            source.AppendExtensionData(object_);
        }
        if (object_ == null)
        {
            var tmp1 = new protocol.v2.ReMatchingRoomNotify();
            ProtoBuf.ProtoReader.NoteObject(tmp1, source);
            object_ = tmp1;
        }
        return object_;

    }


    /// <summary>
    /// Writes uid unconditionally and each optional member only when it holds data: strings when
    /// neither null nor empty, ints when not 0, and nested messages when not null. An instance with
    /// only uid set therefore produces a single field-1 entry, followed by any extension data.
    /// </summary>
    private static void Write(protocol.v2.RemotePlayerInfo object_, ProtoBuf.ProtoWriter dest)
    {
        if (object_.GetType() != typeof(protocol.v2.RemotePlayerInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.RemotePlayerInfo), object_.GetType());
        }
        int num = object_.uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        // name, province and signature all skip both null and the empty string. As a result, the
        // empty string is never sent for these members.
        string str = object_.name;
        if (((str == null)
            || str == string.Empty) == false)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }

        // A value of 0 is omitted. For example, a sex of 0 writes nothing for field 3, while a sex
        // of 2 writes header 3 and varint 2.
        int num1 = object_.sex;
        if (num1 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }

        int num2 = object_.vipLevel;
        if (num2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        }

        // Nested messages use the length-delimited String wire type. StartSubItem opens the
        // length-prefixed block, and EndSubItem closes it after the EquipInfo overload of Write
        // has written its fields.
        protocol.v2.EquipInfo equips = object_.equips;
        if (object.ReferenceEquals(equips, null) == false)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            // The token returned here must be handed back to EndSubItem on the same writer, and
            // the calls must nest in this order.
            ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoWriter.StartSubItem(equips, dest);
            Write(equips, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token_, dest);
        }

        // rankScore, rankDan, birthday, rankingVal and photoSize all follow the same rule: they
        // are written only when nonzero, under their own field numbers.
        int num3 = object_.rankScore;
        if (num3 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        }

        int num4 = object_.rankDan;
        if (num4 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
        }

        // career is framed the same way as equips, under field 8.
        protocol.v2.CareerInfo career = object_.career;
        if (object.ReferenceEquals(career, null) == false)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_0 = ProtoBuf.ProtoWriter.StartSubItem(career, dest);
            Write(career, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token_0, dest);
        }

        int num5 = object_.birthday;
        if (num5 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
        }

        string str_0 = object_.province;
        if (((str_0 == null)
            || str_0 == string.Empty) == false)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str_0, dest);
        }

        string str_1 = object_.signature;
        if (((str_1 == null)
            || str_1 == string.Empty) == false)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str_1, dest);
        }

        int num6 = object_.rankingVal;
        if (num6 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
        }

        int num7 = object_.photoSize;
        if (num7 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num7, dest);
        }

        // Extension data goes after photoSize, the highest known field, so the known fields come
        // out in ascending order from 1 to 13.
        ProtoBuf.ProtoWriter.AppendExtensionData(object_, dest);
    }

    /// <summary>
    /// Maps fields 1 through 13 to the members written by the matching Write, creating the instance
    /// on the first field. Any other field number goes to extension data.
    /// </summary>
    private static protocol.v2.RemotePlayerInfo Read(protocol.v2.RemotePlayerInfo object_, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int num1;
            string str;
            switch (num)
            {
                case 1:
                {
                    if (object_ == null)
                    {
                        var tmp0 = new protocol.v2.RemotePlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp0, source);
                        object_ = tmp0;
                    }
                    num1 = source.ReadInt32();
                    object_.uid = num1;
                    continue;
                }
                case 2:
                {
                    if (object_ == null)
                    {
                        var tmp1 = new protocol.v2.RemotePlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp1, source);
                        object_ = tmp1;
                    }
                    // The string is assigned only when ReadString returns non-null; otherwise the
                    // current name is left in place.
                    str = source.ReadString();
                    if (object.ReferenceEquals(str, null) == false)
                    {
                        object_.name = str;
                    }

                    continue;
                }
                case 3:
                {
                    if (object_ == null)
                    {
                        var tmp2 = new protocol.v2.RemotePlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp2, source);
                        object_ = tmp2;
                    }
                    num1 = source.ReadInt32();
                    object_.sex = num1;
                    continue;
                }
                case 4:
                {
                    if (object_ == null)
                    {
                        var tmp3 = new protocol.v2.RemotePlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp3, source);
                        object_ = tmp3;
                    }
                    num1 = source.ReadInt32();
                    object_.vipLevel = num1;
                    continue;
                }
                case 5:
                {
                    if (object_ == null)
                    {
                        var tmp4 = new protocol.v2.RemotePlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp4, source);
                        object_ = tmp4;
                    }
                    // The current equips value is handed to the EquipInfo Read overload inside a
                    // sub-item frame, and the result replaces equips only when it is not null.
                    protocol.v2.EquipInfo value = object_.equips;
                    // StartSubItem limits the nested Read to the length-prefixed block. This makes
                    // the inner field loop stop at the block's end rather than consume the rest of
                    // RemotePlayerInfo.
                    ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(source);
                    var temp = Read(value, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_, source);
                    protocol.v2.EquipInfo value_ = temp;
                    if (object.ReferenceEquals(value_, null) == false)
                    {
                        object_.equips = value_;
                    }

                    continue;
                }
                case 6:
                {
                    if (object_ == null)
                    {
                        var tmp5 = new protocol.v2.RemotePlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp5, source);
                        object_ = tmp5;
                    }
                    num1 = source.ReadInt32();
                    object_.rankScore = num1;
                    continue;
                }
                case 7:
                {
                    if (object_ == null)
                    {
                        var tmp6 = new protocol.v2.RemotePlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp6, source);
                        object_ = tmp6;
                    }
                    num1 = source.ReadInt32();
                    object_.rankDan = num1;
                    continue;
                }
                case 8:
                {
                    if (object_ == null)
                    {
                        var tmp7 = new protocol.v2.RemotePlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp7, source);
                        object_ = tmp7;
                    }
                    // career is read the same way as equips, under field 8.
                    protocol.v2.CareerInfo value_0 = object_.career;
                    ProtoBuf.SubItemToken token_0 = ProtoBuf.ProtoReader.StartSubItem(source);
                    var temp0 = Read(value_0, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_0, source);
                    protocol.v2.CareerInfo value_1 = temp0;
                    if (object.ReferenceEquals(value_1, null) == false)
                    {
                        object_.career = value_1;
                    }

                    continue;
                }
                case 9:
                {
                    if (object_ == null)
                    {
                        var tmp8 = new protocol.v2.RemotePlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp8, source);
                        object_ = tmp8;
                    }
                    num1 = source.ReadInt32();
                    object_.birthday = num1;
                    continue;
                }
                case 10:
                {
                    if (object_ == null)
                    {
                        var tmp9 = new protocol.v2.RemotePlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp9, source);
                        object_ = tmp9;
                    }
                    str = source.ReadString();
                    if (object.ReferenceEquals(str, null) == false)
                    {
                        object_.province = str;
                    }

                    continue;
                }
                case 11:
                {
                    if (object_ == null)
                    {
                        var tmp10 = new protocol.v2.RemotePlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp10, source);
                        object_ = tmp10;
                    }
                    str = source.ReadString();
                    if (object.ReferenceEquals(str, null) == false)
                    {
                        object_.signature = str;
                    }

                    continue;
                }
                case 12:
                {
                    if (object_ == null)
                    {
                        var tmp11 = new protocol.v2.RemotePlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp11, source);
                        object_ = tmp11;
                    }
                    num1 = source.ReadInt32();
                    object_.rankingVal = num1;
                    continue;
                }
                case 13:
                {
                    if (object_ == null)
                    {
                        var tmp12 = new protocol.v2.RemotePlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp12, source);
                        object_ = tmp12;
                    }
                    num1 = source.ReadInt32();
                    object_.photoSize = num1;
                    continue;
                }
            }
            // Field numbers outside 1 to 13 reach this point.
            if (object_ == null)
            {
                var tmp13 = new protocol.v2.RemotePlayerInfo();
                ProtoBuf.ProtoReader.NoteObject(tmp13, source);
                object_ = tmp13;
            }
            source.AppendExtensionData(object_);
        }
        if (object_ == null)
        {
            var tmp14 = new protocol.v2.RemotePlayerInfo();
            ProtoBuf.ProtoReader.NoteObject(tmp14, source);
            object_ = tmp14;
        }
        return object_;

    }


    /// <summary>
    /// Writes id as field 1 whenever it is non-null, including the empty string. This differs from
    /// RemotePlayerInfo, where empty strings are skipped.
    /// </summary>
    private static void Write(protocol.v2.RemoveApplyFreindInfoNotify object_, ProtoBuf.ProtoWriter dest)
    {
        if (object_.GetType() != typeof(protocol.v2.RemoveApplyFreindInfoNotify))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.RemoveApplyFreindInfoNotify), object_.GetType());
        }
        string str = object_.id;
        if (object.ReferenceEquals(str, null) == false)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(object_, dest);
    }

    /// <summary>
    /// Field 1 sets id when the read string is non-null, and every other field number becomes
    /// extension data.
    /// </summary>
    private static protocol.v2.RemoveApplyFreindInfoNotify Read(protocol.v2.RemoveApplyFreindInfoNotify object_, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    if (object_ == null)
                    {
                        var tmp0 = new protocol.v2.RemoveApplyFreindInfoNotify();
                        ProtoBuf.ProtoReader.NoteObject(tmp0, source);
                        object_ = tmp0;
                    }
                    string str = source.ReadString();
                    if (object.ReferenceEquals(str, null) == false)
                    {
                        object_.id = str;
                    }

                    continue;
                }
            }
            if (object_ == null)
            {
                var tmp1 = new protocol.v2.RemoveApplyFreindInfoNotify();
                ProtoBuf.ProtoReader.NoteObject(tmp1, source);
                object_ = tmp1;
            }
            source.AppendExtensionData(object_);
        }
        if (object_ == null)
        {
            var tmp2 = new protocol.v2.RemoveApplyFreindInfoNotify();
            ProtoBuf.ProtoReader.NoteObject(tmp2, source);
            object_ = tmp2;
        }
        return object_;

    }


    /// <summary>
    /// uid (1), num (2) and deadReason (6) are written on every call, even when 0. name is written
    /// whenever it is non-null; job, baseRankScore, betRankScore and gameTime only when nonzero;
    /// and isThief only when true.
    /// </summary>
    private static void Write(protocol.v2.ReportPlayerInfo object_, ProtoBuf.ProtoWriter dest)
    {
        if (object_.GetType() != typeof(protocol.v2.ReportPlayerInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.ReportPlayerInfo), object_.GetType());
        }
        int num = object_.uid;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        int num1 = object_.num;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        string str = object_.name;
        if (object.ReferenceEquals(str, null) == false)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str, dest);
        }

        int num2 = object_.job;
        if (num2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        }

        // false is omitted, so field 5 appears in the output only when isThief is true, encoded as
        // a varint.
        bool flag = object_.isThief;
        if (flag != false)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(flag, dest);
        }

        // deadReason has no zero check, unlike the fields around it, so field 6 appears in every
        // encoding.
        int num3 = object_.deadReason;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        int num4 = object_.baseRankScore;
        if (num4 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
        }

        int num5 = object_.betRankScore;
        if (num5 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
        }

        // A null varData is treated as an empty list and writes nothing. Each element is written
        // as its own field-9 entry with a length-prefixed IntIntME body, so three elements produce
        // three field-9 entries in list order.
        List<protocol.v2.IntIntME> list = object_.varData;
        if (list == null)
        {
            list = new List<protocol.v2.IntIntME>();
        }
        // Repeated fields are not packed: every element carries its own header.
        foreach (var i in list)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoWriter.StartSubItem(i, dest);
            Write(i, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token_, dest);
        }

        int num6 = object_.gameTime;
        if (num6 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(object_, dest);
    }

    /// <summary>
    /// Reads fields 1 through 10 into the members written by the Write above. Field 9 entries are
    /// IntIntME messages collected through a list.
    /// </summary>
    private static protocol.v2.ReportPlayerInfo Read(protocol.v2.ReportPlayerInfo object_, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int num1;
            switch (num)
            {
                case 1:
                {
                    if (object_ == null)
                    {
                        var tmp0 = new protocol.v2.ReportPlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp0, source);
                        object_ = tmp0;
                    }
                    num1 = source.ReadInt32();
                    object_.uid = num1;
                    continue;
                }
                case 2:
                {
                    if (object_ == null)
                    {
                        var tmp1 = new protocol.v2.ReportPlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp1, source);
                        object_ = tmp1;
                    }
                    num1 = source.ReadInt32();
                    object_.num = num1;
                    continue;
                }
                case 3:
                {
                    if (object_ == null)
                    {
                        var tmp2 = new protocol.v2.ReportPlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp2, source);
                        object_ = tmp2;
                    }
                    string str = source.ReadString();
                    if (object.ReferenceEquals(str, null) == false)
                    {
                        object_.name = str;
                    }

                    continue;
                }
                case 4:
                {
                    if (object_ == null)
                    {
                        var tmp3 = new protocol.v2.ReportPlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp3, source);
                        object_ = tmp3;
                    }
                    num1 = source.ReadInt32();
                    object_.job = num1;
                    continue;
                }
                case 5:
                {
                    if (object_ == null)
                    {
                        var tmp4 = new protocol.v2.ReportPlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp4, source);
                        object_ = tmp4;
                    }
                    // ReadBoolean turns the varint written by WriteBoolean back into a bool.
                    bool flag = source.ReadBoolean();
                    object_.isThief = flag;
                    continue;
                }
                case 6:
                {
                    if (object_ == null)
                    {
                        var tmp5 = new protocol.v2.ReportPlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp5, source);
                        object_ = tmp5;
                    }
                    num1 = source.ReadInt32();
                    object_.deadReason = num1;
                    continue;
                }
                case 7:
                {
                    if (object_ == null)
                    {
                        var tmp6 = new protocol.v2.ReportPlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp6, source);
                        object_ = tmp6;
                    }
                    num1 = source.ReadInt32();
                    object_.baseRankScore = num1;
                    continue;
                }
                case 8:
                {
                    if (object_ == null)
                    {
                        var tmp7 = new protocol.v2.ReportPlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp7, source);
                        object_ = tmp7;
                    }
                    num1 = source.ReadInt32();
                    object_.betRankScore = num1;
                    continue;
                }
                case 9:
                {
                    if (object_ == null)
                    {
                        var tmp8 = new protocol.v2.ReportPlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp8, source);
                        object_ = tmp8;
                    }
                    // The list is taken from varData, or created here when varData is null, before
                    // the repeated entries are read.
                    List<protocol.v2.IntIntME> list = object_.varData;
                    if (list == null)
                    {
                        list = new List<protocol.v2.IntIntME>();
                    }
                    // FieldNumber holds the number of the header just read, here 9, so the loop
                    // below can test whether the next header repeats it.
                    int num2 = source.FieldNumber;
                    // The do-while first reads the entry whose header was already consumed, and
                    // TryReadFieldHeader then takes the next header only if it is field 9 again. A
                    // run of fields 9, 9, 9, 10 therefore reads three items here and leaves field
                    // 10 for the outer loop.
                    do
                    {
                        List<protocol.v2.IntIntME> _temp = list;
                        ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each entry is read starting from default(IntIntME), not from an existing
                        // list element, and the result is added to the end of the list.
                        var temp0 = Read(default(protocol.v2.IntIntME), source);
                        ProtoBuf.ProtoReader.EndSubItem(token_, source);
                        _temp.Add(temp0);
                    }
                    while (source.TryReadFieldHeader(num2));
                    continue;
                }
                case 10:
                {
                    if (object_ == null)
                    {
                        var tmp9 = new protocol.v2.ReportPlayerInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp9, source);
                        object_ = tmp9;
                    }
                    num1 = source.ReadInt32();
                    object_.gameTime = num1;
                    continue;
                }
            }
            if (object_ == null)
            {
                var tmp10 = new protocol.v2.ReportPlayerInfo();
                ProtoBuf.ProtoReader.NoteObject(tmp10, source);
                object_ = tmp10;
            }
            // Field numbers outside 1 to 10 reach this point.
            source.AppendExtensionData(object_);
        }
        if (object_ == null)
        {
            var tmp11 = new protocol.v2.ReportPlayerInfo();
            ProtoBuf.ProtoReader.NoteObject(tmp11, source);
            object_ = tmp11;
        }
        return object_;

    }


    /// <summary>
    /// progressType (1) and state (2) are always written. exec entries go out as repeated field-3
    /// messages, execType (4) and day (6) only when nonzero, and die as repeated field-5 varints.
    /// </summary>
    private static void Write(protocol.v2.ReportPointInfo object_, ProtoBuf.ProtoWriter dest)
    {
        if (object_.GetType() != typeof(protocol.v2.ReportPointInfo))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.ReportPointInfo), object_.GetType());
        }
        int num = object_.progressType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        int num1 = object_.state;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        // A null exec list is treated as empty and contributes no field-3 entries.
        List<protocol.v2.IntIntME> list = object_.exec;
        if (list == null)
        {
            list = new List<protocol.v2.IntIntME>();
        }
        foreach (var i in list)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_ = ProtoBuf.ProtoWriter.StartSubItem(i, dest);
            Write(i, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token_, dest);
        }

        // An execType of 0 is omitted, and field 4 is written only for a nonzero value.
        int num2 = object_.execType;
        if (num2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
        }

        // A null die list writes nothing. Each int is written with its own field-5 header rather
        // than as one packed block, so die [3, 7] yields header 5, varint 3, header 5, varint 7,
        // and a 0 element is still written.
        List<int> list_0 = object_.die;
        if (list_0 == null)
        {
            list_0 = new List<int>();
        }
        foreach (var i_0 in list_0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(i_0, dest);
        }

        // day is written only when nonzero, so a day of 0 leaves field 6 out of the encoding.
        int num3 = object_.day;
        if (num3 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
        }

        // Extension data goes after day, the last known field.
        ProtoBuf.ProtoWriter.AppendExtensionData(object_, dest);
    }
}
