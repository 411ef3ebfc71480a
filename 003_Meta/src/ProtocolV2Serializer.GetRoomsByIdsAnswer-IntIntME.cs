public sealed partial class ProtocolV2Serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes the answer as three protocol buffer fields: each entry of rooms under field 1 as a
    /// length-prefixed nested message, each entry of ids under field 2 as its own varint, then
    /// moldType under field 3. A null list writes nothing, so a null list and an empty one give the
    /// same bytes. Extension data kept from an earlier read is written last.
    /// </summary>
    private static void Write(protocol.v2.GetRoomsByIdsAnswer a, ProtoBuf.ProtoWriter b)
    {
        // The check needs the exact type and not a subclass, because a subclass could carry
        // members this method would drop without notice. Calling GetType on a null a throws, so
        // callers must pass an instance.
        if (a.GetType() != typeof(protocol.v2.GetRoomsByIdsAnswer))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GetRoomsByIdsAnswer), a.GetType());
        }
        System.Collections.Generic.List<protocol.v2.BaseRoomInfo> list = a.rooms;
        if ((list != null))
        {
            System.Collections.Generic.List<protocol.v2.BaseRoomInfo>.Enumerator enumerator = list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                protocol.v2.BaseRoomInfo current = enumerator.Current;
                // The header uses wire type String (2), so the tag byte for field 1 is (1 << 3) |
                // 2 = 0x0A. A room whose body is 7 bytes comes out as 0x0A, then the length 7,
                // then those 7 bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                // StartSubItem sets up the length prefix before the nested body is written. The
                // token it returns must reach EndSubItem, which fills in the length once the
                // recursive Write has finished the room.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(current, b);
                ProtocolV2Serializer.Write(current, b);
                ProtoBuf.ProtoWriter.EndSubItem(token, b);
            }
        }
        System.Collections.Generic.List<int> list2 = a.ids;
        if ((list2 != null))
        {
            System.Collections.Generic.List<int>.Enumerator enumerator2 = list2.GetEnumerator();
            while (enumerator2.MoveNext())
            {
                int current2 = enumerator2.Current;
                // Ids are written unpacked, each value with its own header: (2 << 3) | 0 = 0x10.
                // For ids [5, 300] the output is 0x10 0x05 0x10 0xAC 0x02, since 300 needs a
                // two-byte varint. Under protobuf's int32 encoding a negative id takes ten bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(current2, b);
            }
        }
        int moldType = a.moldType;
        // moldType is written even when it is zero, so the bytes always hold tag 0x18 followed by
        // at least one value byte.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(moldType, b);
        // Re-emits the unknown fields that Read saved through AppendExtensionData, so a field this
        // code does not model survives a read and a later write.
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0 at the end of the message or sub-item. Fields
    /// may come in any order and may repeat. If a is null, an instance is created at the first
    /// field, or at the end if there are no fields. A supplied a is filled in and returned.
    /// </summary>
    private static protocol.v2.GetRoomsByIdsAnswer Read(protocol.v2.GetRoomsByIdsAnswer a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
                if ((a == null))
                {
                    protocol.v2.GetRoomsByIdsAnswer created = new protocol.v2.GetRoomsByIdsAnswer();
                    // NoteObject registers the new instance with the reader before any field value
                    // is stored on it. The same create-note-assign step comes before every branch,
                    // so the order of fields on the wire never matters.
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                System.Collections.Generic.List<protocol.v2.BaseRoomInfo> rooms = a.rooms;
                if (rooms == null)
                {
                    rooms = new System.Collections.Generic.List<protocol.v2.BaseRoomInfo>();
                }
                // The field number is captured so the do/while can take a run of consecutive rooms
                // in one go. TryReadFieldHeader consumes the next header only if it is field 1
                // again. Any other header is left for the outer ReadFieldHeader.
                int fieldNumber = b.FieldNumber;
                do
                {
                    // StartSubItem reads the room's length prefix and limits the reader to that
                    // many bytes. Inside the nested Read, ReadFieldHeader then returns 0 at the
                    // room's end, and EndSubItem moves the reader past it.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    // Passing null makes the nested Read create a new BaseRoomInfo for each
                    // element rather than reuse one.
                    protocol.v2.BaseRoomInfo item = ProtocolV2Serializer.Read((protocol.v2.BaseRoomInfo) null, b);
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                    rooms.Add(item);
                }
                while (b.TryReadFieldHeader(fieldNumber));
                continue;
            case 2:
                if ((a == null))
                {
                    protocol.v2.GetRoomsByIdsAnswer created = new protocol.v2.GetRoomsByIdsAnswer();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                System.Collections.Generic.List<int> list = a.ids;
                if (list == null)
                {
                    list = new System.Collections.Generic.List<int>();
                }
                // Both encodings of a repeated int are accepted. An unpacked run has one varint
                // per header. A packed run is a single length-delimited block. For example, packed
                // ids [5, 300] arrive as 0x12 0x03 0x05 0xAC 0x02: tag (2 << 3) | 2, length 3,
                // then the varints.
                if ((b.WireType != ProtoBuf.WireType.String))
                {
                    int fieldNumber2 = b.FieldNumber;
                    do
                    {
                        list.Add(b.ReadInt32());
                    }
                    while (b.TryReadFieldHeader(fieldNumber2));
                }
                else
                {
                    ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(b);
                    // HasSubValue stays true while bytes remain inside the packed block, so the
                    // loop stops exactly at the block's length. EndSubItem then puts the reader
                    // back at the outer message.
                    while ((ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, b)))
                    {
                        list.Add(b.ReadInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(token2, b);
                }
                continue;
            case 3:
                if ((a == null))
                {
                    protocol.v2.GetRoomsByIdsAnswer created = new protocol.v2.GetRoomsByIdsAnswer();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                // Each occurrence of field 3 overwrites the last one, so when moldType repeats,
                // the last value on the wire wins.
                a.moldType = b.ReadInt32();
                continue;
            }
            // Field numbers other than 1 to 3 end up here. The raw field is stored as extension
            // data on the instance rather than thrown away, which is what lets Write emit it
            // again.
            if ((a == null))
            {
                protocol.v2.GetRoomsByIdsAnswer created = new protocol.v2.GetRoomsByIdsAnswer();
                ProtoBuf.ProtoReader.NoteObject(created, b);
                a = created;
            }
            b.AppendExtensionData(a);
        }
        // A message with no fields at all still gives a new default instance, not null.
        if ((a == null))
        {
            protocol.v2.GetRoomsByIdsAnswer created = new protocol.v2.GetRoomsByIdsAnswer();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }
    /// <summary>
    /// Same structure as the answer's writer, but here ids is field 1 (tag 0x08 per element) and
    /// moldType is field 2 (tag 0x10). The numbering differs from GetRoomsByIdsAnswer, so the two
    /// writers cannot share field constants.
    /// </summary>
    private static void Write(protocol.v2.GetRoomsByIdsRequest a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(protocol.v2.GetRoomsByIdsRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GetRoomsByIdsRequest), a.GetType());
        }
        System.Collections.Generic.List<int> list = a.ids;
        if ((list != null))
        {
            System.Collections.Generic.List<int>.Enumerator enumerator = list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                int current = enumerator.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(current, b);
            }
        }
        int moldType = a.moldType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(moldType, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Mirrors the request writer: field 1 collects ids, field 2 sets moldType, and any other field
    /// goes to extension data.
    /// </summary>
    private static protocol.v2.GetRoomsByIdsRequest Read(protocol.v2.GetRoomsByIdsRequest a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
                if ((a == null))
                {
                    protocol.v2.GetRoomsByIdsRequest created = new protocol.v2.GetRoomsByIdsRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                System.Collections.Generic.List<int> list = a.ids;
                if (list == null)
                {
                    list = new System.Collections.Generic.List<int>();
                }
                // A non-String wire type means unpacked varints, read in a run while the next
                // header is still field 1. String means one packed block, for example 0x0A 0x02
                // 0x07 0x09 for ids [7, 9].
                if ((b.WireType != ProtoBuf.WireType.String))
                {
                    int fieldNumber = b.FieldNumber;
                    do
                    {
                        list.Add(b.ReadInt32());
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    while ((ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, b)))
                    {
                        list.Add(b.ReadInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                }
                continue;
            case 2:
                if ((a == null))
                {
                    protocol.v2.GetRoomsByIdsRequest created = new protocol.v2.GetRoomsByIdsRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                // A repeated field 2 leaves the last moldType read.
                a.moldType = b.ReadInt32();
                continue;
            }
            if ((a == null))
            {
                protocol.v2.GetRoomsByIdsRequest created = new protocol.v2.GetRoomsByIdsRequest();
                ProtoBuf.ProtoReader.NoteObject(created, b);
                a = created;
            }
            b.AppendExtensionData(a);
        }
        if ((a == null))
        {
            protocol.v2.GetRoomsByIdsRequest created = new protocol.v2.GetRoomsByIdsRequest();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }
    /// <summary>
    /// The only known field is moldType under field 1, always written. A zero moldType still gives
    /// the two bytes 0x08 0x00, followed by any extension data.
    /// </summary>
    private static void Write(protocol.v2.GetRoomsRequest a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(protocol.v2.GetRoomsRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GetRoomsRequest), a.GetType());
        }
        int moldType = a.moldType;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(moldType, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// An if/else replaces the switch used elsewhere because only one field is known. Every header
    /// other than 1 is kept as extension data.
    /// </summary>
    private static protocol.v2.GetRoomsRequest Read(protocol.v2.GetRoomsRequest a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            // The instance is created lazily in each branch, so a stream made only of unknown
            // fields still yields an object that holds them.
            if ((num == 1))
            {
                if ((a == null))
                {
                    protocol.v2.GetRoomsRequest created = new protocol.v2.GetRoomsRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                a.moldType = b.ReadInt32();
            }
            else
            {
                if ((a == null))
                {
                    protocol.v2.GetRoomsRequest created = new protocol.v2.GetRoomsRequest();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                b.AppendExtensionData(a);
            }
        }
        if ((a == null))
        {
            protocol.v2.GetRoomsRequest created = new protocol.v2.GetRoomsRequest();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }
    /// <summary>
    /// Writes each entry of mics under field 1 as an unpacked varint. There is no scalar field, so
    /// a null or empty list with no extension data produces a zero-byte message.
    /// </summary>
    private static void Write(protocol.v2.GetShiftsMICAnswer a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(protocol.v2.GetShiftsMICAnswer))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GetShiftsMICAnswer), a.GetType());
        }
        System.Collections.Generic.List<int> list = a.mics;
        if ((list != null))
        {
            System.Collections.Generic.List<int>.Enumerator enumerator = list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                int current = enumerator.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(current, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// The condition is inverted compared with the other readers: field 1 is the else branch, and
    /// everything else becomes extension data.
    /// </summary>
    private static protocol.v2.GetShiftsMICAnswer Read(protocol.v2.GetShiftsMICAnswer a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if ((num != 1))
            {
                if ((a == null))
                {
                    protocol.v2.GetShiftsMICAnswer created = new protocol.v2.GetShiftsMICAnswer();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if ((a == null))
                {
                    protocol.v2.GetShiftsMICAnswer created = new protocol.v2.GetShiftsMICAnswer();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                System.Collections.Generic.List<int> list = a.mics;
                if (list == null)
                {
                    list = new System.Collections.Generic.List<int>();
                }
                // Accepts both unpacked runs of field 1 and a single packed block, as
                // GetRoomsByIdsAnswer does for ids. Values from several runs or blocks are all
                // added in wire order.
                if ((b.WireType != ProtoBuf.WireType.String))
                {
                    int fieldNumber = b.FieldNumber;
                    do
                    {
                        list.Add(b.ReadInt32());
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    while ((ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, b)))
                    {
                        list.Add(b.ReadInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                }
            }
        }
        if ((a == null))
        {
            protocol.v2.GetShiftsMICAnswer created = new protocol.v2.GetShiftsMICAnswer();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }
    /// <summary>
    /// The message has no known fields, so the output is only the extension data saved from an
    /// earlier read. For a new instance that is zero bytes.
    /// </summary>
    private static void Write(protocol.v2.GetShiftsMICRequest a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(protocol.v2.GetShiftsMICRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GetShiftsMICRequest), a.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Every header is unknown here, so each field goes to extension data. The loop still has to
    /// consume each one, or ReadFieldHeader would not move forward.
    /// </summary>
    private static protocol.v2.GetShiftsMICRequest Read(protocol.v2.GetShiftsMICRequest a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if ((a == null))
            {
                protocol.v2.GetShiftsMICRequest created = new protocol.v2.GetShiftsMICRequest();
                ProtoBuf.ProtoReader.NoteObject(created, b);
                a = created;
            }
            b.AppendExtensionData(a);
        }
        // An empty stream, which is the usual case for this message, still returns a new instance.
        if ((a == null))
        {
            protocol.v2.GetShiftsMICRequest created = new protocol.v2.GetShiftsMICRequest();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }
    /// <summary>
    /// Same layout as GetShiftsMICAnswer: spectators under field 1 as unpacked varints, and nothing
    /// written for a null or empty list.
    /// </summary>
    private static void Write(protocol.v2.GetSpectatorAnswer a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(protocol.v2.GetSpectatorAnswer))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GetSpectatorAnswer), a.GetType());
        }
        System.Collections.Generic.List<int> list = a.spectators;
        if ((list != null))
        {
            System.Collections.Generic.List<int>.Enumerator enumerator = list.GetEnumerator();
            while (enumerator.MoveNext())
            {
                int current = enumerator.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(current, b);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Field 1 fills spectators and any other field goes to extension data.
    /// </summary>
    private static protocol.v2.GetSpectatorAnswer Read(protocol.v2.GetSpectatorAnswer a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if ((num != 1))
            {
                if ((a == null))
                {
                    protocol.v2.GetSpectatorAnswer created = new protocol.v2.GetSpectatorAnswer();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                b.AppendExtensionData(a);
            }
            else
            {
                if ((a == null))
                {
                    protocol.v2.GetSpectatorAnswer created = new protocol.v2.GetSpectatorAnswer();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                System.Collections.Generic.List<int> list = a.spectators;
                if (list == null)
                {
                    list = new System.Collections.Generic.List<int>();
                }
                // As in the other int lists, a String wire type marks a packed block read with
                // HasSubValue, and any other wire type is a run of single varints.
                if ((b.WireType != ProtoBuf.WireType.String))
                {
                    int fieldNumber = b.FieldNumber;
                    do
                    {
                        list.Add(b.ReadInt32());
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                }
                else
                {
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                    while ((ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, b)))
                    {
                        list.Add(b.ReadInt32());
                    }
                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                }
            }
        }
        if ((a == null))
        {
            protocol.v2.GetSpectatorAnswer created = new protocol.v2.GetSpectatorAnswer();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }
    /// <summary>
    /// The request has no known fields and writes only extension data carried over from a previous
    /// read.
    /// </summary>
    private static void Write(protocol.v2.GetSpectatorRequest a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(protocol.v2.GetSpectatorRequest))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.GetSpectatorRequest), a.GetType());
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Keeps all incoming fields as extension data and always returns an instance, even for zero
    /// bytes.
    /// </summary>
    private static protocol.v2.GetSpectatorRequest Read(protocol.v2.GetSpectatorRequest a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if ((a == null))
            {
                protocol.v2.GetSpectatorRequest created = new protocol.v2.GetSpectatorRequest();
                ProtoBuf.ProtoReader.NoteObject(created, b);
                a = created;
            }
            b.AppendExtensionData(a);
        }
        if ((a == null))
        {
            protocol.v2.GetSpectatorRequest created = new protocol.v2.GetSpectatorRequest();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }
    /// <summary>
    /// Writes type under field 1, agree under field 2 and id under field 3, with id only when it is
    /// non-null. The enum goes through an explicit switch to the wire numbers 0 to 5, so the bytes
    /// do not depend on the enum's underlying values. A value outside the six listed members goes
    /// to ThrowEnumException.
    /// </summary>
    private static void Write(protocol.v2.HandleApplyFriendAnswer a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(protocol.v2.HandleApplyFriendAnswer))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.HandleApplyFriendAnswer), a.GetType());
        }
        protocol.v2.HandleApplyFriendType type = a.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        // The mapping here must stay in step with the reader's switch and with the standalone enum
        // writer below. For example, H_F_BY_SELF_FULL must be 2 in all three places.
        switch (type)
        {
        case protocol.v2.HandleApplyFriendType.H_S_FOR_HANDLE:
            ProtoBuf.ProtoWriter.WriteInt32(0, b);
            break;
        case protocol.v2.HandleApplyFriendType.H_F_BY_NO_ONE:
            ProtoBuf.ProtoWriter.WriteInt32(1, b);
            break;
        case protocol.v2.HandleApplyFriendType.H_F_BY_SELF_FULL:
            ProtoBuf.ProtoWriter.WriteInt32(2, b);
            break;
        case protocol.v2.HandleApplyFriendType.H_F_BY_OTHER_FULL:
            ProtoBuf.ProtoWriter.WriteInt32(3, b);
            break;
        case protocol.v2.HandleApplyFriendType.H_F_BY_UNKNOWN:
            ProtoBuf.ProtoWriter.WriteInt32(4, b);
            break;
        case protocol.v2.HandleApplyFriendType.H_F_BY_OVERDUE:
            ProtoBuf.ProtoWriter.WriteInt32(5, b);
            break;
        default:
            ProtoBuf.ProtoWriter.ThrowEnumException(b, type);
            break;
        }
        // agree is always written, so false still gives 0x10 0x00 on the wire.
        bool agree = a.agree;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteBoolean(agree, b);
        // A null id is left out completely. An empty string is still written, as tag (3 << 3) | 2
        // = 0x1A followed by length 0x00.
        string id = a.id;
        if ((id != null))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(id, b);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    private static protocol.v2.HandleApplyFriendAnswer Read(protocol.v2.HandleApplyFriendAnswer a, ProtoBuf.ProtoReader b)
    {
        // The local defaults to H_S_FOR_HANDLE, but it is copied to a.type only inside case 1.
        // When field 1 is missing, a.type keeps whatever the instance already held.
        protocol.v2.HandleApplyFriendType type = protocol.v2.HandleApplyFriendType.H_S_FOR_HANDLE;
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
            {
                if ((a == null))
                {
                    protocol.v2.HandleApplyFriendAnswer created = new protocol.v2.HandleApplyFriendAnswer();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                // Turns the wire number back into the enum. For example, 3 becomes
                // H_F_BY_OTHER_FULL and 5 becomes H_F_BY_OVERDUE. A number such as 6 reaches
                // ThrowEnumException, which in protobuf-net throws, so a.type is not updated from
                // it.
                int num2 = b.ReadInt32();
                switch (num2)
                {
                case 0:
                    type = protocol.v2.HandleApplyFriendType.H_S_FOR_HANDLE;
                    break;
                case 1:
                    type = protocol.v2.HandleApplyFriendType.H_F_BY_NO_ONE;
                    break;
                case 2:
                    type = protocol.v2.HandleApplyFriendType.H_F_BY_SELF_FULL;
                    break;
                case 3:
                    type = protocol.v2.HandleApplyFriendType.H_F_BY_OTHER_FULL;
                    break;
                case 4:
                    type = protocol.v2.HandleApplyFriendType.H_F_BY_UNKNOWN;
                    break;
                case 5:
                    type = protocol.v2.HandleApplyFriendType.H_F_BY_OVERDUE;
                    break;
                default:
                    b.ThrowEnumException(typeof(protocol.v2.HandleApplyFriendType), num2);
                    break;
                }
                a.type = type;
                continue;
            }
            case 2:
            {
                if ((a == null))
                {
                    protocol.v2.HandleApplyFriendAnswer created = new protocol.v2.HandleApplyFriendAnswer();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                bool flag = b.ReadBoolean();
                a.agree = flag;
                continue;
            }
            case 3:
            {
                if ((a == null))
                {
                    protocol.v2.HandleApplyFriendAnswer created = new protocol.v2.HandleApplyFriendAnswer();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                // ReadString returns an empty string, not null, for a zero-length value. That
                // means an empty id is assigned, and the null check only guards the property
                // against a null result.
                string text = b.ReadString();
                if ((text != null))
                {
                    a.id = text;
                }
                continue;
            }
            }
            if ((a == null))
            {
                protocol.v2.HandleApplyFriendAnswer created = new protocol.v2.HandleApplyFriendAnswer();
                ProtoBuf.ProtoReader.NoteObject(created, b);
                a = created;
            }
            b.AppendExtensionData(a);
        }
        if ((a == null))
        {
            protocol.v2.HandleApplyFriendAnswer created = new protocol.v2.HandleApplyFriendAnswer();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }
    /// <summary>
    /// id is field 1 here and agree is field 2, unlike the answer, where id is field 3. A null id
    /// is skipped, and agree is always written, even when false.
    /// </summary>
    private static void Write(protocol.v2.HandleApplyFriendRequst a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(protocol.v2.HandleApplyFriendRequst))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.HandleApplyFriendRequst), a.GetType());
        }
        string id = a.id;
        if ((id != null))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
            ProtoBuf.ProtoWriter.WriteString(id, b);
        }
        bool agree = a.agree;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteBoolean(agree, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Nested ifs send field 1 to id, field 2 to agree and all other fields to extension data. Each
    /// branch first makes sure an instance exists.
    /// </summary>
    private static protocol.v2.HandleApplyFriendRequst Read(protocol.v2.HandleApplyFriendRequst a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if ((num != 1))
            {
                if ((num != 2))
                {
                    if ((a == null))
                    {
                        protocol.v2.HandleApplyFriendRequst created = new protocol.v2.HandleApplyFriendRequst();
                        ProtoBuf.ProtoReader.NoteObject(created, b);
                        a = created;
                    }
                    b.AppendExtensionData(a);
                }
                else
                {
                    if ((a == null))
                    {
                        protocol.v2.HandleApplyFriendRequst created = new protocol.v2.HandleApplyFriendRequst();
                        ProtoBuf.ProtoReader.NoteObject(created, b);
                        a = created;
                    }
                    bool flag = b.ReadBoolean();
                    a.agree = flag;
                }
            }
            else
            {
                if ((a == null))
                {
                    protocol.v2.HandleApplyFriendRequst created = new protocol.v2.HandleApplyFriendRequst();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                // As in the answer, a zero-length string still replaces id, because only null is
                // skipped.
                string text = b.ReadString();
                if ((text != null))
                {
                    a.id = text;
                }
            }
        }
        if ((a == null))
        {
            protocol.v2.HandleApplyFriendRequst created = new protocol.v2.HandleApplyFriendRequst();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }
    /// <summary>
    /// Writes a HandleApplyFriendType on its own under field header 1, with the same 0 to 5 mapping
    /// used for the answer's type field. Each case returns right after its WriteInt32, so only one
    /// value is written.
    /// </summary>
    private static void Write(protocol.v2.HandleApplyFriendType a, ProtoBuf.ProtoWriter b)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        switch (a)
        {
        case protocol.v2.HandleApplyFriendType.H_S_FOR_HANDLE:
            ProtoBuf.ProtoWriter.WriteInt32(0, b);
            return;
        case protocol.v2.HandleApplyFriendType.H_F_BY_NO_ONE:
            ProtoBuf.ProtoWriter.WriteInt32(1, b);
            return;
        case protocol.v2.HandleApplyFriendType.H_F_BY_SELF_FULL:
            ProtoBuf.ProtoWriter.WriteInt32(2, b);
            return;
        case protocol.v2.HandleApplyFriendType.H_F_BY_OTHER_FULL:
            ProtoBuf.ProtoWriter.WriteInt32(3, b);
            return;
        case protocol.v2.HandleApplyFriendType.H_F_BY_UNKNOWN:
            ProtoBuf.ProtoWriter.WriteInt32(4, b);
            return;
        case protocol.v2.HandleApplyFriendType.H_F_BY_OVERDUE:
            ProtoBuf.ProtoWriter.WriteInt32(5, b);
            return;
        default:
            ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
            return;
        }
    }
    /// <summary>
    /// Reads one Int32 with no header of its own, so the caller must already have consumed the
    /// field header. The result starts as H_S_FOR_HANDLE and is replaced by the mapped member. For
    /// example, wire 4 gives H_F_BY_UNKNOWN, and numbers outside 0 to 5 go to ThrowEnumException.
    /// </summary>
    private static protocol.v2.HandleApplyFriendType Read(protocol.v2.HandleApplyFriendType a, ProtoBuf.ProtoReader b)
    {
        protocol.v2.HandleApplyFriendType result = protocol.v2.HandleApplyFriendType.H_S_FOR_HANDLE;
        int num = b.ReadInt32();
        switch (num)
        {
        case 0:
            result = protocol.v2.HandleApplyFriendType.H_S_FOR_HANDLE;
            break;
        case 1:
            result = protocol.v2.HandleApplyFriendType.H_F_BY_NO_ONE;
            break;
        case 2:
            result = protocol.v2.HandleApplyFriendType.H_F_BY_SELF_FULL;
            break;
        case 3:
            result = protocol.v2.HandleApplyFriendType.H_F_BY_OTHER_FULL;
            break;
        case 4:
            result = protocol.v2.HandleApplyFriendType.H_F_BY_UNKNOWN;
            break;
        case 5:
            result = protocol.v2.HandleApplyFriendType.H_F_BY_OVERDUE;
            break;
        default:
            b.ThrowEnumException(typeof(protocol.v2.HandleApplyFriendType), num);
            break;
        }
        return result;
    }
    /// <summary>
    /// Writes key under field 1 as an Int32 varint and value under field 2 as a boolean varint,
    /// both always. A default instance therefore encodes as the four bytes 0x08 0x00 0x10 0x00,
    /// plus any extension data.
    /// </summary>
    private static void Write(protocol.v2.intBoolME a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(protocol.v2.intBoolME))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.intBoolME), a.GetType());
        }
        int @key = a.key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(@key, b);
        bool value = a.value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteBoolean(value, b);
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Field 1 sets key, field 2 sets value, and other fields go to extension data. A field missing
    /// from the stream leaves that member as it was, and a repeated field keeps its last value.
    /// </summary>
    private static protocol.v2.intBoolME Read(protocol.v2.intBoolME a, ProtoBuf.ProtoReader b)
    {
        int num;
        while ((num = b.ReadFieldHeader()) > 0)
        {
            if ((num != 1))
            {
                if ((num != 2))
                {
                    if ((a == null))
                    {
                        protocol.v2.intBoolME created = new protocol.v2.intBoolME();
                        ProtoBuf.ProtoReader.NoteObject(created, b);
                        a = created;
                    }
                    b.AppendExtensionData(a);
                }
                else
                {
                    if ((a == null))
                    {
                        protocol.v2.intBoolME created = new protocol.v2.intBoolME();
                        ProtoBuf.ProtoReader.NoteObject(created, b);
                        a = created;
                    }
                    bool flag = b.ReadBoolean();
                    a.value = flag;
                }
            }
            else
            {
                if ((a == null))
                {
                    protocol.v2.intBoolME created = new protocol.v2.intBoolME();
                    ProtoBuf.ProtoReader.NoteObject(created, b);
                    a = created;
                }
                int num2 = b.ReadInt32();
                a.key = num2;
            }
        }
        if ((a == null))
        {
            protocol.v2.intBoolME created = new protocol.v2.intBoolME();
            ProtoBuf.ProtoReader.NoteObject(created, b);
            a = created;
        }
        return a;
    }
    /// <summary>
    /// Both members are always written as Int32 varints, under fields 1 and 2. For example, key 2
    /// and value 150 give 0x08 0x02 0x10 0x96 0x01, since 150 takes two varint bytes. A negative
    /// value takes ten bytes under protobuf's int32 encoding.
    /// </summary>
    private static void Write(protocol.v2.IntIntME a, ProtoBuf.ProtoWriter b)
    {
        if (a.GetType() != typeof(protocol.v2.IntIntME))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.IntIntME), a.GetType());
        }
        int @key = a.key;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(@key, b);
        int value = a.value;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(value, b);
        // Extension data goes after the two known fields, so unknown fields read into this
        // instance earlier are written out again.
        ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
}
