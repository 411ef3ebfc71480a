/*
 * Encodes and decodes a set of protobuf messages with protobuf-net's ProtoReader and ProtoWriter,
 * using one static Write and one static Read overload per message type inside a partial TypeModel
 * class. Each Write first checks the exact runtime type, then emits known fields in ascending
 * field-number order, nests sub-messages between StartSubItem and EndSubItem, and finally re-emits
 * the unknown fields held as extension data. Each Read loops over field headers and creates the
 * target object only when the first field arrives. It routes unknown field numbers into extension
 * data and returns a default object for an empty message. Nested and list elements are handled by
 * calling the overload that matches the element's static type, chosen at compile time.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtocolV2Serializer:TypeModel{

/// <summary>
/// Reads a key/value string pair: field 1 goes to key, field 2 goes to value, and any other field
/// number is kept as extension data. A non-null instance is merged into rather than replaced, so if
/// a field appears twice the last value wins. The loop ends when ReadFieldHeader returns 0 at the
/// end of the message or of the enclosing sub-item.
/// </summary>
private static protocol.v2.StrStrME Read(protocol.v2.StrStrME instance, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
        string str;
        switch (num)
        {
            default:
                // The object is built only once a field arrives, so a caller-supplied instance is
                // reused and a null one is created on demand; NoteObject registers it with the
                // reader before any value is applied to it.
                if (instance == null) {
                    global::protocol.v2.StrStrME newInstance = new protocol.v2.StrStrME();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                // Unrecognised fields are stored on the object instead of being skipped, so a
                // later Write can emit them again through AppendExtensionData and they survive a
                // round trip.
                source.AppendExtensionData((ProtoBuf.IExtensible) instance);
                continue;
            case 1:
                if (instance == null) {
                    global::protocol.v2.StrStrME newInstance_1 = new protocol.v2.StrStrME();
                    ProtoBuf.ProtoReader.NoteObject(newInstance_1, source);
                    instance = newInstance_1;
                }
                str = source.ReadString();
                // The value is assigned only when ReadString returns non-null, so an existing key
                // is kept in that case; an empty string on the wire still overwrites it with "".
                if (str != null)
                    instance.key = str;
                continue;
            case 2:
                if (instance == null) {
                    global::protocol.v2.StrStrME newInstance_2 = new protocol.v2.StrStrME();
                    ProtoBuf.ProtoReader.NoteObject(newInstance_2, source);
                    instance = newInstance_2;
                }
                str = source.ReadString();
                if (str != null)
                    instance.value = str;
                continue;
        }
    }
    // An empty payload never enters the loop body, so this branch ensures the caller still
    // receives a default-constructed object rather than null.
    if (instance == null) {
        global::protocol.v2.StrStrME newInstance = new protocol.v2.StrStrME();
        ProtoBuf.ProtoReader.NoteObject(newInstance, source);
        instance = newInstance;
    }
    return instance;
}

/// <summary>
/// Writes fields 1 to 5 in order and omits each one that holds its default. The two strings are
/// treated differently: msg is written whenever it is non-null, even when empty, while prefix is
/// also dropped when empty. For example, msg "" emits the bytes 0x0A 0x00, but prefix "" emits
/// nothing.
/// </summary>
private static void Write(protocol.v2.SystemMsgNotify instance, ProtoBuf.ProtoWriter dest) {
    // The exact-type comparison rejects a subclass instance through ThrowUnexpectedSubtype,
    // because only the fields listed below would be emitted for it.
    if ((object)((object)instance).GetType() != typeof(protocol.v2.SystemMsgNotify))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.SystemMsgNotify), ((object)instance).GetType());
    string msg = instance.msg;
    if (msg != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(msg, dest);
    }
    int typeValue = instance.type;
    // A zero int is left off the wire. A reader that sees no field 2 keeps whatever type value its
    // object already had, which for a freshly created object is the constructor's value.
    if (typeValue != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(typeValue, dest);
    }
    string prefix = instance.prefix;
    if (prefix != null && prefix != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(prefix, dest);
    }
    int syslevelValue = instance.syslevel;
    if (syslevelValue != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(syslevelValue, dest);
    }
    int sysTypeValue = instance.sysType;
    if (sysTypeValue != 0) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(sysTypeValue, dest);
    }
    // Extension data captured by Read is appended after all known fields, so unknown fields are
    // written again, but after the numbered ones whatever their original position.
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
}

/// <summary>
/// Mirrors the Write above. Strings 1 and 3 are assigned only when non-null, while ints 2, 4 and 5
/// are assigned exactly as read. An explicit zero on the wire therefore resets a field that Write
/// itself would have omitted.
/// </summary>
private static protocol.v2.SystemMsgNotify Read(protocol.v2.SystemMsgNotify instance, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
        string str;
        int typeValue;
        switch (num)
        {
            default:
                if (instance == null) {
                    global::protocol.v2.SystemMsgNotify newInstance = new protocol.v2.SystemMsgNotify();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                source.AppendExtensionData((ProtoBuf.IExtensible) instance);
                continue;
            case 1:
                if (instance == null) {
                    global::protocol.v2.SystemMsgNotify newInstance_1 = new protocol.v2.SystemMsgNotify();
                    ProtoBuf.ProtoReader.NoteObject(newInstance_1, source);
                    instance = newInstance_1;
                }
                str = source.ReadString();
                if (str != null)
                    instance.msg = str;
                continue;
            case 2:
                if (instance == null) {
                    global::protocol.v2.SystemMsgNotify newInstance_2 = new protocol.v2.SystemMsgNotify();
                    ProtoBuf.ProtoReader.NoteObject(newInstance_2, source);
                    instance = newInstance_2;
                }
                // ReadInt32 decodes a varint. A negative value written by WriteInt32 takes ten
                // bytes on the wire but reads back to the same int.
                typeValue = source.ReadInt32();
                instance.type = typeValue;
                continue;
            case 3:
                if (instance == null) {
                    global::protocol.v2.SystemMsgNotify newInstance_3 = new protocol.v2.SystemMsgNotify();
                    ProtoBuf.ProtoReader.NoteObject(newInstance_3, source);
                    instance = newInstance_3;
                }
                str = source.ReadString();
                if (str != null)
                    instance.prefix = str;
                continue;
            case 4:
                if (instance == null) {
                    global::protocol.v2.SystemMsgNotify newInstance_4 = new protocol.v2.SystemMsgNotify();
                    ProtoBuf.ProtoReader.NoteObject(newInstance_4, source);
                    instance = newInstance_4;
                }
                typeValue = source.ReadInt32();
                instance.syslevel = typeValue;
                continue;
            case 5:
                if (instance == null) {
                    global::protocol.v2.SystemMsgNotify newInstance_5 = new protocol.v2.SystemMsgNotify();
                    ProtoBuf.ProtoReader.NoteObject(newInstance_5, source);
                    instance = newInstance_5;
                }
                typeValue = source.ReadInt32();
                instance.sysType = typeValue;
                continue;
        }
    }
    if (instance == null) {
        global::protocol.v2.SystemMsgNotify newInstance = new protocol.v2.SystemMsgNotify();
        ProtoBuf.ProtoReader.NoteObject(newInstance, source);
        instance = newInstance;
    }
    return instance;
}

/// <summary>
/// Unlike the conditional fields elsewhere, now is written on every call, even when zero, so field
/// 1 is always present; a value of 0 emits 0x08 0x00.
/// </summary>
private static void Write(protocol.v2.SystemTimeNotify instance, ProtoBuf.ProtoWriter dest) {
    if ((object)((object)instance).GetType() != typeof(protocol.v2.SystemTimeNotify))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.SystemTimeNotify), ((object)instance).GetType());
    long nowValue = instance.now;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt64(nowValue, dest);
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
}

/// <summary>
/// Field 1 is read as a 64-bit varint into now. The while loop has no braces because the switch is
/// its whole body, and each continue returns to the next field header.
/// </summary>
private static protocol.v2.SystemTimeNotify Read(protocol.v2.SystemTimeNotify instance, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            default:
                if (instance == null) {
                    global::protocol.v2.SystemTimeNotify newInstance = new protocol.v2.SystemTimeNotify();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                source.AppendExtensionData((ProtoBuf.IExtensible) instance);
                continue;
            case 1:
                if (instance == null) {
                    global::protocol.v2.SystemTimeNotify newInstance = new protocol.v2.SystemTimeNotify();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                long nowValue = source.ReadInt64();
                instance.now = nowValue;
                continue;
        }
    if (instance == null) {
        global::protocol.v2.SystemTimeNotify newInstance = new protocol.v2.SystemTimeNotify();
        ProtoBuf.ProtoReader.NoteObject(newInstance, source);
        instance = newInstance;
    }
    return instance;
}

/// <summary>
/// type is always written as field 1. Each role entry then becomes its own length-delimited field 2
/// holding a nested message. A null list and an empty list both write no field 2, so the two look
/// the same to a reader.
/// </summary>
private static void Write(protocol.v2.TypeOfRankRoleInfo instance, ProtoBuf.ProtoWriter dest) {
    if ((object)((object)instance).GetType() != typeof(protocol.v2.TypeOfRankRoleInfo))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.TypeOfRankRoleInfo), ((object)instance).GetType());
    int typeValue = instance.type;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(typeValue, dest);
    List<protocol.v2.RankRoleInfo> role = instance.role;
    if (role != null)
    {
        List<global::protocol.v2.RankRoleInfo>.Enumerator enumerator = role.GetEnumerator();
        while (enumerator.MoveNext())
        {
            global::protocol.v2.RankRoleInfo current = enumerator.Current;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            // StartSubItem reserves the length prefix and returns a token that EndSubItem needs to
            // close it. The nested Write must run between the two calls so that the element's
            // bytes are counted in that length.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
            // Overload resolution on the static type of current selects the RankRoleInfo Write,
            // not this method.
            Write(current, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
}

/// <summary>
/// Field 1 sets type. Field 2 starts a run of nested RankRoleInfo messages that are read
/// back-to-back. Other field numbers go to extension data as usual.
/// </summary>
private static protocol.v2.TypeOfRankRoleInfo Read(protocol.v2.TypeOfRankRoleInfo instance, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
        int typeValue;
        switch (num)
        {
            default:
                if (instance == null) {
                    global::protocol.v2.TypeOfRankRoleInfo newInstance = new protocol.v2.TypeOfRankRoleInfo();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                source.AppendExtensionData((ProtoBuf.IExtensible) instance);
                continue;
            case 1:
                if (instance == null) {
                    global::protocol.v2.TypeOfRankRoleInfo newInstance = new protocol.v2.TypeOfRankRoleInfo();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                typeValue = source.ReadInt32();
                instance.type = typeValue;
                continue;
            case 2:
                if (instance == null) {
                    global::protocol.v2.TypeOfRankRoleInfo newInstance = new protocol.v2.TypeOfRankRoleInfo();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                // Starts from the list already on the instance, or from a new list when the
                // instance has none.
                List<global::protocol.v2.RankRoleInfo> role = instance.role;
                if (role == null)
                    role = new List<global::protocol.v2.RankRoleInfo>();
                // The current field number is remembered so that TryReadFieldHeader consumes the
                // next header only while it repeats that number. For a stream with fields 2, 2, 1,
                // the do loop reads two items and leaves field 1 to the outer loop.
                num = source.FieldNumber;
                do {
                    List<global::protocol.v2.RankRoleInfo> list = role;
                    // Each item is bracketed by StartSubItem and EndSubItem so the nested Read
                    // stops at the item's length boundary, where ReadFieldHeader returns 0,
                    // instead of running on into the parent's fields.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing null makes the nested Read build a fresh element for every entry
                    // instead of merging into an existing object.
                    global::protocol.v2.RankRoleInfo item = Read((global::protocol.v2.RankRoleInfo) null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                } while (source.TryReadFieldHeader(num));
                continue;
        }
    }
    if (instance == null) {
        global::protocol.v2.TypeOfRankRoleInfo newInstance = new protocol.v2.TypeOfRankRoleInfo();
        ProtoBuf.ProtoReader.NoteObject(newInstance, source);
        instance = newInstance;
    }
    return instance;
}

/// <summary>
/// sid is written as field 1 whenever it is non-null, even when empty. Each uid then becomes a
/// separate varint field 2 with its own header, which is the unpacked layout. For uids [3, 5], the
/// bytes after sid are 0x10 0x03 0x10 0x05.
/// </summary>
private static void Write(protocol.v2.UidGroupSid instance, ProtoBuf.ProtoWriter dest) {
    if ((object)((object)instance).GetType() != typeof(protocol.v2.UidGroupSid))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.UidGroupSid), ((object)instance).GetType());
    string sid = instance.sid;
    if (sid != null) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(sid, dest);
    }
    List<int> uids = instance.uids;
    if (uids != null)
    {
        List<int>.Enumerator enumerator = uids.GetEnumerator();
        while (enumerator.MoveNext())
        {
            int current = enumerator.Current;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(current, dest);
        }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
}

/// <summary>
/// Accepts field 2 in both layouts a protobuf encoder may produce: one varint per header, or a
/// packed block of varints under a single length-delimited header.
/// </summary>
private static protocol.v2.UidGroupSid Read(protocol.v2.UidGroupSid instance, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
        string str;
        switch (num)
        {
            default:
                if (instance == null) {
                    global::protocol.v2.UidGroupSid newInstance = new protocol.v2.UidGroupSid();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                source.AppendExtensionData((ProtoBuf.IExtensible) instance);
                continue;
            case 1:
                if (instance == null) {
                    global::protocol.v2.UidGroupSid newInstance = new protocol.v2.UidGroupSid();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                str = source.ReadString();
                if (str != null)
                    instance.sid = str;
                continue;
            case 2:
                if (instance == null) {
                    global::protocol.v2.UidGroupSid newInstance = new protocol.v2.UidGroupSid();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                List<int> uids = instance.uids;
                if (uids == null)
                    uids = new List<int>();
                // A length-delimited wire type on an int field means packed encoding. Any other
                // wire type is treated as a single unpacked value, possibly followed by more
                // headers with the same field number.
                if (source.WireType != ProtoBuf.WireType.String)
                {
                    num = source.FieldNumber;
                    do {
                        uids.Add(source.ReadInt32());
                    } while (source.TryReadFieldHeader(num));
                    // This break leaves the switch, not the while loop, so it acts like continue
                    // and the next field header is read.
                    break;
                }
                // For packed data such as 0x12 0x02 0x03 0x05, the sub-item limits reading to the
                // 2 payload bytes. HasSubValue stops the loop at that boundary, yielding 3 and
                // then 5.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                    uids.Add(source.ReadInt32());
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                break;
        }
    }
    if (instance == null) {
        global::protocol.v2.UidGroupSid newInstance = new protocol.v2.UidGroupSid();
        ProtoBuf.ProtoReader.NoteObject(newInstance, source);
        instance = newInstance;
    }
    return instance;
}

/// <summary>
/// lon and lat are always written, as fields 1 and 2 with the Fixed64 wire type. Each therefore
/// takes a one-byte header plus exactly 8 bytes whatever its value, and 0.0 is written too.
/// </summary>
private static void Write(protocol.v2.UpdateGPSPost instance, ProtoBuf.ProtoWriter dest) {
    if ((object)((object)instance).GetType() != typeof(protocol.v2.UpdateGPSPost))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.UpdateGPSPost), ((object)instance).GetType());
    double lonValue = instance.lon;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Fixed64, dest);
    ProtoBuf.ProtoWriter.WriteDouble(lonValue, dest);
    double latValue = instance.lat;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Fixed64, dest);
    ProtoBuf.ProtoWriter.WriteDouble(latValue, dest);
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
}

/// <summary>
/// ReadDouble turns the 8 little-endian bytes of each Fixed64 field back into lon or lat. A
/// repeated field simply overwrites the earlier value.
/// </summary>
private static protocol.v2.UpdateGPSPost Read(protocol.v2.UpdateGPSPost instance, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
        double num1;
        switch (num)
        {
            default:
                if (instance == null) {
                    global::protocol.v2.UpdateGPSPost newInstance = new protocol.v2.UpdateGPSPost();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                source.AppendExtensionData((ProtoBuf.IExtensible) instance);
                continue;
            case 1:
                if (instance == null) {
                    global::protocol.v2.UpdateGPSPost newInstance = new protocol.v2.UpdateGPSPost();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                num1 = source.ReadDouble();
                instance.lon = num1;
                continue;
            case 2:
                if (instance == null) {
                    global::protocol.v2.UpdateGPSPost newInstance = new protocol.v2.UpdateGPSPost();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                num1 = source.ReadDouble();
                instance.lat = num1;
                continue;
        }
    }
    if (instance == null) {
        global::protocol.v2.UpdateGPSPost newInstance = new protocol.v2.UpdateGPSPost();
        ProtoBuf.ProtoReader.NoteObject(newInstance, source);
        instance = newInstance;
    }
    return instance;
}

/// <summary>
/// Writes each RealItemInfo in repository as its own length-delimited field 1, using the same
/// StartSubItem/EndSubItem bracketing as the role list. A null list writes nothing before the
/// extension data.
/// </summary>
private static void Write(protocol.v2.UpdateRepositoryNotify instance, ProtoBuf.ProtoWriter dest) {
    if ((object)((object)instance).GetType() != typeof(protocol.v2.UpdateRepositoryNotify))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.UpdateRepositoryNotify), ((object)instance).GetType());
    List<protocol.v2.RealItemInfo> repository = instance.repository;
    if (repository != null)
    {
        List<global::protocol.v2.RealItemInfo>.Enumerator enumerator = repository.GetEnumerator();
        while (enumerator.MoveNext())
        {
            global::protocol.v2.RealItemInfo current = enumerator.Current;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
            Write(current, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
}

/// <summary>
/// Field 1 entries are read as a run of nested messages, grouped by a repeated field number the
/// same way as the role entries of TypeOfRankRoleInfo.
/// </summary>
private static protocol.v2.UpdateRepositoryNotify Read(protocol.v2.UpdateRepositoryNotify instance, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            default:
                if (instance == null) {
                    global::protocol.v2.UpdateRepositoryNotify newInstance = new protocol.v2.UpdateRepositoryNotify();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                source.AppendExtensionData((ProtoBuf.IExtensible) instance);
                continue;
            case 1:
                if (instance == null) {
                    global::protocol.v2.UpdateRepositoryNotify newInstance = new protocol.v2.UpdateRepositoryNotify();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                List<global::protocol.v2.RealItemInfo> repository = instance.repository;
                if (repository == null)
                    repository = new List<global::protocol.v2.RealItemInfo>();
                // Holding the number lets the do loop below take consecutive field 1 headers
                // without going back through the switch for each one.
                num = source.FieldNumber;
                do {
                    List<global::protocol.v2.RealItemInfo> list = repository;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::protocol.v2.RealItemInfo item = Read((global::protocol.v2.RealItemInfo) null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                } while (source.TryReadFieldHeader(num));
                continue;
        }
    if (instance == null) {
        global::protocol.v2.UpdateRepositoryNotify newInstance = new protocol.v2.UpdateRepositoryNotify();
        ProtoBuf.ProtoReader.NoteObject(newInstance, source);
        instance = newInstance;
    }
    return instance;
}

/// <summary>
/// Emits rooms as nested field 1 messages, then ids as unpacked varint field 2 entries, then
/// moldType as field 3. moldType is written unconditionally, so field 3 is present even when it is
/// zero.
/// </summary>
private static void Write(protocol.v2.UpdateRoomsByIdsAnswer instance, ProtoBuf.ProtoWriter dest) {
    if ((object)((object)instance).GetType() != typeof(protocol.v2.UpdateRoomsByIdsAnswer))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.UpdateRoomsByIdsAnswer), ((object)instance).GetType());
    List<protocol.v2.DynamicRoomInfo> rooms = instance.rooms;
    if (rooms != null)
    {
        List<global::protocol.v2.DynamicRoomInfo>.Enumerator enumerator = rooms.GetEnumerator();
        while (enumerator.MoveNext())
        {
            global::protocol.v2.DynamicRoomInfo current = enumerator.Current;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, dest);
            Write(current, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
    }
    // Each id carries its own header, so a list of n ids takes n headers. The reader also accepts
    // the packed form of the same field.
    List<int> ids = instance.ids;
    if (ids != null)
    {
        List<int>.Enumerator enumerator = ids.GetEnumerator();
        while (enumerator.MoveNext())
        {
            int current = enumerator.Current;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(current, dest);
        }
    }
    int moldTypeValue = instance.moldType;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(moldTypeValue, dest);
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
}

/// <summary>
/// Combines the two list patterns: runs of nested messages for field 1, and packed or unpacked ints
/// for field 2. Field 3 sets moldType.
/// </summary>
private static protocol.v2.UpdateRoomsByIdsAnswer Read(protocol.v2.UpdateRoomsByIdsAnswer instance, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
        int num1;
        switch (num)
        {
            default:
                if (instance == null) {
                    global::protocol.v2.UpdateRoomsByIdsAnswer newInstance = new protocol.v2.UpdateRoomsByIdsAnswer();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                source.AppendExtensionData((ProtoBuf.IExtensible) instance);
                continue;
            case 1:
                if (instance == null) {
                    global::protocol.v2.UpdateRoomsByIdsAnswer newInstance = new protocol.v2.UpdateRoomsByIdsAnswer();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                List<global::protocol.v2.DynamicRoomInfo> rooms = instance.rooms;
                if (rooms == null)
                    rooms = new List<global::protocol.v2.DynamicRoomInfo>();
                num = source.FieldNumber;
                do {
                    List<global::protocol.v2.DynamicRoomInfo> list = rooms;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    global::protocol.v2.DynamicRoomInfo item = Read((global::protocol.v2.DynamicRoomInfo) null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    list.Add(item);
                } while (source.TryReadFieldHeader(num));
                continue;
            case 2:
                if (instance == null) {
                    global::protocol.v2.UpdateRoomsByIdsAnswer newInstance = new protocol.v2.UpdateRoomsByIdsAnswer();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                List<int> ids = instance.ids;
                if (ids == null)
                    ids = new List<int>();
                // As in UidGroupSid, a length-delimited wire type marks a packed block. The other
                // branch groups consecutive field 2 varints.
                if (source.WireType != ProtoBuf.WireType.String)
                {
                    num = source.FieldNumber;
                    do {
                        ids.Add(source.ReadInt32());
                    } while (source.TryReadFieldHeader(num));
                    break;
                }
                // The packed block's declared length bounds the loop, so reading stops exactly at
                // its end and the outer loop resumes with the next header.
                ProtoBuf.SubItemToken packedToken = ProtoBuf.ProtoReader.StartSubItem(source);
                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                    ids.Add(source.ReadInt32());
                ProtoBuf.ProtoReader.EndSubItem(packedToken, source);
                break;
            case 3:
                if (instance == null) {
                    global::protocol.v2.UpdateRoomsByIdsAnswer newInstance = new protocol.v2.UpdateRoomsByIdsAnswer();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                num1 = source.ReadInt32();
                instance.moldType = num1;
                continue;
        }
    }
    if (instance == null) {
        global::protocol.v2.UpdateRoomsByIdsAnswer newInstance = new protocol.v2.UpdateRoomsByIdsAnswer();
        ProtoBuf.ProtoReader.NoteObject(newInstance, source);
        instance = newInstance;
    }
    return instance;
}

/// <summary>
/// ids are written as repeated varint field 1 entries, and moldType as field 2 on every call. For
/// ids [3, 5] and moldType 0, the body is 0x08 0x03 0x08 0x05 0x10 0x00.
/// </summary>
private static void Write(protocol.v2.UpdateRoomsByIdsRequest instance, ProtoBuf.ProtoWriter dest) {
    if ((object)((object)instance).GetType() != typeof(protocol.v2.UpdateRoomsByIdsRequest))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.UpdateRoomsByIdsRequest), ((object)instance).GetType());
    List<int> ids = instance.ids;
    if (ids != null)
    {
        List<int>.Enumerator enumerator = ids.GetEnumerator();
        while (enumerator.MoveNext())
        {
            int current = enumerator.Current;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(current, dest);
        }
    }
    int moldTypeValue = instance.moldType;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(moldTypeValue, dest);
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
}

/// <summary>
/// Here ids are field 1 and moldType is field 2, one lower than in UpdateRoomsByIdsAnswer, where
/// field 1 holds nested rooms.
/// </summary>
private static protocol.v2.UpdateRoomsByIdsRequest Read(protocol.v2.UpdateRoomsByIdsRequest instance, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
        int num1;
        switch (num)
        {
            default:
                if (instance == null) {
                    global::protocol.v2.UpdateRoomsByIdsRequest newInstance = new protocol.v2.UpdateRoomsByIdsRequest();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                source.AppendExtensionData((ProtoBuf.IExtensible) instance);
                continue;
            case 1:
                if (instance == null) {
                    global::protocol.v2.UpdateRoomsByIdsRequest newInstance = new protocol.v2.UpdateRoomsByIdsRequest();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                List<int> ids = instance.ids;
                if (ids == null)
                    ids = new List<int>();
                // The same packed-or-unpacked split as the other int lists, applied here to field
                // 1.
                if (source.WireType != ProtoBuf.WireType.String)
                {
                    num = source.FieldNumber;
                    do {
                        ids.Add(source.ReadInt32());
                    } while (source.TryReadFieldHeader(num));
                    break;
                }
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                    ids.Add(source.ReadInt32());
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                break;
            case 2:
                if (instance == null) {
                    global::protocol.v2.UpdateRoomsByIdsRequest newInstance = new protocol.v2.UpdateRoomsByIdsRequest();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                num1 = source.ReadInt32();
                instance.moldType = num1;
                continue;
        }
    }
    if (instance == null) {
        global::protocol.v2.UpdateRoomsByIdsRequest newInstance = new protocol.v2.UpdateRoomsByIdsRequest();
        ProtoBuf.ProtoReader.NoteObject(newInstance, source);
        instance = newInstance;
    }
    return instance;
}

/// <summary>
/// job is always written as field 1. objs and skillObjs are written only when they are non-null and
/// non-empty, so null and "" both leave their field out.
/// </summary>
private static void Write(protocol.v2.UserGameData instance, ProtoBuf.ProtoWriter dest) {
    if ((object)((object)instance).GetType() != typeof(protocol.v2.UserGameData))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.UserGameData), ((object)instance).GetType());
    int jobValue = instance.job;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(jobValue, dest);
    string objs = instance.objs;
    if (objs != null && objs != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(objs, dest);
    }
    string skillObjs = instance.skillObjs;
    if (skillObjs != null && skillObjs != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(skillObjs, dest);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
}

/// <summary>
/// Reads job, objs and skillObjs from fields 1 to 3. The strings are assigned only when ReadString
/// returns non-null, and job is assigned as read, zero included.
/// </summary>
private static protocol.v2.UserGameData Read(protocol.v2.UserGameData instance, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
        int num1;
        string str;
        switch (num)
        {
            default:
                if (instance == null) {
                    global::protocol.v2.UserGameData newInstance = new protocol.v2.UserGameData();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                source.AppendExtensionData((ProtoBuf.IExtensible) instance);
                continue;
            case 1:
                if (instance == null) {
                    global::protocol.v2.UserGameData newInstance = new protocol.v2.UserGameData();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                num1 = source.ReadInt32();
                instance.job = num1;
                continue;
            case 2:
                if (instance == null) {
                    global::protocol.v2.UserGameData newInstance = new protocol.v2.UserGameData();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                str = source.ReadString();
                if (str != null)
                    instance.objs = str;
                continue;
            case 3:
                if (instance == null) {
                    global::protocol.v2.UserGameData newInstance = new protocol.v2.UserGameData();
                    ProtoBuf.ProtoReader.NoteObject(newInstance, source);
                    instance = newInstance;
                }
                str = source.ReadString();
                if (str != null)
                    instance.skillObjs = str;
                continue;
        }
    }
    if (instance == null) {
        global::protocol.v2.UserGameData newInstance = new protocol.v2.UserGameData();
        ProtoBuf.ProtoReader.NoteObject(newInstance, source);
        instance = newInstance;
    }
    return instance;
}

/// <summary>
/// state is always written as varint field 1. kickedName appears as field 2 only when it has at
/// least one character, and extension data follows last.
/// </summary>
private static void Write(protocol.v2.VipKickingPlayerAnswer instance, ProtoBuf.ProtoWriter dest) {
    if ((object)((object)instance).GetType() != typeof(protocol.v2.VipKickingPlayerAnswer))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.VipKickingPlayerAnswer), ((object)instance).GetType());
    int stateValue = instance.state;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(stateValue, dest);
    string kickedName = instance.kickedName;
    if (kickedName != null && kickedName != "") {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(kickedName, dest);
    }
    ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible) instance, dest);
}
}
