/*
 * Converts a group of player message types in protocol.v2 to and from the protobuf wire format,
 * with one Write and one Read overload per type on the partial ProtocolV2Serializer model. Each
 * Write checks the exact runtime type and emits the fields that are set as tagged values. Nested
 * messages go to the matching Write overload inside a length-prefixed sub-item, and any stored
 * extension data is appended last. Each Read loops over field headers until the reader reports
 * none left, creates the target object on the first field and registers it with the reader, and
 * keeps unknown fields as extension data so a later Write emits them again. None of the Read
 * methods shown here returns null, not even for an empty message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;

public sealed partial class ProtocolV2Serializer : TypeModel {
    /// <summary>
    /// Each field is emitted only when it differs from its default, so a false or zero value adds
    /// no bytes and the reader falls back to the same default. Example: isSuccess true and finishId
    /// 5 encode as 08 01 10 05, where each header byte is the field number shifted left three bits
    /// OR'd with wire type 0 (varint).
    /// </summary>
    private static void Write(protocol.v2.PlayerFinishTaskAnswer obj, ProtoWriter writer) {
        // Compares exact types, not assignability, so an instance of a derived class is rejected
        // instead of being written with only this type's fields.
        if(((object)(obj).GetType() != (object)typeof(protocol.v2.PlayerFinishTaskAnswer))) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerFinishTaskAnswer), obj.GetType());
        bool isSuccess = (obj).isSuccess;
        if((isSuccess != false)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isSuccess, writer);
        }
        int finishId = (obj).finishId;
        if((finishId != default(int))) {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(finishId, writer);
        }
        // Writes out any fields that an earlier Read did not recognise and stored in the object's
        // extension data, so unknown fields survive a read-then-write round trip. They come after
        // the known fields.
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(obj), writer);
    }
    /// <summary>
    /// Reads until ReadFieldHeader returns zero, which marks the end of the current message or
    /// sub-item. obj may be an existing instance to merge into; fields missing from the input leave
    /// its values unchanged.
    /// </summary>
    private static protocol.v2.PlayerFinishTaskAnswer Read(protocol.v2.PlayerFinishTaskAnswer obj, ProtoReader reader) {
        int tag;
        while(((tag = reader.ReadFieldHeader()) > 0)) {
            switch(tag) {
                // Any field number not handled below is copied raw into the object's extension
                // data instead of being dropped; this is the data that AppendExtensionData in
                // Write replays.
                default:
                // The instance is built only when the first field arrives, and NoteObject
                // registers it with the reader before any of its fields are filled in.
                if((obj == null)) {
                    global::protocol.v2.PlayerFinishTaskAnswer created = new global::protocol.v2.PlayerFinishTaskAnswer();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(obj));
                break;
                case 1:
                if((obj == null)) {
                    global::protocol.v2.PlayerFinishTaskAnswer created = new global::protocol.v2.PlayerFinishTaskAnswer();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                bool isSuccessValue;
                isSuccessValue = reader.ReadBoolean();
                (obj).isSuccess = isSuccessValue;
                break;
                case 2:
                if((obj == null)) {
                    global::protocol.v2.PlayerFinishTaskAnswer created = new global::protocol.v2.PlayerFinishTaskAnswer();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int finishIdValue;
                finishIdValue = reader.ReadInt32();
                (obj).finishId = finishIdValue;
                break;
            }
        }
        // Reached with obj still null only when the input held no fields at all, so an empty
        // message decodes to a new default instance.
        if((obj == null)) {
            global::protocol.v2.PlayerFinishTaskAnswer created = new global::protocol.v2.PlayerFinishTaskAnswer();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Each list element gets its own field-1 header as a separate varint, for example taskIds [3,
    /// 7] becomes 08 03 08 07. A null list and an empty list both write nothing for field 1.
    /// </summary>
    private static void Write(protocol.v2.PlayerFinishTaskNotify obj, ProtoWriter writer) {
        if(((object)(obj).GetType() != (object)typeof(protocol.v2.PlayerFinishTaskNotify))) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerFinishTaskNotify), obj.GetType());
        System.Collections.Generic.List<int> taskIds = (obj).taskIds;
        if((taskIds != null)) {
            foreach(int taskId in taskIds) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(taskId, writer);
            }
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(obj), writer);
    }
    /// <summary>
    /// Takes repeated field 1 in either wire encoding and appends every decoded id in input order.
    /// </summary>
    private static protocol.v2.PlayerFinishTaskNotify Read(protocol.v2.PlayerFinishTaskNotify obj, ProtoReader reader) {
        int tag;
        while(((tag = reader.ReadFieldHeader()) > 0)) {
            switch(tag) {
                default:
                if((obj == null)) {
                    global::protocol.v2.PlayerFinishTaskNotify created = new global::protocol.v2.PlayerFinishTaskNotify();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(obj));
                break;
                case 1:
                if((obj == null)) {
                    global::protocol.v2.PlayerFinishTaskNotify created = new global::protocol.v2.PlayerFinishTaskNotify();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // Decoded ids are added to the list that obj already holds, so they join its
                // existing values instead of replacing them.
                System.Collections.Generic.List<int> taskIds = (obj).taskIds;
                if((taskIds == null)) {
                    taskIds = new System.Collections.Generic.List<int>();
                }
                // Accepts both encodings of a repeated int: separate tagged varints, which is the
                // form Write produces, or a single packed block with wire type String, whose
                // length prefix bounds a run of untagged varints.
                if(reader.WireType != WireType.String) {
                    int fieldNumber = reader.FieldNumber;
                    // TryReadFieldHeader consumes the next header only if it has the same field
                    // number, so a run of consecutive repeats is read in one pass and any other
                    // field is left for the outer loop.
                    do {
                        taskIds.Add(reader.ReadInt32());
                    }
                    while(reader.TryReadFieldHeader(fieldNumber));
                }
                else {
                    // The token from StartSubItem must go to the matching EndSubItem; HasSubValue
                    // stays true only while bytes remain inside the packed block's length.
                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    while(ProtoReader.HasSubValue(WireType.Variant, reader)) {
                        taskIds.Add(reader.ReadInt32());
                    }
                    ProtoReader.EndSubItem(token, reader);
                }
                break;
            }
        }
        if((obj == null)) {
            global::protocol.v2.PlayerFinishTaskNotify created = new global::protocol.v2.PlayerFinishTaskNotify();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Unlike the answer types, taskId is written even when it is zero, so field 1 appears in every
    /// encoded request; a zero id encodes as 08 00.
    /// </summary>
    private static void Write(protocol.v2.PlayerFinishTaskRequst obj, ProtoWriter writer) {
        if(((object)(obj).GetType() != (object)typeof(protocol.v2.PlayerFinishTaskRequst))) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerFinishTaskRequst), obj.GetType());
        int taskId = (obj).taskId;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(taskId, writer);
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(obj), writer);
    }
    /// <summary>
    /// Field 1 fills taskId; every other field number is kept as extension data.
    /// </summary>
    private static protocol.v2.PlayerFinishTaskRequst Read(protocol.v2.PlayerFinishTaskRequst obj, ProtoReader reader) {
        int tag;
        while(((tag = reader.ReadFieldHeader()) > 0)) {
            switch(tag) {
                default:
                if((obj == null)) {
                    global::protocol.v2.PlayerFinishTaskRequst created = new global::protocol.v2.PlayerFinishTaskRequst();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(obj));
                break;
        case 1:
                if((obj == null)) {
                    global::protocol.v2.PlayerFinishTaskRequst created = new global::protocol.v2.PlayerFinishTaskRequst();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int taskIdValue;
                taskIdValue = reader.ReadInt32();
                (obj).taskId = taskIdValue;
                break;
            }
        }
        if((obj == null)) {
            global::protocol.v2.PlayerFinishTaskRequst created = new global::protocol.v2.PlayerFinishTaskRequst();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Each friend is written as a nested message under field 1 with wire type String. The steps
    /// are header, then StartSubItem for the length prefix, then the FriendInfo Write overload,
    /// then EndSubItem to complete it. A null list writes nothing.
    /// </summary>
    private static void Write(protocol.v2.PlayerFreindInfoSync obj, ProtoWriter writer) {
        if(((object)(obj).GetType() != (object)typeof(protocol.v2.PlayerFreindInfoSync))) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerFreindInfoSync), obj.GetType());
        System.Collections.Generic.List<protocol.v2.FriendInfo> friends = (obj).friends;
        if((friends != null)) {
            foreach(protocol.v2.FriendInfo friend in friends) {
                SubItemToken token;
                // The header must come before StartSubItem, because the sub-item's length prefix
                // follows the header on the wire.
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                token = ProtoWriter.StartSubItem(friend, writer);
                Write(friend, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(obj), writer);
    }
    /// <summary>
    /// Decoded friends are appended to the list already held by obj, one per field-1 occurrence.
    /// </summary>
    private static protocol.v2.PlayerFreindInfoSync Read(protocol.v2.PlayerFreindInfoSync obj, ProtoReader reader) {
        int tag;
        while(((tag = reader.ReadFieldHeader()) > 0)) {
            switch(tag) {
                default:
                if((obj == null)) {
                    global::protocol.v2.PlayerFreindInfoSync created = new global::protocol.v2.PlayerFreindInfoSync();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(obj));
                break;
        case 1:
                if((obj == null)) {
                    global::protocol.v2.PlayerFreindInfoSync created = new global::protocol.v2.PlayerFreindInfoSync();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                System.Collections.Generic.List<protocol.v2.FriendInfo> friends = (obj).friends;
                if((friends == null)) {
                    friends = new System.Collections.Generic.List<protocol.v2.FriendInfo>();
                }
                // Each repeat of field 1 is a separate length-prefixed FriendInfo, and the loop
                // keeps reading while the next header is field 1 again.
                int fieldNumber = reader.FieldNumber;
                do {
                    SubItemToken token;
                    token = ProtoReader.StartSubItem(reader);
                    global::protocol.v2.FriendInfo friend;
                    // Passing null instead of an existing element means every entry that is read
                    // becomes its own object appended to the list, never merged into an earlier
                    // one.
                    friend = Read((global::protocol.v2.FriendInfo)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    friends.Add(friend);
                }
                while(reader.TryReadFieldHeader(fieldNumber));
                break;
            }
        }
        if((obj == null)) {
            global::protocol.v2.PlayerFreindInfoSync created = new global::protocol.v2.PlayerFreindInfoSync();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// The nested GameRondaData is written only when it is non-null, so a missing field 1 on the
    /// wire stands for a null value.
    /// </summary>
    private static void Write(protocol.v2.PlayerGameRondaDataNotify obj, ProtoWriter writer) {
        if(((object)(obj).GetType() != (object)typeof(protocol.v2.PlayerGameRondaDataNotify))) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerGameRondaDataNotify), obj.GetType());
        protocol.v2.GameRondaData data = (obj).data;
        if((data != null)) {
            SubItemToken token;
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            token = ProtoWriter.StartSubItem(data, writer);
            Write(data, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(obj), writer);
    }
    /// <summary>
    /// A field 1 that appears more than once is merged into the same data object rather than
    /// replacing it.
    /// </summary>
    private static protocol.v2.PlayerGameRondaDataNotify Read(protocol.v2.PlayerGameRondaDataNotify obj, ProtoReader reader) {
        int tag;
        while(((tag = reader.ReadFieldHeader()) > 0)) {
            switch(tag) {
                default:
                if((obj == null)) {
                    global::protocol.v2.PlayerGameRondaDataNotify created = new global::protocol.v2.PlayerGameRondaDataNotify();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(obj));
                break;
        case 1:
                if((obj == null)) {
                    global::protocol.v2.PlayerGameRondaDataNotify created = new global::protocol.v2.PlayerGameRondaDataNotify();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The current data is passed to Read so that new input merges into the object
                // already held. The result is stored back only when it is non-null.
                protocol.v2.GameRondaData data = (obj).data;
                SubItemToken token;
                token = ProtoReader.StartSubItem(reader);
                global::protocol.v2.GameRondaData dataValue;
                dataValue = Read(data, reader);
                ProtoReader.EndSubItem(token, reader);
                data = dataValue;
                if((data != null)) {
                    (obj).data = dataValue;
                }
                break;
            }
        }
        if((obj == null)) {
            global::protocol.v2.PlayerGameRondaDataNotify created = new global::protocol.v2.PlayerGameRondaDataNotify();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Field numbers are 1 and 3, with 2 unused for this type, so a field 2 in the input goes to
    /// the default branch and is kept as extension data. isSuccess and taskId are skipped when
    /// false or zero.
    /// </summary>
    private static void Write(protocol.v2.PlayerGetCompetitionAwardAnswer obj, ProtoWriter writer) {
        if(((object)(obj).GetType() != (object)typeof(protocol.v2.PlayerGetCompetitionAwardAnswer))) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerGetCompetitionAwardAnswer), obj.GetType());
        bool isSuccess = (obj).isSuccess;
        if((isSuccess != false)) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isSuccess, writer);
        }
        int taskId = (obj).taskId;
        if((taskId != default(int))) {
            // Example: taskId 9 encodes as 18 09, since field 3 shifted left three bits is 0x18.
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(taskId, writer);
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(obj), writer);
    }
    /// <summary>
    /// Reads field 1 into isSuccess and field 3 into taskId; any other field becomes extension
    /// data.
    /// </summary>
    private static protocol.v2.PlayerGetCompetitionAwardAnswer Read(protocol.v2.PlayerGetCompetitionAwardAnswer obj, ProtoReader reader) {
        int tag;
        while(((tag = reader.ReadFieldHeader()) > 0)) {
            switch(tag) {
                default:
                if((obj == null)) {
                    global::protocol.v2.PlayerGetCompetitionAwardAnswer created = new global::protocol.v2.PlayerGetCompetitionAwardAnswer();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(obj));
                break;
        case 1:
                if((obj == null)) {
                    global::protocol.v2.PlayerGetCompetitionAwardAnswer created = new global::protocol.v2.PlayerGetCompetitionAwardAnswer();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                bool isSuccessValue;
                isSuccessValue = reader.ReadBoolean();
                (obj).isSuccess = isSuccessValue;
                break;
        case 3:
                if((obj == null)) {
                    global::protocol.v2.PlayerGetCompetitionAwardAnswer created = new global::protocol.v2.PlayerGetCompetitionAwardAnswer();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int taskIdValue;
                taskIdValue = reader.ReadInt32();
                (obj).taskId = taskIdValue;
                break;
            }
        }
        if((obj == null)) {
            global::protocol.v2.PlayerGetCompetitionAwardAnswer created = new global::protocol.v2.PlayerGetCompetitionAwardAnswer();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// taskId under field 2 is always written. phoneNum is skipped when it is zero, and each string
    /// is skipped when it is null or empty, so "" and null encode the same way and cannot be told
    /// apart on the wire.
    /// </summary>
    private static void Write(protocol.v2.PlayerGetCompetitionAwardRequst obj, ProtoWriter writer) {
        if(((object)(obj).GetType() != (object)typeof(protocol.v2.PlayerGetCompetitionAwardRequst))) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerGetCompetitionAwardRequst), obj.GetType());
        int taskId = (obj).taskId;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(taskId, writer);
        long phoneNum = (obj).phoneNum;
        if((phoneNum != default(long))) {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            // Example: phoneNum 300 encodes as 18 AC 02. The low seven bits give 0x2C plus the
            // continuation bit (0xAC), and the remaining bits give 0x02.
            ProtoWriter.WriteInt64(phoneNum, writer);
        }
        string address = (obj).address;
        if((address != null)) {
            if((address != "")) {
                // Header byte is (4 << 3) | 2 = 0x22, followed by the string's UTF-8 byte length
                // and then its bytes.
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(address, writer);
            }
        }
        string consignee = (obj).consignee;
        if((consignee != null)) {
            if((consignee != "")) {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(consignee, writer);
            }
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(obj), writer);
    }
    /// <summary>
    /// Field 1 is not handled here, so a field-1 value in the input is stored as extension data and
    /// written back out after the known fields.
    /// </summary>
    private static protocol.v2.PlayerGetCompetitionAwardRequst Read(protocol.v2.PlayerGetCompetitionAwardRequst obj, ProtoReader reader) {
        int tag;
        while(((tag = reader.ReadFieldHeader()) > 0)) {
            switch(tag) {
                default:
                if((obj == null)) {
                    global::protocol.v2.PlayerGetCompetitionAwardRequst created = new global::protocol.v2.PlayerGetCompetitionAwardRequst();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(obj));
                break;
        case 2:
                if((obj == null)) {
                    global::protocol.v2.PlayerGetCompetitionAwardRequst created = new global::protocol.v2.PlayerGetCompetitionAwardRequst();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int taskIdValue;
                taskIdValue = reader.ReadInt32();
                (obj).taskId = taskIdValue;
                break;
        case 3:
                if((obj == null)) {
                    global::protocol.v2.PlayerGetCompetitionAwardRequst created = new global::protocol.v2.PlayerGetCompetitionAwardRequst();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                long phoneNumValue;
                phoneNumValue = reader.ReadInt64();
                (obj).phoneNum = phoneNumValue;
                break;
        case 4:
                if((obj == null)) {
                    global::protocol.v2.PlayerGetCompetitionAwardRequst created = new global::protocol.v2.PlayerGetCompetitionAwardRequst();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                string addressValue;
                addressValue = reader.ReadString();
                // The string replaces the current value only when ReadString returns non-null.
                if((addressValue != null)) {
                    (obj).address = addressValue;
                }
                break;
        case 5:
                if((obj == null)) {
                    global::protocol.v2.PlayerGetCompetitionAwardRequst created = new global::protocol.v2.PlayerGetCompetitionAwardRequst();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                string consigneeValue;
                consigneeValue = reader.ReadString();
                if((consigneeValue != null)) {
                    (obj).consignee = consigneeValue;
                }
                break;
            }
        }
        if((obj == null)) {
            global::protocol.v2.PlayerGetCompetitionAwardRequst created = new global::protocol.v2.PlayerGetCompetitionAwardRequst();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// uid is a nested message under field 1, written with the same header, StartSubItem, Write,
    /// EndSubItem sequence as the other nested fields, and left out when it is null.
    /// </summary>
    private static void Write(protocol.v2.PlayerInBackgroundNotify obj, ProtoWriter writer) {
        if(((object)(obj).GetType() != (object)typeof(protocol.v2.PlayerInBackgroundNotify))) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerInBackgroundNotify), obj.GetType());
        protocol.v2.intBoolME uid = (obj).uid;
        if((uid != null)) {
            SubItemToken token;
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            token = ProtoWriter.StartSubItem(uid, writer);
            Write(uid, writer);
            ProtoWriter.EndSubItem(token, writer);
        }
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(obj), writer);
    }
    private static protocol.v2.PlayerInBackgroundNotify Read(protocol.v2.PlayerInBackgroundNotify obj, ProtoReader reader) {
        int tag;
        while(((tag = reader.ReadFieldHeader()) > 0)) {
            switch(tag) {
                default:
                if((obj == null)) {
                    global::protocol.v2.PlayerInBackgroundNotify created = new global::protocol.v2.PlayerInBackgroundNotify();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(obj));
                break;
        case 1:
                if((obj == null)) {
                    global::protocol.v2.PlayerInBackgroundNotify created = new global::protocol.v2.PlayerInBackgroundNotify();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                // The existing uid is passed to Read so a repeated field 1 merges into it, and the
                // result is assigned only when it is non-null.
                protocol.v2.intBoolME uid = (obj).uid;
                SubItemToken token;
                token = ProtoReader.StartSubItem(reader);
                global::protocol.v2.intBoolME uidValue;
                uidValue = Read(uid, reader);
                ProtoReader.EndSubItem(token, reader);
                uid = uidValue;
                if((uid != null)) {
                    (obj).uid = uidValue;
                }
                break;
            }
        }
        if((obj == null)) {
            global::protocol.v2.PlayerInBackgroundNotify created = new global::protocol.v2.PlayerInBackgroundNotify();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// The type has no known fields, so only extension data is written; an instance with none
    /// encodes as zero bytes.
    /// </summary>
    private static void Write(protocol.v2.PlayerInBackgroundRequest obj, ProtoWriter writer) {
        if(((object)(obj).GetType() != (object)typeof(protocol.v2.PlayerInBackgroundRequest))) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerInBackgroundRequest), obj.GetType());
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(obj), writer);
    }
    /// <summary>
    /// Every incoming field lands in the default branch and is kept as extension data. An empty
    /// input still returns a new instance through the final null check.
    /// </summary>
    private static protocol.v2.PlayerInBackgroundRequest Read(protocol.v2.PlayerInBackgroundRequest obj, ProtoReader reader) {
        int tag;
        while(((tag = reader.ReadFieldHeader()) > 0)) {
            switch(tag) {
                default:
                if((obj == null)) {
                    global::protocol.v2.PlayerInBackgroundRequest created = new global::protocol.v2.PlayerInBackgroundRequest();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(obj));
                break;
            }
        }
        if((obj == null)) {
            global::protocol.v2.PlayerInBackgroundRequest created = new global::protocol.v2.PlayerInBackgroundRequest();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// isSuccess is always written, even when false (08 00), unlike the finish-task answer, which
    /// leaves false off the wire.
    /// </summary>
    private static void Write(protocol.v2.PlayerLoseItemAnswer obj, ProtoWriter writer) {
        if(((object)(obj).GetType() != (object)typeof(protocol.v2.PlayerLoseItemAnswer))) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerLoseItemAnswer), obj.GetType());
        bool isSuccess = (obj).isSuccess;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteBoolean(isSuccess, writer);
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(obj), writer);
    }
    /// <summary>
    /// A field 1 read more than once leaves the last value in isSuccess.
    /// </summary>
    private static protocol.v2.PlayerLoseItemAnswer Read(protocol.v2.PlayerLoseItemAnswer obj, ProtoReader reader) {
        int tag;
        while(((tag = reader.ReadFieldHeader()) > 0)) {
            switch(tag) {
                default:
                if((obj == null)) {
                    global::protocol.v2.PlayerLoseItemAnswer created = new global::protocol.v2.PlayerLoseItemAnswer();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(obj));
                break;
        case 1:
                if((obj == null)) {
                    global::protocol.v2.PlayerLoseItemAnswer created = new global::protocol.v2.PlayerLoseItemAnswer();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                bool isSuccessValue;
                isSuccessValue = reader.ReadBoolean();
                (obj).isSuccess = isSuccessValue;
                break;
            }
        }
        if((obj == null)) {
            global::protocol.v2.PlayerLoseItemAnswer created = new global::protocol.v2.PlayerLoseItemAnswer();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// itemPid is skipped only when it is null. An empty string is still written as field 1 with
    /// length zero (0A 00), unlike the address and consignee of the award request. count is written
    /// even when it is zero.
    /// </summary>
    private static void Write(protocol.v2.PlayerLoseItemRequest obj, ProtoWriter writer) {
        if(((object)(obj).GetType() != (object)typeof(protocol.v2.PlayerLoseItemRequest))) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerLoseItemRequest), obj.GetType());
        string itemPid = (obj).itemPid;
        if((itemPid != null)) {
            ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
            ProtoWriter.WriteString(itemPid, writer);
        }
        int count = (obj).count;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(count, writer);
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(obj), writer);
    }
    /// <summary>
    /// Field 1 sets itemPid when a non-null string is read, and field 2 sets count.
    /// </summary>
    private static protocol.v2.PlayerLoseItemRequest Read(protocol.v2.PlayerLoseItemRequest obj, ProtoReader reader) {
        int tag;
        while(((tag = reader.ReadFieldHeader()) > 0)) {
            switch(tag) {
                default:
                if((obj == null)) {
                    global::protocol.v2.PlayerLoseItemRequest created = new global::protocol.v2.PlayerLoseItemRequest();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                reader.AppendExtensionData((ProtoBuf.IExtensible)(obj));
                break;
        case 1:
                if((obj == null)) {
                    global::protocol.v2.PlayerLoseItemRequest created = new global::protocol.v2.PlayerLoseItemRequest();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                string itemPidValue;
                itemPidValue = reader.ReadString();
                if((itemPidValue != null)) {
                    (obj).itemPid = itemPidValue;
                }
                break;
        case 2:
                if((obj == null)) {
                    global::protocol.v2.PlayerLoseItemRequest created = new global::protocol.v2.PlayerLoseItemRequest();
                    ProtoReader.NoteObject(created, reader);
                    obj = created;
                }
                int countValue;
                countValue = reader.ReadInt32();
                (obj).count = countValue;
                break;
            }
        }
        if((obj == null)) {
            global::protocol.v2.PlayerLoseItemRequest created = new global::protocol.v2.PlayerLoseItemRequest();
            ProtoReader.NoteObject(created, reader);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Both fields are always written. type goes out as the integer value of its AttribType member
    /// through a varint WriteInt32, and data goes out as an int64 varint.
    /// </summary>
    private static void Write(protocol.v2.PlayerModifyAttribAnswer obj, ProtoWriter writer) {
        if(((object)(obj).GetType() != (object)typeof(protocol.v2.PlayerModifyAttribAnswer))) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerModifyAttribAnswer), obj.GetType());
        protocol.v2.AttribType type = (obj).type;
        // The header for field 1 is written before the switch decides which value follows it.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Each named AttribType member writes its own integer value. Any other value, such as a
        // number cast to AttribType that matches no listed member, reaches ThrowEnumException
        // instead of being written as a bare number.
        switch(type) {
            case (protocol.v2.AttribType.LEVEL):
            ProtoWriter.WriteInt32((int)((protocol.v2.AttribType.LEVEL)), writer);
            break;
            case (protocol.v2.AttribType.EXP):
            ProtoWriter.WriteInt32((int)((protocol.v2.AttribType.EXP)), writer);
            break;
            case (protocol.v2.AttribType.GOLD):
            ProtoWriter.WriteInt32((int)((protocol.v2.AttribType.GOLD)), writer);
            break;
            case (protocol.v2.AttribType.MONEY):
            ProtoWriter.WriteInt32((int)((protocol.v2.AttribType.MONEY)), writer);
            break;
            case (protocol.v2.AttribType.SP):
            ProtoWriter.WriteInt32((int)((protocol.v2.AttribType.SP)), writer);
            break;
            case (protocol.v2.AttribType.VIPLEVEL):
            ProtoWriter.WriteInt32((int)((protocol.v2.AttribType.VIPLEVEL)), writer);
            break;
            case (protocol.v2.AttribType.RECHARGENUM):
            ProtoWriter.WriteInt32((int)((protocol.v2.AttribType.RECHARGENUM)), writer);
            break;
            case (protocol.v2.AttribType.EXPEND_M_T):
            ProtoWriter.WriteInt32((int)((protocol.v2.AttribType.EXPEND_M_T)), writer);
            break;
            case (protocol.v2.AttribType.EXPEND_G_T):
            ProtoWriter.WriteInt32((int)((protocol.v2.AttribType.EXPEND_G_T)), writer);
            break;
            case (protocol.v2.AttribType.GOLD_W_E):
            ProtoWriter.WriteInt32((int)((protocol.v2.AttribType.GOLD_W_E)), writer);
            break;
            case (protocol.v2.AttribType.SEASON_S):
            ProtoWriter.WriteInt32((int)((protocol.v2.AttribType.SEASON_S)), writer);
            break;
            case (protocol.v2.AttribType.LIVENESS):
            ProtoWriter.WriteInt32((int)((protocol.v2.AttribType.LIVENESS)), writer);
            break;
            case (protocol.v2.AttribType.WALLET):
            ProtoWriter.WriteInt32((int)((protocol.v2.AttribType.WALLET)), writer);
            break;
            case (protocol.v2.AttribType.PHOTOSIZE):
            ProtoWriter.WriteInt32((int)((protocol.v2.AttribType.PHOTOSIZE)), writer);
            break;
            default:
            ProtoWriter.ThrowEnumException(writer, (object)type);
            break;
        }
        // data is written whatever its value, including zero. A negative value takes ten bytes, as
        // with any negative number encoded as a plain varint.
        long data = (obj).data;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt64(data, writer);
        ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)(obj), writer);
    }
}
