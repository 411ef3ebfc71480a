/*
 * Converts protocol.v2 message objects to and from the protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader, with one Write and one Read overload per type. Each Write checks
 * that the object is exactly the declared type, emits its fields in rising field-number order, and
 * ends by re-emitting stored extension data. Each Read loops over field headers, creates the
 * object lazily on the first field, and keeps unrecognised fields as extension data. Enum values
 * map to wire integers 0 to 4 through explicit switches. Nested messages go through paired
 * StartSubItem and EndSubItem calls.
 */
#pragma warning disable CS0612, CS0618, CS1591
#pragma warning disable 0612, 1591
#pragma warning disable CS0612
#pragma warning disable 219
#pragma warning disable 162
#pragma warning disable IDE1006 // naming rules violation warnings

using global::System;
using global::System.Collections;
using global::System.ComponentModel;
using global::System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using protocol.v2;

public sealed partial class ProtocolV2Serializer : TypeModel
{
    /// <summary>
    /// Fills an existing IntIntME or, when obj is null, a new one, from the reader's current
    /// message, with fields 1 and 2 setting key and value as Int32 variants. When the input holds
    /// no fields, the loop never runs but a default instance is still created, so the method never
    /// returns null.
    /// </summary>
    private static global::protocol.v2.IntIntME Read(global::protocol.v2.IntIntME obj, ProtoReader reader)
    {
        int num;
        // ReadFieldHeader yields 0 once the current message or sub-item is used up, which ends the
        // loop; each positive value is the next field number.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    // The instance is built only when the first field arrives and is registered
                    // with the reader through NoteObject before any field is assigned, so an
                    // object passed in by the caller is kept and filled in place.
                    if(obj == null)
                        ProtoReader.NoteObject(obj = new global::protocol.v2.IntIntME(), reader);
                    var key = reader.ReadInt32();
                    obj.key = key;
                    // continue skips the extension-data path below, which is meant only for field
                    // numbers the switch does not handle.
                    continue;
                case 2:
                    if(obj == null)
                        ProtoReader.NoteObject(obj = new global::protocol.v2.IntIntME(), reader);
                    var value = reader.ReadInt32();
                    obj.value = value;
                    continue;
            }
            // Any other field number, for example 5, lands here and is stored as extension data on
            // the object, so a later Write can emit it again.
            if(obj == null)
                ProtoReader.NoteObject(obj = new global::protocol.v2.IntIntME(), reader);
            reader.AppendExtensionData((IExtensible)obj);
        }
        if(obj == null)
            ProtoReader.NoteObject(obj = new global::protocol.v2.IntIntME(), reader);
        return obj;
    }

    /// <summary>
    /// Writes field 1 (key) even when it is 0, and writes field 2 (value) as a string whenever it
    /// is non-null, including the empty string. For example, key 5 with value null yields only the
    /// field 1 header followed by 5.
    /// </summary>
    private static void Write(global::protocol.v2.IntStrME obj, ProtoWriter writer)
    {
        // The exact runtime type must match, so an instance of a derived class is rejected through
        // ThrowUnexpectedSubtype rather than written as its base type.
        if((object)((object)obj).GetType() != (object)typeof(global::protocol.v2.IntStrME))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.IntStrME), ((object)obj).GetType());
        var key = obj.key;
            // A Variant Int32 is written as a varint, so a negative key takes the full ten-byte
            // sign-extended form while small positive values take one byte.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(key, writer);
        var value = obj.value;
        if(value != null)
        {
            // WireType.String is protobuf's length-delimited wire type, so the text is preceded by
            // its byte length.
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(value, writer);
        }
        // Unknown fields collected by Read are appended after the known ones, which keeps them
        // across a read-write round trip.
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }

    /// <summary>
    /// Mirrors the IntStrME writer: field 1 is read as an Int32 into key, and field 2 is read as a
    /// string into value.
    /// </summary>
    private static global::protocol.v2.IntStrME Read(global::protocol.v2.IntStrME obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(obj == null)
                        ProtoReader.NoteObject(obj = new global::protocol.v2.IntStrME(), reader);
                    var key = reader.ReadInt32();
                    obj.key = key;
                    continue;
                case 2:
                    if(obj == null)
                        ProtoReader.NoteObject(obj = new global::protocol.v2.IntStrME(), reader);
                    var value = reader.ReadString();
                    // A null result from ReadString leaves any existing value on the object as it
                    // was instead of clearing it.
                    if(value != null)
                        obj.value = value;
                    continue;
            }
            if(obj == null)
                ProtoReader.NoteObject(obj = new global::protocol.v2.IntStrME(), reader);
            reader.AppendExtensionData((IExtensible)obj);
        }
        if(obj == null)
            ProtoReader.NoteObject(obj = new global::protocol.v2.IntStrME(), reader);
        return obj;
    }

    /// <summary>
    /// Field 1 is always written, and its number comes from the switch below rather than from a
    /// cast of the enum, so the wire value is fixed by this table. For example, I_F_BY_SAME_ROOM is
    /// sent as 2.
    /// </summary>
    private static void Write(global::protocol.v2.InviteFriendToRoomAnswer obj, ProtoWriter writer)
    {
        if((object)((object)obj).GetType() != (object)typeof(global::protocol.v2.InviteFriendToRoomAnswer))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.InviteFriendToRoomAnswer), ((object)obj).GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (obj.type)
        {
            case global::protocol.v2.InviteFriendType.I_S_FOR_HANDLE:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case global::protocol.v2.InviteFriendType.I_F_BY_ILLEGALITY:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case global::protocol.v2.InviteFriendType.I_F_BY_SAME_ROOM:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case global::protocol.v2.InviteFriendType.I_F_BY_NOT_ONLINE:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case global::protocol.v2.InviteFriendType.I_F_BY_SET_LIMIT:
                ProtoWriter.WriteInt32(4, writer);
                break;
            // A value outside the five listed members goes to ThrowEnumException, so the message
            // is not written with an unmapped type.
            default:
                ProtoWriter.ThrowEnumException(writer, obj.type);
                break;
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }

    /// <summary>
    /// Decodes field 1 through an explicit wire-to-enum table, the inverse of the writer's switch,
    /// where wire values 0 to 4 map in order to I_S_FOR_HANDLE through I_F_BY_SET_LIMIT.
    /// </summary>
    private static global::protocol.v2.InviteFriendToRoomAnswer Read(global::protocol.v2.InviteFriendToRoomAnswer obj, ProtoReader reader)
    {
        // type starts at the enum default and changes only when a wire value matches one of the
        // mapped cases.
        global::protocol.v2.InviteFriendType type = default;
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(obj == null)
                        ProtoReader.NoteObject(obj = new global::protocol.v2.InviteFriendToRoomAnswer(), reader);
                    var tmp = reader.ReadInt32();
                    switch (tmp)
                    {
                        case 0: type = global::protocol.v2.InviteFriendType.I_S_FOR_HANDLE; break;
                        case 1: type = global::protocol.v2.InviteFriendType.I_F_BY_ILLEGALITY; break;
                        case 2: type = global::protocol.v2.InviteFriendType.I_F_BY_SAME_ROOM; break;
                        case 3: type = global::protocol.v2.InviteFriendType.I_F_BY_NOT_ONLINE; break;
                        case 4: type = global::protocol.v2.InviteFriendType.I_F_BY_SET_LIMIT; break;
                        // A wire value outside 0 to 4, such as 7, is passed to ThrowEnumException
                        // together with the enum type instead of being stored.
                        default: reader.ThrowEnumException(typeof(global::protocol.v2.InviteFriendType), tmp); break;
                    }
                    var type_ = type;
                    obj.type = type_;
                    continue;
            }
            if(obj == null)
                ProtoReader.NoteObject(obj = new global::protocol.v2.InviteFriendToRoomAnswer(), reader);
            reader.AppendExtensionData((IExtensible)obj);
        }
        if(obj == null)
            ProtoReader.NoteObject(obj = new global::protocol.v2.InviteFriendToRoomAnswer(), reader);
        return obj;
    }

    /// <summary>
    /// fromUid and roomId are written even when 0, while inviteCode is left out both when null and
    /// when empty, so a reader sees an absent field 3 in either case.
    /// </summary>
    private static void Write(global::protocol.v2.InviteFriendToRoomNotify obj, ProtoWriter writer)
    {
        if((object)((object)obj).GetType() != (object)typeof(global::protocol.v2.InviteFriendToRoomNotify))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.InviteFriendToRoomNotify), ((object)obj).GetType());
        var fromUid = obj.fromUid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(fromUid, writer);
        var roomId = obj.roomId;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(roomId, writer);
        var inviteCode = obj.inviteCode;
        if(inviteCode != null && inviteCode != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(inviteCode, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }

    /// <summary>
    /// Fields 1 and 2 fill fromUid and roomId. Field 3 fills inviteCode only for a non-null string,
    /// so an omitted field 3 leaves whatever inviteCode the object already held.
    /// </summary>
    private static global::protocol.v2.InviteFriendToRoomNotify Read(global::protocol.v2.InviteFriendToRoomNotify obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(obj == null)
                        ProtoReader.NoteObject(obj = new global::protocol.v2.InviteFriendToRoomNotify(), reader);
                    var fromUid = reader.ReadInt32();
                    obj.fromUid = fromUid;
                    continue;
                case 2:
                    if(obj == null)
                        ProtoReader.NoteObject(obj = new global::protocol.v2.InviteFriendToRoomNotify(), reader);
                    var roomId = reader.ReadInt32();
                    obj.roomId = roomId;
                    continue;
                case 3:
                    if(obj == null)
                        ProtoReader.NoteObject(obj = new global::protocol.v2.InviteFriendToRoomNotify(), reader);
                    var inviteCode = reader.ReadString();
                    if(inviteCode != null)
                        obj.inviteCode = inviteCode;
                    continue;
            }
            if(obj == null)
                ProtoReader.NoteObject(obj = new global::protocol.v2.InviteFriendToRoomNotify(), reader);
            reader.AppendExtensionData((IExtensible)obj);
        }
        if(obj == null)
            ProtoReader.NoteObject(obj = new global::protocol.v2.InviteFriendToRoomNotify(), reader);
        return obj;
    }

    /// <summary>
    /// Carries a single Int32, uid, as field 1, and writes it even when it is 0.
    /// </summary>
    private static void Write(global::protocol.v2.InviteFriendToRoomRequst obj, ProtoWriter writer)
    {
        if((object)((object)obj).GetType() != (object)typeof(global::protocol.v2.InviteFriendToRoomRequst))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.InviteFriendToRoomRequst), ((object)obj).GetType());
        var uid = obj.uid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }

    /// <summary>
    /// Only field 1 is recognised here, and every other field number is kept as extension data on
    /// the object.
    /// </summary>
    private static global::protocol.v2.InviteFriendToRoomRequst Read(global::protocol.v2.InviteFriendToRoomRequst obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(obj == null)
                        ProtoReader.NoteObject(obj = new global::protocol.v2.InviteFriendToRoomRequst(), reader);
                    var uid = reader.ReadInt32();
                    obj.uid = uid;
                    continue;
            }
            if(obj == null)
                ProtoReader.NoteObject(obj = new global::protocol.v2.InviteFriendToRoomRequst(), reader);
            reader.AppendExtensionData((IExtensible)obj);
        }
        if(obj == null)
            ProtoReader.NoteObject(obj = new global::protocol.v2.InviteFriendToRoomRequst(), reader);
        return obj;
    }

    /// <summary>
    /// Writes a bare enum value as field 1, using the same wire numbering as the message writers
    /// above: 0 for I_S_FOR_HANDLE up to 4 for I_F_BY_SET_LIMIT. There is no exact-type check or
    /// extension data, since an enum value has neither a subclass nor unknown fields.
    /// </summary>
    private static void Write(global::protocol.v2.InviteFriendType obj, ProtoWriter writer)
    {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch (obj)
        {
            case global::protocol.v2.InviteFriendType.I_S_FOR_HANDLE:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case global::protocol.v2.InviteFriendType.I_F_BY_ILLEGALITY:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case global::protocol.v2.InviteFriendType.I_F_BY_SAME_ROOM:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case global::protocol.v2.InviteFriendType.I_F_BY_NOT_ONLINE:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case global::protocol.v2.InviteFriendType.I_F_BY_SET_LIMIT:
                ProtoWriter.WriteInt32(4, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }

    /// <summary>
    /// Reads one Int32 directly, without a field-header loop, and maps it back through the same 0
    /// to 4 table. For example, 3 becomes I_F_BY_NOT_ONLINE.
    /// </summary>
    private static global::protocol.v2.InviteFriendType Read(global::protocol.v2.InviteFriendType obj, ProtoReader reader)
    {
        global::protocol.v2.InviteFriendType tmp = default;
        var value = reader.ReadInt32();
        switch (value)
        {
            case 0: tmp = global::protocol.v2.InviteFriendType.I_S_FOR_HANDLE; break;
            case 1: tmp = global::protocol.v2.InviteFriendType.I_F_BY_ILLEGALITY; break;
            case 2: tmp = global::protocol.v2.InviteFriendType.I_F_BY_SAME_ROOM; break;
            case 3: tmp = global::protocol.v2.InviteFriendType.I_F_BY_NOT_ONLINE; break;
            case 4: tmp = global::protocol.v2.InviteFriendType.I_F_BY_SET_LIMIT; break;
            // Values outside 0 to 4 go to ThrowEnumException along with the enum type for the
            // error report.
            default: reader.ThrowEnumException(typeof(global::protocol.v2.InviteFriendType), value); break;
        }
        return tmp;
    }

    /// <summary>
    /// Numbering starts at field 2. job is written even when 0, objs only when non-empty, and
    /// showEffect only when true, because false equals default(bool) and is left off the wire.
    /// </summary>
    private static void Write(global::protocol.v2.JobDataNotify obj, ProtoWriter writer)
    {
        if((object)((object)obj).GetType() != (object)typeof(global::protocol.v2.JobDataNotify))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.JobDataNotify), ((object)obj).GetType());
        var job = obj.job;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(job, writer);
        var objs = obj.objs;
        if(objs != null && objs != "")
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
            ProtoWriter.WriteString(objs, writer);
        }
        var showEffect = obj.showEffect;
        if(showEffect != default(bool))
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(showEffect, writer);
        }
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }

    /// <summary>
    /// Only fields 2, 3 and 4 are recognised, so a field 1 on the wire is treated like any unknown
    /// field and stored as extension data.
    /// </summary>
    private static global::protocol.v2.JobDataNotify Read(global::protocol.v2.JobDataNotify obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 2:
                    if(obj == null)
                        ProtoReader.NoteObject(obj = new global::protocol.v2.JobDataNotify(), reader);
                    var job = reader.ReadInt32();
                    obj.job = job;
                    continue;
                case 3:
                    if(obj == null)
                        ProtoReader.NoteObject(obj = new global::protocol.v2.JobDataNotify(), reader);
                    var objs = reader.ReadString();
                    // A null string leaves the object's existing objs as it was.
                    if(objs != null)
                        obj.objs = objs;
                    continue;
                case 4:
                    if(obj == null)
                        ProtoReader.NoteObject(obj = new global::protocol.v2.JobDataNotify(), reader);
                    // An omitted field 4 leaves showEffect at its prior value, which matches the
                    // writer dropping false.
                    var showEffect = reader.ReadBoolean();
                    obj.showEffect = showEffect;
                    continue;
            }
            if(obj == null)
                ProtoReader.NoteObject(obj = new global::protocol.v2.JobDataNotify(), reader);
            reader.AppendExtensionData((IExtensible)obj);
        }
        if(obj == null)
            ProtoReader.NoteObject(obj = new global::protocol.v2.JobDataNotify(), reader);
        return obj;
    }

    /// <summary>
    /// Each list element is emitted as its own field entry, so a sitReayMap with three items
    /// produces three separate length-delimited field-1 entries. A null list writes nothing for
    /// that field, and operUid follows as field 3 even when 0.
    /// </summary>
    private static void Write(global::protocol.v2.LeaveSitNotify obj, ProtoWriter writer)
    {
        if((object)((object)obj).GetType() != (object)typeof(global::protocol.v2.LeaveSitNotify))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.LeaveSitNotify), ((object)obj).GetType());
        var sitReayMap = obj.sitReayMap;
        if(sitReayMap != null)
        {
            foreach(var item in sitReayMap)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                // StartSubItem returns a token that must be handed to the matching EndSubItem
                // after the nested Write, so the nested bytes are framed as one length-delimited
                // item.
                var token = ProtoWriter.StartSubItem(item, writer);
                // Overload resolution sends item to the Write overload for IntIntME.
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        // sitNumMap entries are written the same way under field 2, after all field-1 entries.
        var sitNumMap = obj.sitNumMap;
        if(sitNumMap != null)
        {
            foreach(var item in sitNumMap)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                var token = ProtoWriter.StartSubItem(item, writer);
                Write(item, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        var operUid = obj.operUid;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(operUid, writer);
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }

    /// <summary>
    /// Fields 1 and 2 are repeated IntIntME entries, field 3 is operUid, and anything else is kept
    /// as extension data.
    /// </summary>
    private static global::protocol.v2.LeaveSitNotify Read(global::protocol.v2.LeaveSitNotify obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if(obj == null)
                        ProtoReader.NoteObject(obj = new global::protocol.v2.LeaveSitNotify(), reader);
                    // Falls back to a new list when the object's sitReayMap is null, so the Add
                    // calls below always have a target.
                    var sitReayMap = obj.sitReayMap ?? new global::System.Collections.Generic.List<global::protocol.v2.IntIntME>();
                    // The field number is captured before reading items so that the do-while can
                    // keep consuming further entries of the same field.
                    var readFieldNumber1 = reader.FieldNumber;
                    do
                    {
                        // Each element is a length-delimited sub-item, and the token from
                        // StartSubItem must be passed back to EndSubItem so the reader resumes
                        // after that item's bytes.
                        var token = ProtoReader.StartSubItem(reader);
                        // Passing null makes the IntIntME reader allocate a fresh object for every
                        // element.
                        var item = Read((global::protocol.v2.IntIntME)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        sitReayMap.Add(item);
                    } while(reader.TryReadFieldHeader(readFieldNumber1));
                    continue;
                case 2:
                    if(obj == null)
                        ProtoReader.NoteObject(obj = new global::protocol.v2.LeaveSitNotify(), reader);
                    // Same fallback as for sitReayMap, applied to the field-2 list.
                    var sitNumMap = obj.sitNumMap ?? new global::System.Collections.Generic.List<global::protocol.v2.IntIntME>();
                    var readFieldNumber2 = reader.FieldNumber;
                    do
                    {
                        var token = ProtoReader.StartSubItem(reader);
                        var item = Read((global::protocol.v2.IntIntME)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        sitNumMap.Add(item);
                    } while(reader.TryReadFieldHeader(readFieldNumber2));
                    continue;
                case 3:
                    if(obj == null)
                        ProtoReader.NoteObject(obj = new global::protocol.v2.LeaveSitNotify(), reader);
                    var operUid = reader.ReadInt32();
                    obj.operUid = operUid;
                    continue;
            }
            if(obj == null)
                ProtoReader.NoteObject(obj = new global::protocol.v2.LeaveSitNotify(), reader);
            reader.AppendExtensionData((IExtensible)obj);
        }
        if(obj == null)
            ProtoReader.NoteObject(obj = new global::protocol.v2.LeaveSitNotify(), reader);
        return obj;
    }

    /// <summary>
    /// The message has no recognised fields, so after the type check only stored extension data is
    /// written.
    /// </summary>
    private static void Write(global::protocol.v2.LeaveSitRequest obj, ProtoWriter writer)
    {
        if((object)((object)obj).GetType() != (object)typeof(global::protocol.v2.LeaveSitRequest))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.LeaveSitRequest), ((object)obj).GetType());
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }

    /// <summary>
    /// With no switch, every field that arrives is stored as extension data, and an empty message
    /// still returns a new instance.
    /// </summary>
    private static global::protocol.v2.LeaveSitRequest Read(global::protocol.v2.LeaveSitRequest obj, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if(obj == null)
                ProtoReader.NoteObject(obj = new global::protocol.v2.LeaveSitRequest(), reader);
            reader.AppendExtensionData((IExtensible)obj);
        }
        if(obj == null)
            ProtoReader.NoteObject(obj = new global::protocol.v2.LeaveSitRequest(), reader);
        return obj;
    }

    /// <summary>
    /// uid, gold and money are written even when 0. Every other integer is omitted at its default,
    /// and each string is omitted when null or empty. For example, sex 0 is skipped, so a reader
    /// keeps its own default for it. Field numbers jump from 4 to 7, so 5 and 6 are not written.
    /// </summary>
    private static void Write(global::protocol.v2.LocalPlayerInfo obj, ProtoWriter writer)
    {
        if((object)((object)obj).GetType() != (object)typeof(global::protocol.v2.LocalPlayerInfo))
            TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.LocalPlayerInfo), ((object)obj).GetType());
        var uid = obj.uid;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(uid, writer);
        var name = obj.name;
        if(name != null && name != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
            ProtoWriter.WriteString(name, writer);
        }
        var sex = obj.sex;
        if(sex != default(int))
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(sex, writer);
        }
        var portrait = obj.portrait;
        if(portrait != null && portrait != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(portrait, writer);
        }
        var gold = obj.gold;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(gold, writer);
        var money = obj.money;
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(money, writer);
        var serverId = obj.serverId;
        if(serverId != null && serverId != "")
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
            ProtoWriter.WriteString(serverId, writer);
        }
        // equips is written as one nested length-delimited message, through the Write overload
        // that matches its type, and only when it is non-null.
        var equips = obj.equips;
        if(equips != null)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
            // The token from StartSubItem must reach the EndSubItem below, so that the nested
            // bytes get their length prefix.
            var token = ProtoWriter.StartSubItem(equips, writer);
            Write(equips, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        var vipLevel = obj.vipLevel;
        if(vipLevel != default(int))
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(vipLevel, writer);
        }
        var liveness = obj.liveness;
        if(liveness != default(int))
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(liveness, writer);
        }
        var lastRoomId = obj.lastRoomId;
        if(lastRoomId != default(int))
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteInt32(lastRoomId, writer);
        }
        var issueSecretKey = obj.issueSecretKey;
        if(issueSecretKey != null && issueSecretKey != "")
        {
            ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
            ProtoWriter.WriteString(issueSecretKey, writer);
        }
        var rechargeNum = obj.rechargeNum;
        if(rechargeNum != default(int))
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteInt32(rechargeNum, writer);
        }
        var accid = obj.accid;
        if(accid != null && accid != "")
        {
            ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
            ProtoWriter.WriteString(accid, writer);
        }
        var expendMoneyTotal = obj.expendMoneyTotal;
        if(expendMoneyTotal != default(int))
        {
            ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
            ProtoWriter.WriteInt32(expendMoneyTotal, writer);
        }
        var expendGoldTotal = obj.expendGoldTotal;
        if(expendGoldTotal != default(int))
        {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
            ProtoWriter.WriteInt32(expendGoldTotal, writer);
        }
        var goldWE = obj.goldWE;
        if(goldWE != default(int))
        {
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
            ProtoWriter.WriteInt32(goldWE, writer);
        }
        var seasonScore = obj.seasonScore;
        if(seasonScore != default(int))
        {
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
            ProtoWriter.WriteInt32(seasonScore, writer);
        }
        var birthday = obj.birthday;
        if(birthday != default(int))
        {
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
            ProtoWriter.WriteInt32(birthday, writer);
        }
        var province = obj.province;
        if(province != null && province != "")
        {
            ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
            ProtoWriter.WriteString(province, writer);
        }
        var signature = obj.signature;
        if(signature != null && signature != "")
        {
            ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
            ProtoWriter.WriteString(signature, writer);
        }
        var wallet = obj.wallet;
        if(wallet != default(int))
        {
            ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
            ProtoWriter.WriteInt32(wallet, writer);
        }
        var photoSize = obj.photoSize;
        if(photoSize != default(int))
        {
            ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
            ProtoWriter.WriteInt32(photoSize, writer);
        }
        // Extension data goes last, after field 25, so any unknown fields held by the object
        // follow all the recognised ones.
        ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
    }
}
