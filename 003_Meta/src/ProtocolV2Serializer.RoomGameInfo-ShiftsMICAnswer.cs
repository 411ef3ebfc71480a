/*
 * Encodes and decodes several protocol.v2 messages in protocol buffer wire format, as static
 * Write/Read overload pairs on one partial TypeModel class. Each Write checks the exact runtime
 * type, emits its known fields in ascending field-number order, and then appends any unknown
 * fields it kept. Each Read builds or reuses an object and loops over field headers until the
 * message ends, keeping unknown fields as extension data so a later Write reproduces them. Nested
 * messages are framed with StartSubItem/EndSubItem and sent to the overload that matches their
 * static type, so RoomInfo calls into RoomGameInfo, which calls the IntIntME, UserGameData,
 * ProcessData and intBoolME overloads. The field numbers in each Write must match the cases in its
 * paired Read.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class ProtocolV2Serializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills a ReportPointInfo from the current message, reusing obj when one is passed in. Scalar
    /// fields 1, 2, 4 and 6 overwrite any earlier value, so the last occurrence of a field in the
    /// stream wins.
    /// </summary>
    private static protocol.v2.ReportPointInfo Read(protocol.v2.ReportPointInfo obj, ProtoBuf.ProtoReader reader            )
    {
        if (obj == null)
        {
            obj = new protocol.v2.ReportPointInfo();
            // Registers the new instance with the reader before any field is read, so
            // protobuf-net's reference tracking can resolve it if the stream refers back to this
            // object.
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }

        int field;
        // ReadFieldHeader returns 0 once the current message or sub-item is used up, which ends
        // the loop. Every case ends in continue, so control never falls out of the switch.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int number;
            switch (field)
            {
                case 1:
                {
                    number = reader.ReadInt32();
                    obj.progressType = number;
                    continue;
                }
                case 2:
                {
                    number = reader.ReadInt32();
                    obj.state = number;
                    continue;
                }
                case 3:
                {
                    // Field 3 is a repeated nested message. A null list is replaced by a fresh
                    // local list, which receives the items read below.
                    System.Collections.Generic.List<protocol.v2.IntIntME> execList = obj.exec;
                    if (execList == null)
                    {
                        execList = new System.Collections.Generic.List<protocol.v2.IntIntME>();
                    }
                    // Keeps the field number so the do/while can take consecutive entries of field
                    // 3 in one pass, without going back through the outer switch.
                    number = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<protocol.v2.IntIntME> target = execList;

                        // StartSubItem reads the element's length prefix and limits the reader to
                        // that many bytes, so the inner Read stops at the element's end.
                        // EndSubItem must get the same token to restore the outer limit.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The null cast selects the IntIntME overload and makes it create a new
                        // element instead of merging into an existing one.
                        protocol.v2.IntIntME item = Read((protocol.v2.IntIntME) null, reader);

                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(number));
                    continue;
                }
                case 4:
                {
                    number = reader.ReadInt32();
                    obj.execType = number;
                    continue;
                }
                case 5:
                {
                    System.Collections.Generic.List<int> dieList = obj.die;
                    if (dieList == null)
                    {
                        dieList = new System.Collections.Generic.List<int>();
                    }
                    // Field 5 can arrive unpacked, with one varint per header, or packed, as one
                    // length-delimited block of varints (wire type String). Both forms are
                    // accepted. For example, the values 3 and 7 in packed form arrive as header
                    // 0x2A, length 2, then 0x03 0x07.
                    if (reader.WireType != ProtoBuf.WireType.String)
                    {
                        number = reader.FieldNumber;
                        do
                        {
                            dieList.Add(reader.ReadInt32());
                        }
                        while (reader.TryReadFieldHeader(number));
                    }
                    else
                    {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // HasSubValue reports whether bytes remain inside the packed block, so
                        // varints are read until the block's length is used up.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                        {
                            dieList.Add(reader.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    continue;
                }
                case 6:
                {
                    number = reader.ReadInt32();
                    obj.day = number;
                    continue;
                }
                default:
                {
                    // Unknown field numbers are kept on obj as extension data instead of being
                    // dropped, so fields this code does not know survive a read-then-write round
                    // trip.
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        return obj;
        
    }
    /// <summary>
    /// Writes RoomGameInfo fields 1 to 8 in order. Null lists, null nested messages, a null gid and
    /// zero integers are left out, so a field at its default value takes no bytes on the wire.
    /// </summary>
    private static void Write(protocol.v2.RoomGameInfo obj, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact type is accepted, and a subclass instance throws here. This method writes
        // only RoomGameInfo's own members, so it would not write a subtype's extra members.
        if (obj.GetType() != typeof(protocol.v2.RoomGameInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.RoomGameInfo), obj.GetType());
        }
        System.Collections.Generic.List<protocol.v2.IntIntME> sitState = obj.sitState;
        if (sitState != null)
        {
            // The struct enumerator is disposed in finally, as foreach would do. Changing the list
            // while it is being written makes MoveNext throw.
            System.Collections.Generic.List<protocol.v2.IntIntME>.Enumerator enumerator = sitState.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    protocol.v2.IntIntME item = enumerator.Current;
                    // Each element gets its own header for field 1 with wire type String (byte
                    // 0x0A). A list of three entries therefore produces three separate field-1
                    // records, and the Read loop gathers consecutive ones back into one list.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);

                    // StartSubItem reserves room for the nested message's length, and EndSubItem
                    // fills it in once the element's bytes are known. The pair must enclose
                    // exactly the nested Write.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);

                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        int idiotUid = obj.idiotUid;
        // Zero is the protobuf default for an int field, so it is not written. The header for
        // field 2 with wire type Variant is the single byte 0x10.
        if (idiotUid != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(idiotUid, writer);
        }
        int standUid = obj.standUid;
        if (standUid != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(standUid, writer);
        }
        protocol.v2.UserGameData userData = obj.userData;
        if (userData != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);

            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(userData, writer);
            // Calls the UserGameData overload, which writes into the length-delimited frame opened
            // just above.
            Write(userData, writer);

            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        protocol.v2.ProcessData processData = obj.processData;
        if (processData != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);

            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(processData, writer);
            Write(processData, writer);

            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        System.Collections.Generic.List<protocol.v2.intBoolME> onlineInfo = obj.onlineInfo;
        if (onlineInfo != null)
        {
            System.Collections.Generic.List<protocol.v2.intBoolME>.Enumerator enumerator = onlineInfo.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    protocol.v2.intBoolME item = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);

                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);

                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        string gid = obj.gid;
        // gid is written whenever it is non-null, including an empty string (header 0x3A, then
        // length 0). ServerPlayerInfo.worldSid below differs, because it also skips empty strings.
        if (gid != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(gid, writer);
        }
        System.Collections.Generic.List<protocol.v2.IntIntME> recordIdentity = obj.recordIdentity;
        if (recordIdentity != null)
        {
            System.Collections.Generic.List<protocol.v2.IntIntME>.Enumerator enumerator = recordIdentity.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    protocol.v2.IntIntME item = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, writer);

                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);

                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        // Kept unknown fields are written last, after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads a RoomGameInfo and merges into obj when one is given. Fields 1, 6 and 8 collect
    /// repeated nested elements, fields 4 and 5 merge into the existing nested object, and fields 2
    /// and 3 overwrite. Field 7 keeps the previous gid if ReadString returns null.
    /// </summary>
    private static protocol.v2.RoomGameInfo Read(protocol.v2.RoomGameInfo obj, ProtoBuf.ProtoReader reader            )
    {
        if (obj == null)
        {
            obj = new protocol.v2.RoomGameInfo();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }

        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Shared by cases 1 and 8, because both hold IntIntME lists.
            System.Collections.Generic.List<protocol.v2.IntIntME> list;
            switch (field)
            {
                case 1:
                {
                    list = obj.sitState;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<protocol.v2.IntIntME>();
                    }
                    // The do/while consumes every consecutive field-1 record. A field-1 record
                    // that comes after some other field starts this case again.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<protocol.v2.IntIntME> target = list;

                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        protocol.v2.IntIntME item = Read((protocol.v2.IntIntME) null, reader);

                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 2:
                {
                    int idiotUid = reader.ReadInt32();
                    obj.idiotUid = idiotUid;
                    continue;
                }
                case 3:
                {
                    int standUid = reader.ReadInt32();
                    obj.standUid = standUid;
                    continue;
                }
                case 4:
                {
                    // The existing userData is passed in, so a second occurrence of field 4 merges
                    // into it instead of replacing it. This follows protobuf's rule for singular
                    // message fields.
                    protocol.v2.UserGameData userData = obj.userData;

                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);

                    protocol.v2.UserGameData result = Read(userData, reader);

                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    protocol.v2.UserGameData loaded = result;
                    // The field is assigned only when the result is non-null, so this step never
                    // clears an existing nested object.
                    if (loaded != null)
                    {
                        obj.userData = loaded;
                    }
                    continue;
                }
                case 5:
                {
                    protocol.v2.ProcessData processData = obj.processData;

                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);

                    // As with field 4, any existing processData is handed to the nested Read so
                    // that a repeated occurrence of field 5 merges into it.
                    protocol.v2.ProcessData result = Read(processData, reader);

                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    protocol.v2.ProcessData loaded = result;
                    if (loaded != null)
                    {
                        obj.processData = loaded;
                    }
                    continue;
                }
                case 6:
                {
                    System.Collections.Generic.List<protocol.v2.intBoolME> onlineInfo = obj.onlineInfo;
                    if (onlineInfo == null)
                    {
                        onlineInfo = new System.Collections.Generic.List<protocol.v2.intBoolME>();
                    }
                    // The intBoolME elements of field 6 are read the same way as the IntIntME
                    // lists: each one is a separate length-delimited record under the same field
                    // number.
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<protocol.v2.intBoolME> target = onlineInfo;

                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        protocol.v2.intBoolME item = Read((protocol.v2.intBoolME) null, reader);

                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 7:
                {
                    string gid = reader.ReadString();
                    // A null result leaves any earlier gid in place.
                    if (gid != null)
                    {
                        obj.gid = gid;
                    }
                    continue;
                }
                case 8:
                {
                    list = obj.recordIdentity;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<protocol.v2.IntIntME>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<protocol.v2.IntIntME> target = list;

                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        protocol.v2.IntIntME item = Read((protocol.v2.IntIntME) null, reader);

                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                default:
                {
                    // Unknown fields of RoomGameInfo are kept here, and the Write above writes
                    // them back after field 8.
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        return obj;
        
    }
    /// <summary>
    /// Writes only finishPoint, as field 1 with a 64-bit varint, and skips it when it is zero. For
    /// example, 300 becomes header 0x08 followed by 0xAC 0x02.
    /// </summary>
    private static void Write(protocol.v2.RoomGameReadyNotify obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.v2.RoomGameReadyNotify))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.RoomGameReadyNotify), obj.GetType());
        }
        long finishPoint = obj.finishPoint;
        if (finishPoint != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(finishPoint, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// When the message has no field 1, finishPoint keeps whatever value the new or passed-in
    /// object already holds.
    /// </summary>
    private static protocol.v2.RoomGameReadyNotify Read(protocol.v2.RoomGameReadyNotify obj, ProtoBuf.ProtoReader reader)
    {
        if (obj == null)
        {
            obj = new protocol.v2.RoomGameReadyNotify();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }

        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            long finishPoint;
            switch (field)
            {
                case 1:
                {
                    finishPoint = reader.ReadInt64();
                    obj.finishPoint = finishPoint;
                    continue;
                }
                default:
                {
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        return obj;
        
    }
    /// <summary>
    /// Writes RoomInfo in this order: baseInfo nested as field 1, two IntIntME lists as fields 2
    /// and 3, repeated RemotePlayerInfo as field 4, and RoomGameInfo nested as field 5. Then it
    /// writes finishPoint as Int64 (field 6) and endGameTimes as Int32 (field 7); both are left out
    /// when zero.
    /// </summary>
    private static void Write(protocol.v2.RoomInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.v2.RoomInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.RoomInfo), obj.GetType());
        }
        protocol.v2.BaseRoomInfo baseInfo = obj.baseInfo;
        if (baseInfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);

            ProtoBuf.SubItemToken writerToken = ProtoBuf.ProtoWriter.StartSubItem(baseInfo, writer);
            Write(baseInfo, writer);

            ProtoBuf.ProtoWriter.EndSubItem(writerToken, writer);
        }
        System.Collections.Generic.List<protocol.v2.IntIntME> sitReayMap = obj.sitReayMap;
        if (sitReayMap != null)
        {
            System.Collections.Generic.List<protocol.v2.IntIntME>.Enumerator enumerator = sitReayMap.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    protocol.v2.IntIntME item = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);

                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);

                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        System.Collections.Generic.List<protocol.v2.IntIntME> sitNumMap = obj.sitNumMap;
        if (sitNumMap != null)
        {
            System.Collections.Generic.List<protocol.v2.IntIntME>.Enumerator enumerator = sitNumMap.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    protocol.v2.IntIntME item = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);

                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);

                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        System.Collections.Generic.List<protocol.v2.RemotePlayerInfo> roles = obj.roles;
        if (roles != null)
        {
            System.Collections.Generic.List<protocol.v2.RemotePlayerInfo>.Enumerator enumerator = roles.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    protocol.v2.RemotePlayerInfo item = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);

                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);

                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }
        protocol.v2.RoomGameInfo gameInfo = obj.gameInfo;
        if (gameInfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);

            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(gameInfo, writer);
            // Recurses into the RoomGameInfo writer above, which opens further sub-items for its
            // own lists inside this frame.
            Write(gameInfo, writer);

            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        long finishPoint = obj.finishPoint;
        if (finishPoint != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(finishPoint, writer);
        }
        int endGameTimes = obj.endGameTimes;
        if (endGameTimes != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(endGameTimes, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Mirrors the RoomInfo writer, reading fields in any order. Nested messages in fields 1 and 5
    /// merge into existing objects, and lists in fields 2 to 4 gather repeated elements.
    /// </summary>
    private static protocol.v2.RoomInfo Read(protocol.v2.RoomInfo obj, ProtoBuf.ProtoReader reader            )
    {
        if (obj == null)
        {
            obj = new protocol.v2.RoomInfo();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }

        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            // Shared by cases 2 and 3, because both are IntIntME lists.
            System.Collections.Generic.List<protocol.v2.IntIntME> list;
            switch (field)
            {
                case 1:
                {
                    protocol.v2.BaseRoomInfo baseInfo = obj.baseInfo;

                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);

                    protocol.v2.BaseRoomInfo result = Read(baseInfo, reader);

                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    protocol.v2.BaseRoomInfo loaded = result;
                    if (loaded != null)
                    {
                        obj.baseInfo = loaded;
                    }
                    continue;
                }
                case 2:
                {
                    list = obj.sitReayMap;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<protocol.v2.IntIntME>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<protocol.v2.IntIntME> target = list;

                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        protocol.v2.IntIntME item = Read((protocol.v2.IntIntME) null, reader);

                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 3:
                {
                    list = obj.sitNumMap;
                    if (list == null)
                    {
                        list = new System.Collections.Generic.List<protocol.v2.IntIntME>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<protocol.v2.IntIntME> target = list;

                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        protocol.v2.IntIntME item = Read((protocol.v2.IntIntME) null, reader);

                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 4:
                {
                    System.Collections.Generic.List<protocol.v2.RemotePlayerInfo> roles = obj.roles;
                    if (roles == null)
                    {
                        roles = new System.Collections.Generic.List<protocol.v2.RemotePlayerInfo>();
                    }
                    int fieldNumber = reader.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<protocol.v2.RemotePlayerInfo> target = roles;

                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The null cast selects the RemotePlayerInfo overload and creates a fresh
                        // element for each record.
                        protocol.v2.RemotePlayerInfo item = Read((protocol.v2.RemotePlayerInfo) null, reader);

                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        target.Add(item);
                    }
                    while (reader.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                case 5:
                {
                    protocol.v2.RoomGameInfo gameInfo = obj.gameInfo;

                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);

                    // Merges into any existing gameInfo. If field 5 appears twice, the later copy
                    // overwrites the scalar members of RoomGameInfo.
                    protocol.v2.RoomGameInfo result = Read(gameInfo, reader);

                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    protocol.v2.RoomGameInfo loaded = result;
                    if (loaded != null)
                    {
                        obj.gameInfo = loaded;
                    }
                    continue;
                }
                case 6:
                {
                    // Here the long value is field 6, while RoomGameReadyNotify carries its
                    // finishPoint as field 1. Field numbers are set per message.
                    long finishPoint = reader.ReadInt64();
                    obj.finishPoint = finishPoint;
                    continue;
                }
                case 7:
                {
                    // Read as Int32 to match the Variant Int32 that the writer uses for field 7.
                    int endGameTimes = reader.ReadInt32();
                    obj.endGameTimes = endGameTimes;
                    continue;
                }
                default:
                {
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        return obj;
        
    }
    /// <summary>
    /// Writes selfRank and selfScore as fields 1 and 2, each left out when zero. If both are zero,
    /// no known-field bytes are written at all.
    /// </summary>
    private static void Write(protocol.v2.SelfRankInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.v2.SelfRankInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.SelfRankInfo), obj.GetType());
        }
        int selfRank = obj.selfRank;
        if (selfRank != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(selfRank, writer);
        }
        int selfScore = obj.selfScore;
        if (selfScore != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(selfScore, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// A missing field leaves selfRank or selfScore at the value already held by obj.
    /// </summary>
    private static protocol.v2.SelfRankInfo Read(protocol.v2.SelfRankInfo obj, ProtoBuf.ProtoReader reader) {
        if (obj == null)
        {
            obj = new protocol.v2.SelfRankInfo();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }

        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int number;
            switch (field)
            {
                case 1:
                {
                    number = reader.ReadInt32();
                    obj.selfRank = number;
                    continue;
                }
                case 2:
                {
                    number = reader.ReadInt32();
                    obj.selfScore = number;
                    continue;
                }
                default:
                {
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        return obj;
        
    }
    /// <summary>
    /// Writes ServerPlayerInfo: info nested as field 1 through the RemotePlayerInfo overload,
    /// worldSid as field 2, and roomId as field 3, which is left out when zero.
    /// </summary>
    private static void Write(protocol.v2.ServerPlayerInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.v2.ServerPlayerInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.ServerPlayerInfo), obj.GetType());
        }
        protocol.v2.RemotePlayerInfo info = obj.info;
        if (info != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);

            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(info, writer);
            Write(info, writer);

            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        string worldSid = obj.worldSid;
        // worldSid is skipped when it is null or empty. After a round trip, an empty string
        // therefore looks the same as an absent one.
        if (worldSid != null && worldSid != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(worldSid, writer);
        }
        int roomId = obj.roomId;
        if (roomId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(roomId, writer);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    private static protocol.v2.ServerPlayerInfo Read(protocol.v2.ServerPlayerInfo obj, ProtoBuf.ProtoReader reader            )
    {
        if (obj == null)
        {
            obj = new protocol.v2.ServerPlayerInfo();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }

        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    protocol.v2.RemotePlayerInfo info = obj.info;

                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);

                    // Passes the existing info so that a repeated field 1 merges into it instead
                    // of replacing it.
                    protocol.v2.RemotePlayerInfo result = Read(info, reader);

                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    protocol.v2.RemotePlayerInfo loaded = result;
                    if (loaded != null)
                    {
                        obj.info = loaded;
                    }
                    continue;
                }
                case 2:
                {
                    // A null result leaves any earlier worldSid in place.
                    string worldSid = reader.ReadString();
                    if (worldSid != null)
                    {
                        obj.worldSid = worldSid;
                    }
                    continue;
                }
                case 3:
                {
                    int roomId = reader.ReadInt32();
                    obj.roomId = roomId;
                    continue;
                }
                default:
                {
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        return obj;
        
    }
    /// <summary>
    /// Unlike the other writers here, this one writes state even when it is zero. A default
    /// ShiftsMICAnswer still produces the two bytes 0x08 0x00, and state 5 produces 0x08 0x05.
    /// </summary>
    private static void Write(protocol.v2.ShiftsMICAnswer obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(protocol.v2.ShiftsMICAnswer))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.ShiftsMICAnswer), obj.GetType());
        }
        int state = obj.state;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);

        ProtoBuf.ProtoWriter.WriteInt32(state, writer);

        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }

    /// <summary>
    /// Reads state from field 1. If the field repeats, the last value wins, and unknown fields are
    /// kept as extension data.
    /// </summary>
    private static protocol.v2.ShiftsMICAnswer Read(protocol.v2.ShiftsMICAnswer obj, ProtoBuf.ProtoReader reader            )
    {
        if (obj == null)
        {
            obj = new protocol.v2.ShiftsMICAnswer();
            ProtoBuf.ProtoReader.NoteObject(obj, reader);
        }

        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            int number;
            switch (field)
            {
                case 1:
                {
                    number = reader.ReadInt32();
                    obj.state = number;
                    continue;
                }
                default:
                {
                    reader.AppendExtensionData(obj);
                    continue;
                }
            }
        }
        return obj;
    }
}
