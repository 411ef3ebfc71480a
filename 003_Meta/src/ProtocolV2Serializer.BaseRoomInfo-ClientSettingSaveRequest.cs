#pragma warning disable CS1591, CS0612, CS3021
using global::System;
using global::System.Collections.Generic;

public sealed partial class ProtocolV2Serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes an AttribType from a varint whose field header the caller has already read. The wire
    /// numbers run from 1 through 14, so 0, negative numbers and anything from 15 up are all
    /// rejected. For example, a raw value of 3 yields GOLD, and a raw value of 0 reaches the
    /// default branch.
    /// </summary>
    private static protocol.v2.AttribType Read(protocol.v2.AttribType value, ProtoBuf.ProtoReader reader)
    {
        // The result starts at the enum default. It is only returned after a case has matched,
        // because the default branch throws instead of falling through to the return.
        protocol.v2.AttribType result = default;
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case 1:
                result = protocol.v2.AttribType.LEVEL;
                break;
            case 2:
                result = protocol.v2.AttribType.EXP;
                break;
            case 3:
                result = protocol.v2.AttribType.GOLD;
                break;
            case 4:
                result = protocol.v2.AttribType.MONEY;
                break;
            case 5:
                result = protocol.v2.AttribType.SP;
                break;
            case 6:
                result = protocol.v2.AttribType.VIPLEVEL;
                break;
            case 7:
                result = protocol.v2.AttribType.RECHARGENUM;
                break;
            case 8:
                result = protocol.v2.AttribType.EXPEND_M_T;
                break;
            case 9:
                result = protocol.v2.AttribType.EXPEND_G_T;
                break;
            case 10:
                result = protocol.v2.AttribType.GOLD_W_E;
                break;
            case 11:
                result = protocol.v2.AttribType.SEASON_S;
                break;
            case 12:
                result = protocol.v2.AttribType.LIVENESS;
                break;
            case 13:
                result = protocol.v2.AttribType.WALLET;
                break;
            case 14:
                result = protocol.v2.AttribType.PHOTOSIZE;
                break;
            default:
                // An unknown number is never mapped to a fallback member. ThrowEnumException
                // raises a protobuf-net error naming the enum type and the raw value, so the whole
                // read stops unless a caller catches it.
                reader.ThrowEnumException(typeof(protocol.v2.AttribType), raw);
                break;
        }
        return result;
    }
    /// <summary>
    /// Writes BaseRoomInfo fields 1 to 11 in order. roomId and isShow are written even when they
    /// are zero or false. The other scalar and string fields are left out when they hold 0, null,
    /// "" or the LIST_6_N mold type, so the reading side keeps its own value for them.
    /// </summary>
    private static void Write(protocol.v2.BaseRoomInfo obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact BaseRoomInfo type is accepted. A derived instance throws here instead of
        // being written as its base type and silently losing its extra members.
        if (((object) obj).GetType() != typeof(protocol.v2.BaseRoomInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.BaseRoomInfo), ((object) obj).GetType());
        int roomId = obj.roomId;
        // The tag for field 1 as a varint is (1 << 3) | 0 = 0x08, so a roomId of 5 goes out as the
        // bytes 08 05. It is emitted even when roomId is 0.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(roomId, writer);
        string name = obj.name;
        // Null and empty names are both skipped, so the two cannot be told apart on the wire. On
        // read, either one leaves the target's name untouched.
        if (name == null)
        { }
        else if(name == "") {} else
        {
            // Field 2 is written as a length-delimited string: the tag (2 << 3) | 2 = 0x12, then
            // the UTF-8 byte length, then the bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(name, writer);
        }
        string sid = obj.sid;
        if (sid == null)
        { }
        else if(sid == "") {} else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(sid, writer);
        }
        List<protocol.v2.IntIntME> jobs = obj.jobs;
        // A null list writes nothing. An empty list also writes nothing, because the loop has no
        // entries, so both cases look identical on the wire.
        if (jobs == null)
        { }
        else
        {
            List<protocol.v2.IntIntME> items = jobs;
            // Each entry becomes its own field 4 record with tag 0x22, because repeated messages
            // are not packed. Three jobs therefore produce three tagged, length-prefixed blocks in
            // list order.
            foreach (protocol.v2.IntIntME job in items)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested write so that the entry's byte
                // length can be placed before its body. Tokens must be ended in the same nesting
                // order in which they were started.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(job, writer);
                Write(job, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        int roomType = obj.roomType;
        // A roomType of 0 is omitted, so on the reading side it cannot be told apart from a
        // message that never carried field 5. Any non-zero value goes out under tag 0x28.
        if (roomType == 0)
        { }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(roomType, writer);
        }
        List<protocol.v2.IntIntME> sit = obj.sit;
        if (sit == null)
        { }
        else
        {
            List<protocol.v2.IntIntME> items = sit;
            // Seat entries use the same per-entry framing as jobs, under field 6 with tag 0x32,
            // and again null and empty lists write nothing.
            foreach (protocol.v2.IntIntME seat in items)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(seat, writer);
                Write(seat, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        int process = obj.process;
        // process follows the same zero-skip rule as roomType; a non-zero value uses tag 0x38.
        if (process == 0)
        { }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(process, writer);
        }
        bool isShow = obj.isShow;
        // isShow is always written with tag 0x40, as 01 for true and 00 for false, so false is
        // sent explicitly rather than left out.
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(isShow, writer);
        protocol.v2.MoldType moldType = obj.moldType;
        // LIST_6_N is the member that maps to wire 0, and it is left out entirely. A reader that
        // receives no field 9 keeps its current moldType rather than being told LIST_6_N.
        if (moldType == protocol.v2.MoldType.LIST_6_N)
        { }
        else
        {
            // The 0x48 header is written before the switch runs. A member outside the table
            // therefore throws only after this header is already in the writer.
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            // Members are translated by name to fixed wire numbers 0 through 9, not cast, so the
            // numeric values in the C# enum do not decide what is sent. LIST_12_H, for example,
            // always goes out as 3.
            switch (moldType)
            {
                case protocol.v2.MoldType.LIST_6_N:
                    ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case protocol.v2.MoldType.LIST_9_Q:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case protocol.v2.MoldType.LIST_12_C:
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case protocol.v2.MoldType.LIST_12_H:
                    ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case protocol.v2.MoldType.RANK:
                    ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                case protocol.v2.MoldType.LIST_1_ACTIVITY:
                    ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                case protocol.v2.MoldType.LIST_2_ACTIVITY:
                    ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                    break;
                case protocol.v2.MoldType.LIST_3_ACTIVITY:
                    ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                    break;
                case protocol.v2.MoldType.LIST_4_ACTIVITY:
                    ProtoBuf.ProtoWriter.WriteInt32(8, writer);
                    break;
                case protocol.v2.MoldType.LIST_5_ACTIVITY:
                    ProtoBuf.ProtoWriter.WriteInt32(9, writer);
                    break;
                default:
                    // A moldType outside the ten listed members, such as a value cast from an
                    // arbitrary int, throws instead of being sent as a raw number.
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, moldType);
                    break;
            }
        }
        int endGameTimes = obj.endGameTimes;
        // An endGameTimes of 0 is skipped; any other value uses tag 0x50.
        if (endGameTimes == 0)
        { }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(endGameTimes, writer);
        }
        string mark = obj.mark;
        // mark follows the same null-or-empty skip as name, under tag 0x5A, which is (11 << 3) |
        // 2.
        if (mark == null)
        { }
        else if(mark == "") {} else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(mark, writer);
        }
        // Unknown fields kept from an earlier Read are written back after the known ones. This
        // lets a message carrying fields that this class does not know pass through without losing
        // them.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fills obj from the current message, or creates a new object if obj is null. Fields absent
    /// from the stream keep their current value on a passed-in object, so reading into an existing
    /// instance merges rather than resets. The loop ends when ReadFieldHeader returns 0, which
    /// happens at the end of the enclosing sub-item or the end of the stream.
    /// </summary>
    private static protocol.v2.BaseRoomInfo Read(protocol.v2.BaseRoomInfo obj, ProtoBuf.ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            switch (reader.FieldNumber)
            {
                case 1:
                {
                    // The object is created on the first field of any number, which is why the
                    // same null check repeats in every branch. NoteObject registers the new
                    // instance with the reader before any of its fields are set.
                    if (obj == null)
                    {
                        protocol.v2.BaseRoomInfo created = new protocol.v2.BaseRoomInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // ReadInt32 decodes the varint whatever its length, so a negative roomId
                    // written as a ten-byte varint comes back negative.
                    int roomId = reader.ReadInt32();
                    obj.roomId = roomId;
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        protocol.v2.BaseRoomInfo created = new protocol.v2.BaseRoomInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string name = reader.ReadString();
                    // The value is stored only when it is non-null, so an existing name is never
                    // overwritten with null. An empty string read from the wire is stored as it
                    // is.
                    if (name != null)
                    {
                        obj.name = name;
                    }
                    break;
                }
                case 3:
                {
                    if (obj == null)
                    {
                        protocol.v2.BaseRoomInfo created = new protocol.v2.BaseRoomInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string sid = reader.ReadString();
                    if (sid != null)
                    {
                        obj.sid = sid;
                    }
                    break;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        protocol.v2.BaseRoomInfo created = new protocol.v2.BaseRoomInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // Starts from the object's existing jobs list when there is one, so newly read
                    // entries follow the ones already present. When the list is null, a new list
                    // is created to collect the entries.
                    List<protocol.v2.IntIntME> jobs = obj.jobs;
                    if (jobs == null)
                    {
                        jobs = new List<protocol.v2.IntIntME>();
                    }
                    // The field number is captured before the loop because TryReadFieldHeader
                    // consumes the next header only when it matches. This lets consecutive field 4
                    // records be read in one pass, while a non-matching header is left for the
                    // outer while loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<protocol.v2.IntIntME> list = jobs;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so the nested Read loop stops at the end of this entry.
                        // EndSubItem then restores the outer limit, so the two calls must stay
                        // paired around each entry.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        protocol.v2.IntIntME item = Read((protocol.v2.IntIntME) null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 5:
                {
                    if (obj == null)
                    {
                        protocol.v2.BaseRoomInfo created = new protocol.v2.BaseRoomInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int roomType = reader.ReadInt32();
                    obj.roomType = roomType;
                    break;
                }
                case 6:
                {
                    if (obj == null)
                    {
                        protocol.v2.BaseRoomInfo created = new protocol.v2.BaseRoomInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    List<protocol.v2.IntIntME> sit = obj.sit;
                    if (sit == null)
                    {
                        sit = new List<protocol.v2.IntIntME>();
                    }
                    // Seat entries use the same loop as jobs under field 6. Field 6 records that
                    // are not adjacent are also accepted, because each one re-enters this case
                    // from the outer loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<protocol.v2.IntIntME> list = sit;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        protocol.v2.IntIntME item = Read((protocol.v2.IntIntME) null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 7:
                {
                    if (obj == null)
                    {
                        protocol.v2.BaseRoomInfo created = new protocol.v2.BaseRoomInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int process = reader.ReadInt32();
                    obj.process = process;
                    break;
                }
                case 8:
                {
                    if (obj == null)
                    {
                        protocol.v2.BaseRoomInfo created = new protocol.v2.BaseRoomInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // ReadBoolean takes the varint that WriteBoolean produces, so a value sent as
                    // 01 sets isShow to true.
                    bool isShow = reader.ReadBoolean();
                    obj.isShow = isShow;
                    break;
                }
                case 9:
                {
                    if (obj == null)
                    {
                        protocol.v2.BaseRoomInfo created = new protocol.v2.BaseRoomInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // The raw value is mapped back through the same table the writer uses, from
                    // wire 0 for LIST_6_N up to wire 9 for LIST_5_ACTIVITY. For example, 4 gives
                    // RANK.
                    int rawMoldType = reader.ReadInt32();
                    protocol.v2.MoldType moldType = default;
                    switch (rawMoldType)
                    {
                        case 0:
                            moldType = protocol.v2.MoldType.LIST_6_N;
                            break;
                        case 1:
                            moldType = protocol.v2.MoldType.LIST_9_Q;
                            break;
                        case 2:
                            moldType = protocol.v2.MoldType.LIST_12_C;
                            break;
                        case 3:
                            moldType = protocol.v2.MoldType.LIST_12_H;
                            break;
                        case 4:
                            moldType = protocol.v2.MoldType.RANK;
                            break;
                        case 5:
                            moldType = protocol.v2.MoldType.LIST_1_ACTIVITY;
                            break;
                        case 6:
                            moldType = protocol.v2.MoldType.LIST_2_ACTIVITY;
                            break;
                        case 7:
                            moldType = protocol.v2.MoldType.LIST_3_ACTIVITY;
                            break;
                        case 8:
                            moldType = protocol.v2.MoldType.LIST_4_ACTIVITY;
                            break;
                        case 9:
                            moldType = protocol.v2.MoldType.LIST_5_ACTIVITY;
                            break;
                        default:
                            // A wire number below 0 or above 9 throws rather than storing an
                            // undefined enum value. The assignment after the switch is therefore
                            // only reached with a mapped member.
                            reader.ThrowEnumException(typeof(protocol.v2.MoldType), rawMoldType);
                            break;
                    }
                    obj.moldType = moldType;
                    break;
                }
                case 10:
                {
                    if (obj == null)
                    {
                        protocol.v2.BaseRoomInfo created = new protocol.v2.BaseRoomInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int endGameTimes = reader.ReadInt32();
                    obj.endGameTimes = endGameTimes;
                    break;
                }
                case 11:
                {
                    if (obj == null)
                    {
                        protocol.v2.BaseRoomInfo created = new protocol.v2.BaseRoomInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string mark = reader.ReadString();
                    if (mark != null)
                    {
                        obj.mark = mark;
                    }
                    break;
                }
                // Any other field number is captured by AppendExtensionData, which keeps the raw
                // field with the object so that Write can emit it again later.
                default:
                {
                    if (obj == null)
                    {
                        protocol.v2.BaseRoomInfo created = new protocol.v2.BaseRoomInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        // A message with no fields at all never enters a case, so the object is created here
        // instead. As a result, the method never returns null.
        if (obj == null)
        {
            protocol.v2.BaseRoomInfo created = new protocol.v2.BaseRoomInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes the single gid field of a BeginGameNotify, after the same exact-type check used for
    /// BaseRoomInfo.
    /// </summary>
    private static void Write(protocol.v2.BeginGameNotify obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj).GetType() != typeof(protocol.v2.BeginGameNotify)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.BeginGameNotify), ((object) obj).GetType());
        string gid = obj.gid;
        // Unlike the strings in BaseRoomInfo, only null is skipped here. An empty gid is still
        // written, as tag 0x0A followed by a zero length.
        if (gid == null)
        { }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(gid, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads gid from field 1 and keeps every other field as extension data. If field 1 is missing,
    /// gid keeps its current value.
    /// </summary>
    private static protocol.v2.BeginGameNotify Read(protocol.v2.BeginGameNotify obj, ProtoBuf.ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            switch (reader.FieldNumber)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        protocol.v2.BeginGameNotify created = new protocol.v2.BeginGameNotify();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string gid = reader.ReadString();
                    if (gid != null)
                    {
                        obj.gid = gid;
                    }
                    break;
                }
                default:
                {
                    if (obj == null)
                    {
                        protocol.v2.BeginGameNotify created = new protocol.v2.BeginGameNotify();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            protocol.v2.BeginGameNotify created = new protocol.v2.BeginGameNotify();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a BoundAcountType as field 1 of the current message, mapping PHONE, WECHAT and QQ to
    /// 0, 1 and 2. Unlike the message writers it skips nothing, so PHONE is written explicitly as
    /// the bytes 08 00.
    /// </summary>
    private static void Write(protocol.v2.BoundAcountType value, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (value)
        {
            case protocol.v2.BoundAcountType.PHONE:
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case protocol.v2.BoundAcountType.WECHAT:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case protocol.v2.BoundAcountType.QQ:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                // Any other member throws, but only after the field 1 header has already been
                // written.
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                break;
        }
    }
    /// <summary>
    /// Reverses the table above: 0, 1 and 2 give PHONE, WECHAT and QQ, and any other number throws.
    /// The returned value is therefore always one of the three members.
    /// </summary>
    private static protocol.v2.BoundAcountType Read(protocol.v2.BoundAcountType value, ProtoBuf.ProtoReader reader)
    {
        protocol.v2.BoundAcountType result = default;
        int raw = reader.ReadInt32();
        switch (raw)
        {
            case 0:
                result = protocol.v2.BoundAcountType.PHONE;
                break;
            case 1:
                result = protocol.v2.BoundAcountType.WECHAT;
                break;
            case 2:
                result = protocol.v2.BoundAcountType.QQ;
                break;
            default:
                reader.ThrowEnumException(typeof(protocol.v2.BoundAcountType), raw);
                break;
        }
        return result;
    }
    /// <summary>
    /// Writes a CareerInfo. Each identityWin entry becomes its own length-delimited field 1 record
    /// with tag 0x0A. ronda follows as field 2 with tag 0x10 and is written even when it is 0.
    /// </summary>
    private static void Write(protocol.v2.CareerInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj).GetType() != typeof(protocol.v2.CareerInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.CareerInfo), ((object) obj).GetType());
        List<protocol.v2.IntIntME> identityWin = obj.identityWin;
        if (identityWin == null)
        { }
        else
        {
            List<protocol.v2.IntIntME> items = identityWin;
            foreach (protocol.v2.IntIntME item in items)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        int ronda = obj.ronda;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(ronda, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a CareerInfo. identityWin entries are gathered with the same consecutive-header loop
    /// used for the lists in BaseRoomInfo, and ronda is set from field 2.
    /// </summary>
    private static protocol.v2.CareerInfo Read(protocol.v2.CareerInfo obj, ProtoBuf.ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            switch (reader.FieldNumber)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        protocol.v2.CareerInfo created = new protocol.v2.CareerInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    List<protocol.v2.IntIntME> identityWin = obj.identityWin;
                    if (identityWin == null)
                    {
                        identityWin = new List<protocol.v2.IntIntME>();
                    }
                    // Here the captured number is 1, so only directly following field 1 headers
                    // are taken inside this loop. A following field 2 header returns control to
                    // the outer while loop.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        List<protocol.v2.IntIntME> list = identityWin;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        protocol.v2.IntIntME item = Read((protocol.v2.IntIntME) null, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        list.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        protocol.v2.CareerInfo created = new protocol.v2.CareerInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int ronda = reader.ReadInt32();
                    obj.ronda = ronda;
                    break;
                }
                default:
                {
                    if (obj == null)
                    {
                        protocol.v2.CareerInfo created = new protocol.v2.CareerInfo();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            protocol.v2.CareerInfo created = new protocol.v2.CareerInfo();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes a ChangeProcessTimeNofify. countdown and type always go out as fields 1 and 2. The
    /// 64-bit timePoint is field 4 and is skipped when it is 0.
    /// </summary>
    private static void Write(protocol.v2.ChangeProcessTimeNofify obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj).GetType() != typeof(protocol.v2.ChangeProcessTimeNofify)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.ChangeProcessTimeNofify), ((object) obj).GetType());
        int countdown = obj.countdown;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(countdown, writer);
        int type = obj.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(type, writer);
        long timePoint = obj.timePoint;
        // For example, a timePoint of 0 writes nothing, while a timePoint of 300 writes tag 0x20
        // followed by the two-byte varint AC 02.
        if (timePoint == 0L)
        { }
        else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(timePoint, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads the three known fields. Field number 3 is not handled by any case, so a field 3 on the
    /// wire falls to the default branch and is kept as extension data.
    /// </summary>
    private static protocol.v2.ChangeProcessTimeNofify Read(protocol.v2.ChangeProcessTimeNofify obj, ProtoBuf.ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            switch (reader.FieldNumber)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        protocol.v2.ChangeProcessTimeNofify created = new protocol.v2.ChangeProcessTimeNofify();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int countdown = reader.ReadInt32();
                    obj.countdown = countdown;
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        protocol.v2.ChangeProcessTimeNofify created = new protocol.v2.ChangeProcessTimeNofify();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int type = reader.ReadInt32();
                    obj.type = type;
                    break;
                }
                case 4:
                {
                    if (obj == null)
                    {
                        protocol.v2.ChangeProcessTimeNofify created = new protocol.v2.ChangeProcessTimeNofify();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    // ReadInt64 keeps the full 64-bit range, so a timePoint above int.MaxValue
                    // survives the round trip unchanged.
                    long timePoint = reader.ReadInt64();
                    obj.timePoint = timePoint;
                    break;
                }
                default:
                {
                    if (obj == null)
                    {
                        protocol.v2.ChangeProcessTimeNofify created = new protocol.v2.ChangeProcessTimeNofify();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            protocol.v2.ChangeProcessTimeNofify created = new protocol.v2.ChangeProcessTimeNofify();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes the roleId and readyState of a ChangeReadyNotify as fields 1 and 2. Both are written
    /// even when 0, so a reader always receives both of them.
    /// </summary>
    private static void Write(protocol.v2.ChangeReadyNotify obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj).GetType() != typeof(protocol.v2.ChangeReadyNotify)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.ChangeReadyNotify), ((object) obj).GetType());
        int roleId = obj.roleId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(roleId, writer);
        int readyState = obj.readyState;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(readyState, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads roleId and readyState. If either field is missing from the message, it keeps the value
    /// already held by the target object.
    /// </summary>
    private static protocol.v2.ChangeReadyNotify Read(protocol.v2.ChangeReadyNotify obj, ProtoBuf.ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            switch (reader.FieldNumber)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        protocol.v2.ChangeReadyNotify created = new protocol.v2.ChangeReadyNotify();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int roleId = reader.ReadInt32();
                    obj.roleId = roleId;
                    break;
                }
                case 2:
                {
                    if (obj == null)
                    {
                        protocol.v2.ChangeReadyNotify created = new protocol.v2.ChangeReadyNotify();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int readyState = reader.ReadInt32();
                    obj.readyState = readyState;
                    break;
                }
                default:
                {
                    if (obj == null)
                    {
                        protocol.v2.ChangeReadyNotify created = new protocol.v2.ChangeReadyNotify();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            protocol.v2.ChangeReadyNotify created = new protocol.v2.ChangeReadyNotify();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes readyState as field 1, always present; a readyState of 1 becomes the bytes 08 01.
    /// </summary>
    private static void Write(protocol.v2.ChangeReadyRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj).GetType() != typeof(protocol.v2.ChangeReadyRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.ChangeReadyRequest), ((object) obj).GetType());
        int readyState = obj.readyState;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(readyState, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads readyState from field 1. Every other field is kept as extension data, and a message
    /// with no fields yields a freshly created request.
    /// </summary>
    private static protocol.v2.ChangeReadyRequest Read(protocol.v2.ChangeReadyRequest obj, ProtoBuf.ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            switch (reader.FieldNumber)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        protocol.v2.ChangeReadyRequest created = new protocol.v2.ChangeReadyRequest();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    int readyState = reader.ReadInt32();
                    obj.readyState = readyState;
                    break;
                }
                default:
                {
                    if (obj == null)
                    {
                        protocol.v2.ChangeReadyRequest created = new protocol.v2.ChangeReadyRequest();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            protocol.v2.ChangeReadyRequest created = new protocol.v2.ChangeReadyRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// isSuccess is always written, so a false answer is still sent as 08 00 rather than as an
    /// empty message.
    /// </summary>
    private static void Write(protocol.v2.ClientSettingSaveAnswer obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj).GetType() != typeof(protocol.v2.ClientSettingSaveAnswer)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.ClientSettingSaveAnswer), ((object) obj).GetType());
        bool isSuccess = obj.isSuccess;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteBoolean(isSuccess, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads isSuccess from field 1. An empty message yields a new object whose isSuccess is
    /// whatever its constructor sets.
    /// </summary>
    private static protocol.v2.ClientSettingSaveAnswer Read(protocol.v2.ClientSettingSaveAnswer obj, ProtoBuf.ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            switch (reader.FieldNumber)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        protocol.v2.ClientSettingSaveAnswer created = new protocol.v2.ClientSettingSaveAnswer();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    bool isSuccess = reader.ReadBoolean();
                    obj.isSuccess = isSuccess;
                    break;
                }
                default:
                {
                    if (obj == null)
                    {
                        protocol.v2.ClientSettingSaveAnswer created = new protocol.v2.ClientSettingSaveAnswer();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            protocol.v2.ClientSettingSaveAnswer created = new protocol.v2.ClientSettingSaveAnswer();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes clientSetting as field 1 unless it is null or empty. An empty setting therefore
    /// produces a message with no known fields, carrying only any kept extension data.
    /// </summary>
    private static void Write(protocol.v2.ClientSettingSaveRequest obj, ProtoBuf.ProtoWriter writer)
    {
        if (((object) obj).GetType() != typeof(protocol.v2.ClientSettingSaveRequest)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.ClientSettingSaveRequest), ((object) obj).GetType());
        string clientSetting = obj.clientSetting;
        if (clientSetting == null)
        { }
        else if(clientSetting == "") {} else
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(clientSetting, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads clientSetting from field 1. Because the writer drops "", reading a message sent with
    /// an empty setting leaves clientSetting at its existing value. For a freshly created object,
    /// that is whatever its constructor sets.
    /// </summary>
    private static protocol.v2.ClientSettingSaveRequest Read(protocol.v2.ClientSettingSaveRequest obj, ProtoBuf.ProtoReader reader)
    {
        while (reader.ReadFieldHeader() > 0)
        {
            switch (reader.FieldNumber)
            {
                case 1:
                {
                    if (obj == null)
                    {
                        protocol.v2.ClientSettingSaveRequest created = new protocol.v2.ClientSettingSaveRequest();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    string clientSetting = reader.ReadString();
                    if (clientSetting != null)
                    {
                        obj.clientSetting = clientSetting;
                    }
                    break;
                }
                default:
                {
                    if (obj == null)
                    {
                        protocol.v2.ClientSettingSaveRequest created = new protocol.v2.ClientSettingSaveRequest();
                        ProtoBuf.ProtoReader.NoteObject(created, reader);
                        obj = created;
                    }
                    reader.AppendExtensionData(obj);
                    break;
                }
            }
        }
        if (obj == null)
        {
            protocol.v2.ClientSettingSaveRequest created = new protocol.v2.ClientSettingSaveRequest();
            ProtoBuf.ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
}
