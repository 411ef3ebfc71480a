public sealed partial class ProtocolV2Serializer : global::ProtoBuf.Meta.TypeModel
{
    // Write MarqueeInfoNotify
    static void Write(global::protocol.v2.MarqueeInfoNotify obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Only an object whose runtime type is exactly MarqueeInfoNotify gets past this check; a
        // derived instance is sent to ThrowUnexpectedSubtype. A null obj makes GetType throw
        // NullReferenceException, so callers must pass a non-null instance, and nothing is written
        // before the check runs.
        if (((object)obj).GetType() != typeof(global::protocol.v2.MarqueeInfoNotify)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.MarqueeInfoNotify), ((object)obj).GetType());
        // field MarqueeInfoNotify.marquee field 1 inbuilt type = string
        global::System.String val1 = obj.marquee;
        // A null marquee writes nothing for field 1, so a reader merging into an existing object
        // keeps its current marquee. An empty string is different: it still writes the header and
        // a zero length.
        if(val1 != null)
        {
            // Field 1 uses the length-delimited wire type (WireType.String), so the header byte is
            // (1 << 3) | 2 = 0x0A, followed by the UTF-8 byte count and then the bytes.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(val1, writer);
        }
        
        // field MarqueeInfoNotify.level field 2 type = int
        global::System.Int32 val2 = obj.level;
        // level is written even when it is zero, so a zero level costs two bytes: header 0x10 and
        // varint 0x00. By protobuf varint rules a negative Int32 is sign-extended and takes ten
        // bytes.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        // Unknown fields that the reader's default branch stored on obj are appended after the
        // known fields. A message that is read and then written again therefore keeps fields this
        // schema does not define.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    // Read MarqueeInfoNotify
    static global::protocol.v2.MarqueeInfoNotify Read(global::protocol.v2.MarqueeInfoNotify obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Each positive value is a field number dispatched below. Fields may arrive in any
        // order or more than once, and for scalars the last value read wins.
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
        case 1: // marquee
        {
            // A null obj means the caller wants a new instance. It is created on the first field
            // and registered with NoteObject, and each later field in the same loop fills that
            // same object.
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MarqueeInfoNotify(), reader);
            }
            // A null result from ReadString leaves the existing marquee untouched instead of
            // clearing it. Merging into a pre-filled object therefore keeps its value.
            var tmp3 = reader.ReadString();
            if (tmp3 != null)
            {
                obj.marquee = (global::System.String)tmp3;
            }
            break;
        }
            
        case 2: // level
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MarqueeInfoNotify(), reader);
            }
            global::System.Int32 tmp6 = reader.ReadInt32();
            obj.level = (global::System.Int32)tmp6;
            break;
        }
            
        // Field numbers other than 1 and 2 are kept as extension data on obj rather than dropped,
        // which lets Write re-emit them.
        default:
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MarqueeInfoNotify(), reader);
            }
            reader.AppendExtensionData(obj);
            break;
        }
            
        }
        // This is reached when the message had no fields, for example a zero-length payload. The
        // caller then gets a new MarqueeInfoNotify with default values instead of null.
        if(obj == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MarqueeInfoNotify(), reader);
        }
        return obj;
    }
    
    // Write MatchingRoomNotify
    static void Write(global::protocol.v2.MatchingRoomNotify obj, global::ProtoBuf.ProtoWriter writer)
    {
        // Same exact-type precondition as the other writers: a derived type throws, and a null obj
        // throws from GetType.
        if (((object)obj).GetType() != typeof(global::protocol.v2.MatchingRoomNotify)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.MatchingRoomNotify), ((object)obj).GetType());
        // field MatchingRoomNotify.state field 1 type = int
        global::System.Int32 val1 = obj.state;
        // state is always written, zero included, while online and punishTime below are skipped
        // when zero. A reader of this writer's output therefore always meets field 1.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        
        // field MatchingRoomNotify.online field 2 type = int
            global::System.Int32 val2 = obj.online;
            // Example: online = 0 emits no bytes, so the reader never enters case 2 and online
            // keeps the value set by the constructor. On the wire, zero and absent look the same.
            if (val2 != default(global::System.Int32)) // proto3 with no dynamic mode skips default values
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        
                global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
            }
            
        // field MatchingRoomNotify.punishTime field 3 type = int64
            global::System.Int64 val3 = obj.punishTime;
            // punishTime is an Int64 varint and is skipped at zero like online. A value of 300
            // encodes as header 0x18 followed by 0xAC 0x02: the low seven bits 0x2C carry the
            // continuation bit, and 300 >> 7 = 2 follows.
            if (val3 != default(global::System.Int64)) // proto3 with no dynamic mode skips default values
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        
                global::ProtoBuf.ProtoWriter.WriteInt64(val3, writer);
            }
            
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    // Read MatchingRoomNotify
    static global::protocol.v2.MatchingRoomNotify Read(global::protocol.v2.MatchingRoomNotify obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        // Each case creates obj on demand, so a message carrying only field 3 still yields an
        // object, with state and online left at their defaults.
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
        case 1: // state
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MatchingRoomNotify(), reader);
            }
            global::System.Int32 tmp7 = reader.ReadInt32();
            obj.state = (global::System.Int32)tmp7;
            break;
        }
            
        case 2: // online
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MatchingRoomNotify(), reader);
            }
            global::System.Int32 tmp11 = reader.ReadInt32();
            obj.online = (global::System.Int32)tmp11;
            break;
        }
            
        case 3: // punishTime
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MatchingRoomNotify(), reader);
            }
            // ReadInt64 pairs with the WriteInt64 used for field 3 in Write, so both sides agree
            // on the width of punishTime.
            global::System.Int64 tmp15 = reader.ReadInt64();
            obj.punishTime = (global::System.Int64)tmp15;
            break;
        }
            
        default:
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MatchingRoomNotify(), reader);
            }
            // Unknown field numbers are stored on obj so that a later Write of the same object can
            // append them again.
            reader.AppendExtensionData(obj);
            break;
        }
            
        }
        // With an empty payload no case ran, so an object is created here and the method never
        // returns null.
        if(obj == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MatchingRoomNotify(), reader);
        }
        return obj;
    }
    
    // Write MatchingRoomRequest
    static void Write(global::protocol.v2.MatchingRoomRequest obj, global::ProtoBuf.ProtoWriter writer)
    {
        // The message has no fields of its own, so its encoding holds only extension data. An
        // instance without any writes zero bytes.
        if (((object)obj).GetType() != typeof(global::protocol.v2.MatchingRoomRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.MatchingRoomRequest), ((object)obj).GetType());
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    // Read MatchingRoomRequest
    static global::protocol.v2.MatchingRoomRequest Read(global::protocol.v2.MatchingRoomRequest obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        // With no known fields, every field number falls to the default branch and is stored as
        // extension data.
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
        default:
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MatchingRoomRequest(), reader);
            }
            reader.AppendExtensionData(obj);
            break;
        }
            
        }
        // An empty payload is the ordinary case for this message and produces a new
        // MatchingRoomRequest.
        if(obj == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MatchingRoomRequest(), reader);
        }
        return obj;
    }
    
    // Write MatchingStateChangeNotify
    static void Write(global::protocol.v2.MatchingStateChangeNotify obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::protocol.v2.MatchingStateChangeNotify)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.MatchingStateChangeNotify), ((object)obj).GetType());
        // field MatchingStateChangeNotify.matchState field 1 type = int
        global::System.Int32 val1 = obj.matchState;
        // matchState and uid are both written unconditionally, so an all-zero instance still
        // encodes as four bytes: 0x08 0x00 0x10 0x00.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        
        // field MatchingStateChangeNotify.uid field 2 type = int
        global::System.Int32 val2 = obj.uid;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    // Read MatchingStateChangeNotify
    static global::protocol.v2.MatchingStateChangeNotify Read(global::protocol.v2.MatchingStateChangeNotify obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
        case 1: // matchState
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MatchingStateChangeNotify(), reader);
            }
            // The varint is read as an Int32, matching the WriteInt32 used for field 1 in Write.
            global::System.Int32 tmp7 = reader.ReadInt32();
            obj.matchState = (global::System.Int32)tmp7;
            break;
        }
            
        case 2: // uid
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MatchingStateChangeNotify(), reader);
            }
            // uid is read the same way as matchState: a varint Int32 that overwrites any earlier
            // value of field 2 in the same message.
            global::System.Int32 tmp11 = reader.ReadInt32();
            obj.uid = (global::System.Int32)tmp11;
            break;
        }
            
        default:
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MatchingStateChangeNotify(), reader);
            }
            // Fields that this message does not define are kept on obj for re-emission rather than
            // discarded.
            reader.AppendExtensionData(obj);
            break;
        }
            
        }
        if(obj == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MatchingStateChangeNotify(), reader);
        }
        return obj;
    }
    
    // Write MatchingStateChangeRequest
    static void Write(global::protocol.v2.MatchingStateChangeRequest obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::protocol.v2.MatchingStateChangeRequest)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.MatchingStateChangeRequest), ((object)obj).GetType());
        // field MatchingStateChangeRequest.matchState field 1 type = int
        global::System.Int32 val1 = obj.matchState;
        // The single field is always written, so a request with matchState 0 encodes as 0x08 0x00
        // rather than as an empty payload.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    // Read MatchingStateChangeRequest
    static global::protocol.v2.MatchingStateChangeRequest Read(global::protocol.v2.MatchingStateChangeRequest obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
        case 1: // matchState
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MatchingStateChangeRequest(), reader);
            }
            global::System.Int32 tmp5 = reader.ReadInt32();
            // Only field 1 is known here, and a repeated field 1 overwrites the earlier value.
            obj.matchState = (global::System.Int32)tmp5;
            break;
        }
            
        default:
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MatchingStateChangeRequest(), reader);
            }
            // Any other field number is retained as extension data.
            reader.AppendExtensionData(obj);
            break;
        }
            
        }
        if(obj == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MatchingStateChangeRequest(), reader);
        }
        return obj;
    }
    
    // Write MatchingSuccessNotify
    static void Write(global::protocol.v2.MatchingSuccessNotify obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::protocol.v2.MatchingSuccessNotify)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.MatchingSuccessNotify), ((object)obj).GetType());
        // field MatchingSuccessNotify.player field 1 inbuilt type = message
        global::System.Collections.Generic.List<global::protocol.v2.RemotePlayerInfo> val1 = obj.player;
        // A null player list writes nothing. An empty list also writes nothing because the loop
        // never runs, so a reader cannot tell null from empty.
        if(val1 != null)
        {
            global::System.Collections.Generic.List<global::protocol.v2.RemotePlayerInfo> vals = val1;
            foreach(var val in (global::System.Collections.Generic.List<global::protocol.v2.RemotePlayerInfo>)vals)
            {
                // Each element gets its own field-1 header and a length-delimited body. Three
                // players produce three separate field-1 entries, not one combined block.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
                // StartSubItem opens the length-prefixed body and EndSubItem closes it after the
                // nested Write. Each token must go back to EndSubItem for the same element before
                // the next element starts.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(val, writer);
                // Overload resolution selects the Write that takes RemotePlayerInfo, which writes
                // the element's own fields inside the open sub-item.
                ProtocolV2Serializer.Write(val, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
        }
        
        // field MatchingSuccessNotify.mhTime field 2 type = int64
        global::System.Int64 val2 = obj.mhTime;
        // mhTime is always written as an Int64 varint, zero included.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(val2, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    // Read MatchingSuccessNotify
    static global::protocol.v2.MatchingSuccessNotify Read(global::protocol.v2.MatchingSuccessNotify obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
        case 1: // player
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MatchingSuccessNotify(), reader);
            }
            // When obj already holds a player list, new entries are added to it. Merging into such
            // an object appends players instead of replacing the list.
            var tmp4 = obj.player;
            if (tmp4 == null)
            {
                tmp4 = new global::System.Collections.Generic.List<global::protocol.v2.RemotePlayerInfo>();
            }
            // num4 holds the current field number, 1, so the loop below keeps consuming entries
            // while the next header repeats field 1. A different field ends the loop and is
            // handled by the outer while. Example: headers 1, 1, 2 add two players and then read
            // mhTime.
            int num4 = reader.FieldNumber;
            do
            {
                var tmp6 = tmp4;
                {
            // Each element is bounded by its own length prefix. StartSubItem limits the reader to
            // that span, so the nested Read's ReadFieldHeader returns 0 at the element's end.
            global::ProtoBuf.SubItemToken token13 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            // Passing null makes the nested Read build a new RemotePlayerInfo for every entry
            // rather than merging into an earlier one.
            var tmp7 = ProtocolV2Serializer.Read((global::protocol.v2.RemotePlayerInfo)null, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token13, reader);
            tmp6.Add((global::protocol.v2.RemotePlayerInfo)tmp7);
            
                }
            } while (reader.TryReadFieldHeader(num4));
            break;
        }
            
        case 2: // mhTime
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MatchingSuccessNotify(), reader);
            }
            // A repeated field 2 overwrites mhTime with the last value read.
            global::System.Int64 tmp21 = reader.ReadInt64();
            obj.mhTime = (global::System.Int64)tmp21;
            break;
        }
            
        default:
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MatchingSuccessNotify(), reader);
            }
            // Unknown field numbers are kept on obj, so player and mhTime are not the only data
            // that survive a read followed by a write.
            reader.AppendExtensionData(obj);
            break;
        }
            
        }
        if(obj == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.MatchingSuccessNotify(), reader);
        }
        return obj;
    }
    
    // Write MoldType
    static void Write(global::protocol.v2.MoldType val, global::ProtoBuf.ProtoWriter writer)
    {
        // The enum writer hard-codes field number 1 in its header, so it fits only where the enum
        // sits in field 1 of its message.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // Each member maps to a fixed wire number from 0 through 9, in the order listed; for
        // example, RANK writes 4 and LIST_1_ACTIVITY writes 5. Peers see only these numbers, so
        // changing a case's number changes the protocol.
        switch (val)
        {
        case global::protocol.v2.MoldType.LIST_6_N:
            global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
            break;
        case global::protocol.v2.MoldType.LIST_9_Q:
            global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            break;
        case global::protocol.v2.MoldType.LIST_12_C:
            global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            break;
        case global::protocol.v2.MoldType.LIST_12_H:
            global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
            break;
        case global::protocol.v2.MoldType.RANK:
            global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
            break;
        case global::protocol.v2.MoldType.LIST_1_ACTIVITY:
            global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
            break;
        case global::protocol.v2.MoldType.LIST_2_ACTIVITY:
            global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
            break;
        case global::protocol.v2.MoldType.LIST_3_ACTIVITY:
            global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
            break;
        case global::protocol.v2.MoldType.LIST_4_ACTIVITY:
            global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
            break;
        case global::protocol.v2.MoldType.LIST_5_ACTIVITY:
            global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
            break;
        default:
            // Any MoldType value not listed above, such as an integer cast to the enum, is passed
            // to ThrowEnumException together with the writer.
            global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val);
            break;
        }
    }
    
    // Read MoldType
    static global::protocol.v2.MoldType Read(global::protocol.v2.MoldType value, global::ProtoBuf.ProtoReader source)
    {
        // The value parameter is ignored; the result depends only on the integer read from the
        // stream.
        int val = source.ReadInt32();
        // This is the inverse of the writer's table: wire 4 returns RANK and wire 9 returns
        // LIST_5_ACTIVITY. A number outside 0 to 9, such as 10, goes to the default branch.
        switch (val)
        {
        case 0:
             return global::protocol.v2.MoldType.LIST_6_N;
        case 1:
             return global::protocol.v2.MoldType.LIST_9_Q;
        case 2:
             return global::protocol.v2.MoldType.LIST_12_C;
        case 3:
             return global::protocol.v2.MoldType.LIST_12_H;
        case 4:
             return global::protocol.v2.MoldType.RANK;
        case 5:
             return global::protocol.v2.MoldType.LIST_1_ACTIVITY;
        case 6:
             return global::protocol.v2.MoldType.LIST_2_ACTIVITY;
        case 7:
             return global::protocol.v2.MoldType.LIST_3_ACTIVITY;
        case 8:
             return global::protocol.v2.MoldType.LIST_4_ACTIVITY;
        case 9:
             return global::protocol.v2.MoldType.LIST_5_ACTIVITY;
        default:
             source.ThrowEnumException(typeof(global::protocol.v2.MoldType), (int)val);
             // C# requires every path of a non-void method to return a value, so a return follows
             // the ThrowEnumException call.
             return default(global::protocol.v2.MoldType);
        }
    }
    
    // Write MsgType
    static void Write(global::protocol.v2.MsgType val, global::ProtoBuf.ProtoWriter writer)
    {
        // As with MoldType, the header hard-codes field number 1, whatever field the enum occupies
        // in the caller's message.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // Only NOT_READ_MAIL has a wire mapping, to 1. Every other MsgType value is passed to
        // ThrowEnumException.
        switch (val)
        {
        case global::protocol.v2.MsgType.NOT_READ_MAIL:
            global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            break;
        default:
            global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val);
            break;
        }
    }
    
    // Read MsgType
    static global::protocol.v2.MsgType Read(global::protocol.v2.MsgType value, global::ProtoBuf.ProtoReader source)
    {
        // The value parameter is ignored, and only wire value 1 maps to a member; any other number
        // goes to ThrowEnumException.
        int val = source.ReadInt32();
        switch (val)
        {
        case 1:
             return global::protocol.v2.MsgType.NOT_READ_MAIL;
        default:
             source.ThrowEnumException(typeof(global::protocol.v2.MsgType), (int)val);
             return default(global::protocol.v2.MsgType);
        }
    }
    
    // Write NewApplyFreindInfoNotify
    static void Write(global::protocol.v2.NewApplyFreindInfoNotify obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::protocol.v2.NewApplyFreindInfoNotify)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.NewApplyFreindInfoNotify), ((object)obj).GetType());
        // field NewApplyFreindInfoNotify.apply field 1 type = message
        global::protocol.v2.ApplyFriendInfo val1 = obj.apply;
        // A null apply omits field 1 entirely. Otherwise the nested message is written as a
        // length-delimited body under header 0x0A.
        if(val1 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(val1, writer);
            // Overload resolution selects the Write that takes ApplyFriendInfo, and the sub-item
            // token brackets its output.
            ProtocolV2Serializer.Write(val1, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
        }
        
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    // Read NewApplyFreindInfoNotify
    static global::protocol.v2.NewApplyFreindInfoNotify Read(global::protocol.v2.NewApplyFreindInfoNotify obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
        case 1: // apply
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.NewApplyFreindInfoNotify(), reader);
            }
            // The existing apply is passed into the nested Read, so a second field 1 in the same
            // message, or a pre-filled obj, is merged into the current instance rather than
            // replaced.
            var tmp5 = obj.apply;
            global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            var tmp6 = ProtocolV2Serializer.Read(tmp5, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token4, reader);
            var tmp7 = (global::protocol.v2.ApplyFriendInfo)tmp6;
            // The assignment happens only for a non-null result, so the current apply stays in
            // place when the nested read yields null.
            if (tmp7 != null)
            {
                obj.apply = (global::protocol.v2.ApplyFriendInfo)tmp7;
            }
            break;
        }
            
        default:
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.NewApplyFreindInfoNotify(), reader);
            }
            // Unknown field numbers are stored as extension data for later re-emission.
            reader.AppendExtensionData(obj);
            break;
        }
            
        }
        if(obj == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.NewApplyFreindInfoNotify(), reader);
        }
        return obj;
    }
    
    // Write NewFreindInfoNotify
    static void Write(global::protocol.v2.NewFreindInfoNotify obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::protocol.v2.NewFreindInfoNotify)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.NewFreindInfoNotify), ((object)obj).GetType());
        // field NewFreindInfoNotify.friend field 1 type = message
        global::protocol.v2.FriendInfo val1 = obj.friend;
        // A null friend writes no field; otherwise the nested message is length-prefixed between
        // StartSubItem and EndSubItem.
        if(val1 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(val1, writer);
            ProtocolV2Serializer.Write(val1, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token1, writer);
        }
        
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    // Read NewFreindInfoNotify
    static global::protocol.v2.NewFreindInfoNotify Read(global::protocol.v2.NewFreindInfoNotify obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
        case 1: // friend
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.NewFreindInfoNotify(), reader);
            }
            // As with apply, the current friend is handed to the nested Read so that repeated or
            // pre-filled data merges into one FriendInfo.
            var tmp5 = obj.friend;
            global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            var tmp6 = ProtocolV2Serializer.Read(tmp5, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token4, reader);
            var tmp7 = (global::protocol.v2.FriendInfo)tmp6;
            // Only a non-null result replaces friend.
            if (tmp7 != null)
            {
                obj.friend = (global::protocol.v2.FriendInfo)tmp7;
            }
            break;
        }
            
        default:
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.NewFreindInfoNotify(), reader);
            }
            // Other field numbers are kept on obj as extension data.
            reader.AppendExtensionData(obj);
            break;
        }
            
        }
        if(obj == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.NewFreindInfoNotify(), reader);
        }
        return obj;
    }
    
    // Write NewMsgTypeCountNotify
    static void Write(global::protocol.v2.NewMsgTypeCountNotify obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::protocol.v2.NewMsgTypeCountNotify)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.NewMsgTypeCountNotify), ((object)obj).GetType());
        // field NewMsgTypeCountNotify.type field 1 type = MsgType
        global::protocol.v2.MsgType val1 = obj.type;
        // The enum writer emits its own header, for field 1, which matches type's field number
        // here. type is always written because an enum cannot be null, and a value without a wire
        // mapping throws at this point.
        ProtocolV2Serializer.Write(val1, writer);
        // field NewMsgTypeCountNotify.count field 2 type = int
        global::System.Int32 val2 = obj.count;
        // count is always written, zero included, as field 2 with the varint wire type.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    // Read NewMsgTypeCountNotify
    static global::protocol.v2.NewMsgTypeCountNotify Read(global::protocol.v2.NewMsgTypeCountNotify obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
            case 1: // type
            {
                if(obj == null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.NewMsgTypeCountNotify(), reader);
                }
                // The enum Read ignores its value argument, so this default seed only fills the
                // parameter; the result comes from the stream.
                global::protocol.v2.MsgType tmp9 = default(global::protocol.v2.MsgType);
                tmp9 = ProtocolV2Serializer.Read(tmp9, reader);
                obj.type = (global::protocol.v2.MsgType)tmp9;
                break;
            }
                
            case 2: // count
            {
                if(obj == null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.NewMsgTypeCountNotify(), reader);
                }
                // A repeated field 2 overwrites count with the last value read.
                global::System.Int32 tmp14 = reader.ReadInt32();
                obj.count = (global::System.Int32)tmp14;
                break;
            }
                
            default:
            {
                if(obj == null)
                {
                    global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.NewMsgTypeCountNotify(), reader);
                }
                // Unknown field numbers are kept as extension data.
                reader.AppendExtensionData(obj);
                break;
            }
                
            }
        }
        if(obj == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.NewMsgTypeCountNotify(), reader);
        }
        return obj;
    }
    
    // Write OnlineSyncNotify
    static void Write(global::protocol.v2.OnlineSyncNotify obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::protocol.v2.OnlineSyncNotify)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.OnlineSyncNotify), ((object)obj).GetType());
        // field OnlineSyncNotify.uid field 1 type = int
        global::System.Int32 val1 = obj.uid;
        // uid is written unconditionally as a varint Int32.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
        // field OnlineSyncNotify.online field 2 type = bool
        global::System.Boolean val2 = obj.online;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        // The bool goes out as a varint 0 or 1 and is written even when false, so field 2 is
        // always present in this writer's output.
        global::ProtoBuf.ProtoWriter.WriteBoolean(val2, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    // Read OnlineSyncNotify
    static global::protocol.v2.OnlineSyncNotify Read(global::protocol.v2.OnlineSyncNotify obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
        case 1: // uid
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.OnlineSyncNotify(), reader);
            }
            global::System.Int32 tmp7 = reader.ReadInt32();
            obj.uid = (global::System.Int32)tmp7;
            break;
        }
            
        case 2: // online
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.OnlineSyncNotify(), reader);
            }
            // ReadBoolean decodes the varint that WriteBoolean produced for field 2.
            global::System.Boolean tmp11 = reader.ReadBoolean();
            obj.online = (global::System.Boolean)tmp11;
            break;
        }
            
        default:
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.OnlineSyncNotify(), reader);
            }
            // Fields outside 1 and 2 are kept as extension data.
            reader.AppendExtensionData(obj);
            break;
        }
            
        }
        if(obj == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.OnlineSyncNotify(), reader);
        }
        return obj;
    }
    
    // Write OriginalItemInfo
    static void Write(global::protocol.v2.OriginalItemInfo obj, global::ProtoBuf.ProtoWriter writer)
    {
        if (((object)obj).GetType() != typeof(global::protocol.v2.OriginalItemInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.OriginalItemInfo), ((object)obj).GetType());
        // field OriginalItemInfo.code field 1 inbuilt type = string
        global::System.String val1 = obj.code;
        // A null code omits field 1; an empty string still writes the header and a zero length.
        if(val1 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            global::ProtoBuf.ProtoWriter.WriteString(val1, writer);
        }
        
        // field OriginalItemInfo.count field 2 type = int
        global::System.Int32 val2 = obj.count;
        // count and day are always written, so an instance with zero count and day still carries
        // fields 2 and 3: 0x10 0x00 0x18 0x00.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
        // field OriginalItemInfo.day field 3 type = int
        global::System.Int32 val3 = obj.day;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(val3, writer);
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    
    // Read OriginalItemInfo
    static global::protocol.v2.OriginalItemInfo Read(global::protocol.v2.OriginalItemInfo obj, global::ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
        case 1: // code
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.OriginalItemInfo(), reader);
            }
            var tmp10 = reader.ReadString();
            // A null from ReadString keeps the existing code, so merging never clears it.
            if (tmp10 != null)
            {
                obj.code = (global::System.String)tmp10;
            }
            break;
        }
            
        case 2: // count
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.OriginalItemInfo(), reader);
            }
            global::System.Int32 tmp13 = reader.ReadInt32();
            // count and day below are plain varint Int32 values, and a repeated field overwrites
            // the earlier one.
            obj.count = (global::System.Int32)tmp13;
            break;
        }
            
        case 3: // day
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.OriginalItemInfo(), reader);
            }
            global::System.Int32 tmp19 = reader.ReadInt32();
            obj.day = (global::System.Int32)tmp19;
            break;
        }
            
        default:
        {
            if(obj == null)
            {
                global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.OriginalItemInfo(), reader);
            }
            // Field numbers above 3, or any others not listed, are retained for re-emission by
            // Write.
            reader.AppendExtensionData(obj);
            break;
        }
            
        }
        // An empty payload still yields a new OriginalItemInfo with default values, so the method
        // never returns null.
        if(obj == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(obj = new global::protocol.v2.OriginalItemInfo(), reader);
        }
        return obj;
    }
}
