/*
 * Converts protocol.v2 message and enum values to and from the protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, with one Write and Read overload per type. Each
 * message writer rejects subclasses, writes its fields in field-number order with explicit
 * enum-to-int switches, and then appends any extension data it holds. Each message reader loops
 * over field headers and creates the instance lazily, registering it with NoteObject before
 * filling it. Unknown fields go into extension data, so they round-trip back out on the next
 * write. A nested EquipInfo is framed with StartSubItem and EndSubItem, and each Start is paired
 * with its End on the same writer or reader.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol.v2;

public sealed partial class ProtocolV2Serializer : TypeModel
{
    /// <summary>
    /// Static table keyed by CLR type with an int value; it is declared here but neither read nor
    /// written by the methods below.
    /// </summary>
    private static readonly Dictionary<System.Type, int> knownTypes;
    /// <summary>
    /// Serializes an AlertNotify onto writer, with alertId as field 1 (varint) and ext as field 2
    /// (length-delimited string). Field 1 is always written, even for a zero enum value, while ext
    /// is skipped when null or empty.
    /// </summary>
    private static void Write(AlertNotify instance, ProtoWriter writer)
    {
        // Only the exact AlertNotify type is accepted, because the fields below describe only this
        // type and a subclass's extra state would be silently lost.
        if(instance.GetType() != typeof(AlertNotify)) ThrowUnexpectedSubtype(typeof(AlertNotify), instance.GetType());
        AlertType val0 = instance.alertId;
        // The header for field 1 with wire type Variant encodes as the tag byte (1 << 3) | 0 = 8.
        // The header is written before the value is checked, so an invalid enum fails after the
        // header is already emitted.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        // Each defined AlertType maps to its own integer. Negative values such as -100 are written
        // with WriteInt32, which under the protobuf standard sign-extends them to a 10-byte varint
        // rather than zigzag-encoding them.
        switch(val0)
        {
            case unchecked((AlertType)(-100)):
                ProtoWriter.WriteInt32(-100, writer);
                break;
            case unchecked((AlertType)(-101)):
                ProtoWriter.WriteInt32(-101, writer);
                break;
            case (AlertType)1:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case (AlertType)2:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case (AlertType)3:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case (AlertType)4:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case (AlertType)5:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case (AlertType)6:
                ProtoWriter.WriteInt32(6, writer);
                break;
            case (AlertType)7:
                ProtoWriter.WriteInt32(7, writer);
                break;
            case (AlertType)8:
                ProtoWriter.WriteInt32(8, writer);
                break;
            case (AlertType)9:
                ProtoWriter.WriteInt32(9, writer);
                break;
            case (AlertType)10:
                ProtoWriter.WriteInt32(10, writer);
                break;
            case (AlertType)11:
                ProtoWriter.WriteInt32(11, writer);
                break;
            case (AlertType)12:
                ProtoWriter.WriteInt32(12, writer);
                break;
            case (AlertType)13:
                ProtoWriter.WriteInt32(13, writer);
                break;
            case (AlertType)14:
                ProtoWriter.WriteInt32(14, writer);
                break;
            case (AlertType)15:
                ProtoWriter.WriteInt32(15, writer);
                break;
            case (AlertType)16:
                ProtoWriter.WriteInt32(16, writer);
                break;
            case (AlertType)17:
                ProtoWriter.WriteInt32(17, writer);
                break;
            // Any value outside -101, -100 and 1..17 goes to ThrowEnumException instead of being
            // written as a raw number.
            default:
                ProtoWriter.ThrowEnumException(writer, val0);
                break;
        }
        string val1 = instance.ext;
        // An empty ext is treated the same as null, so a reader of this message cannot tell ""
        // from an absent field. Its header is the tag byte (2 << 3) | 2 = 18.
        if(val1 != null && val1 != "") {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(val1, writer);
        }
        // Writes back fields that Read stored as extension data because this code did not
        // recognise them, so they survive a read-then-write round trip.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0 or less, which marks the end of the message.
    /// When instance is non-null, it merges the read values into that object instead of creating a
    /// new one.
    /// </summary>
    private static AlertNotify Read(AlertNotify instance, ProtoReader reader)
    {
        // Declared outside the loop and starts at the enum default. It is copied into alertId only
        // when field 1 is actually present.
        AlertType val2 = default(AlertType);
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            int val3;
            switch(num)
            {
                case 1:
                    // The instance is created on the first field seen and registered with
                    // NoteObject straight away, before any of its fields are filled in.
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new AlertNotify(), reader);
                    }
                    // The value is read as a plain Int32 and mapped back through the same set of
                    // values Write allows. If field 1 appears twice, the later value overwrites
                    // the earlier one.
                    val3 = reader.ReadInt32();
                    switch(val3)
                    {
                        case -100:
                            val2 = unchecked((AlertType)(-100));
                            break;
                        case -101:
                            val2 = unchecked((AlertType)(-101));
                            break;
                        case 1:
                            val2 = (AlertType)1;
                            break;
                        case 2:
                            val2 = (AlertType)2;
                            break;
                        case 3:
                            val2 = (AlertType)3;
                            break;
                        case 4:
                            val2 = (AlertType)4;
                            break;
                        case 5:
                            val2 = (AlertType)5;
                            break;
                        case 6:
                            val2 = (AlertType)6;
                            break;
                        case 7:
                            val2 = (AlertType)7;
                            break;
                        case 8:
                            val2 = (AlertType)8;
                            break;
                        case 9:
                            val2 = (AlertType)9;
                            break;
                        case 10:
                            val2 = (AlertType)10;
                            break;
                        case 11:
                            val2 = (AlertType)11;
                            break;
                        case 12:
                            val2 = (AlertType)12;
                            break;
                        case 13:
                            val2 = (AlertType)13;
                            break;
                        case 14:
                            val2 = (AlertType)14;
                            break;
                        case 15:
                            val2 = (AlertType)15;
                            break;
                        case 16:
                            val2 = (AlertType)16;
                            break;
                        case 17:
                            val2 = (AlertType)17;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(AlertType), val3);
                            break;
                    }
                    // If no case matched, ThrowEnumException was called. The assignment is reached
                    // only if that call returns, and in that case it stores the value left from an
                    // earlier field 1, or the default.
                    AlertType val1 = val2;
                    instance.alertId = val1;
                    break;
                case 2:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new AlertNotify(), reader);
                    }
                    string val0 = reader.ReadString();
                    // A null result from ReadString leaves any existing ext untouched. An empty
                    // string is still assigned.
                    if(val0 != null) {
                        instance.ext = val0;
                    }
                    break;
                // Field numbers other than 1 and 2 are not discarded: AppendExtensionData keeps
                // them on the instance so the Write overload can emit them again.
                default:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new AlertNotify(), reader);
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        // A message with no fields at all, such as a zero-length sub-item, still returns a new
        // registered AlertNotify rather than null.
        if(instance == null) {
            ProtoReader.NoteObject(instance = new AlertNotify(), reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes a bare AlertType as field 1 with a varint value, using the same value set as the
    /// alertId field of AlertNotify.
    /// </summary>
    private static void Write(AlertType instance, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(instance)
        {
            case unchecked((AlertType)(-100)):
                ProtoWriter.WriteInt32(-100, writer);
                break;
            case unchecked((AlertType)(-101)):
                ProtoWriter.WriteInt32(-101, writer);
                break;
            case (AlertType)1:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case (AlertType)2:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case (AlertType)3:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case (AlertType)4:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case (AlertType)5:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case (AlertType)6:
                ProtoWriter.WriteInt32(6, writer);
                break;
            case (AlertType)7:
                ProtoWriter.WriteInt32(7, writer);
                break;
            case (AlertType)8:
                ProtoWriter.WriteInt32(8, writer);
                break;
            case (AlertType)9:
                ProtoWriter.WriteInt32(9, writer);
                break;
            case (AlertType)10:
                ProtoWriter.WriteInt32(10, writer);
                break;
            case (AlertType)11:
                ProtoWriter.WriteInt32(11, writer);
                break;
            case (AlertType)12:
                ProtoWriter.WriteInt32(12, writer);
                break;
            case (AlertType)13:
                ProtoWriter.WriteInt32(13, writer);
                break;
            case (AlertType)14:
                ProtoWriter.WriteInt32(14, writer);
                break;
            case (AlertType)15:
                ProtoWriter.WriteInt32(15, writer);
                break;
            case (AlertType)16:
                ProtoWriter.WriteInt32(16, writer);
                break;
            case (AlertType)17:
                ProtoWriter.WriteInt32(17, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, instance);
                break;
        }
    }
    /// <summary>
    /// Reads the varint value directly with no ReadFieldHeader call, so the caller must already
    /// have consumed the field header. The instance argument is not used.
    /// </summary>
    private static AlertType Read(AlertType instance, ProtoReader reader)
    {
        AlertType result;
        // For example, a wire value of 17 becomes (AlertType)17, while 0 or 18 fall through to the
        // default branch.
        int num = reader.ReadInt32();
        switch(num)
        {
            case -100:
                result = unchecked((AlertType)(-100));
                break;
            case -101:
                result = unchecked((AlertType)(-101));
                break;
            case 1:
                result = (AlertType)1;
                break;
            case 2:
                result = (AlertType)2;
                break;
            case 3:
                result = (AlertType)3;
                break;
            case 4:
                result = (AlertType)4;
                break;
            case 5:
                result = (AlertType)5;
                break;
            case 6:
                result = (AlertType)6;
                break;
            case 7:
                result = (AlertType)7;
                break;
            case 8:
                result = (AlertType)8;
                break;
            case 9:
                result = (AlertType)9;
                break;
            case 10:
                result = (AlertType)10;
                break;
            case 11:
                result = (AlertType)11;
                break;
            case 12:
                result = (AlertType)12;
                break;
            case 13:
                result = (AlertType)13;
                break;
            case 14:
                result = (AlertType)14;
                break;
            case 15:
                result = (AlertType)15;
                break;
            case 16:
                result = (AlertType)16;
                break;
            case 17:
                result = (AlertType)17;
                break;
            default:
                reader.ThrowEnumException(typeof(AlertType), num);
				// C# definite assignment needs result to be set on every path, because the
				// compiler cannot know whether ThrowEnumException returns.
				result = default(AlertType);
                break;
        }
        return result;
    }
    /// <summary>
    /// Serializes ApplyFriendAnswer as a single field 1 holding the type enum, followed by any
    /// extension data.
    /// </summary>
    private static void Write(ApplyFriendAnswer instance, ProtoWriter writer)
    {
        if(instance.GetType() != typeof(ApplyFriendAnswer)) ThrowUnexpectedSubtype(typeof(ApplyFriendAnswer), instance.GetType());
        ApplyFriendType val0 = instance.type;
        // Unlike the optional integer fields elsewhere in this class, the enum is written even
        // when it equals 0, which here is a valid ApplyFriendType value.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(val0)
        {
            case (ApplyFriendType)0:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case (ApplyFriendType)1:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case (ApplyFriendType)2:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case (ApplyFriendType)3:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case (ApplyFriendType)4:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case (ApplyFriendType)5:
                ProtoWriter.WriteInt32(5, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, val0);
                break;
        }
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Uses the same lazy-create loop as the other readers. Only field 1 is known, and every other
    /// field number is kept as extension data.
    /// </summary>
    private static ApplyFriendAnswer Read(ApplyFriendAnswer instance, ProtoReader reader)
    {
        ApplyFriendType val2 = default(ApplyFriendType);
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            int val1;
            switch(num)
            {
                case 1:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new ApplyFriendAnswer(), reader);
                    }
                    val1 = reader.ReadInt32();
                    switch(val1)
                    {
                        case 0:
                            val2 = (ApplyFriendType)0;
                            break;
                        case 1:
                            val2 = (ApplyFriendType)1;
                            break;
                        case 2:
                            val2 = (ApplyFriendType)2;
                            break;
                        case 3:
                            val2 = (ApplyFriendType)3;
                            break;
                        case 4:
                            val2 = (ApplyFriendType)4;
                            break;
                        case 5:
                            val2 = (ApplyFriendType)5;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(ApplyFriendType), val1);
                            break;
                    }
                    // val2 keeps its last value across loop iterations, so repeated field 1
                    // entries leave the last valid one in type.
                    ApplyFriendType val0 = val2;
                    instance.type = val0;
                    break;
                default:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new ApplyFriendAnswer(), reader);
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if(instance == null) {
            ProtoReader.NoteObject(instance = new ApplyFriendAnswer(), reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes ApplyFriendInfo fields 1 to 9 in order. id and name are written whenever they are
    /// non-null, so an empty string is still sent. uid is always written, and the remaining numbers
    /// are skipped when they are zero.
    /// </summary>
    private static void Write(ApplyFriendInfo instance, ProtoWriter writer)
    {
        if(instance.GetType() != typeof(ApplyFriendInfo)) ThrowUnexpectedSubtype(typeof(ApplyFriendInfo), instance.GetType());
        string val0 = instance.id;
        if(val0 != null) {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(val0, writer);
        }
        // uid has no zero check, so its header, the tag byte 16 for field 2 with wire type
        // Variant, appears in every encoded ApplyFriendInfo.
        int val1 = instance.uid;
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val1, writer);
        string val2 = instance.name;
        if(val2 != null) {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoWriter.WriteString(val2, writer);
        }
        int val3 = instance.wins;
        // Skipping zeros means a reader never sees wins = 0 on the wire, and the target object's
        // own value for that field is simply left as it was.
        if(val3 != 0) {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val3, writer);
        }
        // time is the only 64-bit field here and is written with WriteInt64. For example, a value
        // of 300 encodes as the tag byte 40 followed by the two varint bytes 0xAC 0x02.
        long val4 = instance.time;
        if(val4 != 0) {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val4, writer);
        }
        // equips is a nested message written as a length-delimited field, with tag byte (6 << 3) |
        // 2 = 50. StartSubItem reserves the length prefix and EndSubItem fills it in once the
        // nested Write finishes, so the token from one must go to the other.
        EquipInfo val5 = instance.equips;
        if(val5 != null) {
            ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            SubItemToken val6 = ProtoWriter.StartSubItem(val5, writer);
            Write(val5, writer);
            ProtoWriter.EndSubItem(val6, writer);
        }
        int val7 = instance.vipLevel;
        if(val7 != 0) {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val7, writer);
        }
        int val8 = instance.seasonScore;
        if(val8 != 0) {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val8, writer);
        }
        int val9 = instance.photoSize;
        if(val9 != 0) {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val9, writer);
        }
        // Unknown fields kept from an earlier Read are appended after field 9.
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// Fills an ApplyFriendInfo field by field. A field missing from the input keeps whatever value
    /// the instance already had, which matters when merging into an existing object.
    /// </summary>
    private static ApplyFriendInfo Read(ApplyFriendInfo instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new ApplyFriendInfo(), reader);
                    }
                    string val0 = reader.ReadString();
                    if(val0 != null) {
                        instance.id = val0;
                    }
                    break;
                case 2:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new ApplyFriendInfo(), reader);
                    }
                    int val1 = reader.ReadInt32();
                    instance.uid = val1;
                    break;
                case 3:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new ApplyFriendInfo(), reader);
                    }
                    string val2 = reader.ReadString();
                    if(val2 != null) {
                        instance.name = val2;
                    }
                    break;
                case 4:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new ApplyFriendInfo(), reader);
                    }
                    int val3 = reader.ReadInt32();
                    instance.wins = val3;
                    break;
                case 5:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new ApplyFriendInfo(), reader);
                    }
                    long val4 = reader.ReadInt64();
                    instance.time = val4;
                    break;
                case 6:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new ApplyFriendInfo(), reader);
                    }
                    // The existing equips object is passed to the nested Read, so a repeated field
                    // 6 merges into it rather than replacing it.
                    EquipInfo val5 = instance.equips;
                    // StartSubItem limits the reader to the length-prefixed bytes of field 6, so
                    // the nested Read loop stops at their end. EndSubItem then restores the outer
                    // message's limit.
                    SubItemToken val6 = ProtoReader.StartSubItem(reader);
                    EquipInfo val7 = Read(val5, reader);
                    ProtoReader.EndSubItem(val6, reader);
                    // The nested Read could return null, and in that case the existing equips is
                    // kept rather than cleared.
                    if(val7 != null) {
                        instance.equips = val7;
                    }
                    break;
                case 7:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new ApplyFriendInfo(), reader);
                    }
                    int val8 = reader.ReadInt32();
                    instance.vipLevel = val8;
                    break;
                case 8:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new ApplyFriendInfo(), reader);
                    }
                    int val9 = reader.ReadInt32();
                    instance.seasonScore = val9;
                    break;
                case 9:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new ApplyFriendInfo(), reader);
                    }
                    int val10 = reader.ReadInt32();
                    instance.photoSize = val10;
                    break;
                default:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new ApplyFriendInfo(), reader);
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if(instance == null) {
            ProtoReader.NoteObject(instance = new ApplyFriendInfo(), reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes the single uid field as field 1, always, even when it is 0.
    /// </summary>
    private static void Write(ApplyFriendRequst instance, ProtoWriter writer)
    {
        if(instance.GetType() != typeof(ApplyFriendRequst)) ThrowUnexpectedSubtype(typeof(ApplyFriendRequst), instance.GetType());
        int val0 = instance.uid;
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        ProtoWriter.WriteInt32(val0, writer);
        ProtoWriter.AppendExtensionData(instance, writer);
    }
    /// <summary>
    /// uid is set only when field 1 is present. Any other field number is stored as extension data.
    /// </summary>
    private static ApplyFriendRequst Read(ApplyFriendRequst instance, ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            switch(num)
            {
                case 1:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new ApplyFriendRequst(), reader);
                    }
                    int val0 = reader.ReadInt32();
                    instance.uid = val0;
                    break;
                default:
                    if(instance == null) {
                        ProtoReader.NoteObject(instance = new ApplyFriendRequst(), reader);
                    }
                    reader.AppendExtensionData(instance);
                    break;
            }
        }
        if(instance == null) {
            ProtoReader.NoteObject(instance = new ApplyFriendRequst(), reader);
        }
        return instance;
    }
    /// <summary>
    /// Writes a bare ApplyFriendType as field 1. The accepted values are 0 to 5, the same set that
    /// ApplyFriendAnswer uses.
    /// </summary>
    private static void Write(ApplyFriendType instance, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(instance)
        {
            case (ApplyFriendType)0:
                ProtoWriter.WriteInt32(0, writer);
                break;
            case (ApplyFriendType)1:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case (ApplyFriendType)2:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case (ApplyFriendType)3:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case (ApplyFriendType)4:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case (ApplyFriendType)5:
                ProtoWriter.WriteInt32(5, writer);
                break;
            default:
                ProtoWriter.ThrowEnumException(writer, instance);
                break;
        }
    }
    /// <summary>
    /// As with Read(AlertType), the field header must already have been consumed and the instance
    /// argument is ignored. Wire values 0 to 5 map directly to the enum.
    /// </summary>
    private static ApplyFriendType Read(ApplyFriendType instance, ProtoReader reader)
    {
        ApplyFriendType result;
        int num = reader.ReadInt32();
        switch(num)
        {
            case 0:
                result = (ApplyFriendType)0;
                break;
            case 1:
                result = (ApplyFriendType)1;
                break;
            case 2:
                result = (ApplyFriendType)2;
                break;
            case 3:
                result = (ApplyFriendType)3;
                break;
            case 4:
                result = (ApplyFriendType)4;
                break;
            case 5:
                result = (ApplyFriendType)5;
                break;
            default:
                reader.ThrowEnumException(typeof(ApplyFriendType), num);
				result = default(ApplyFriendType);
                break;
        }
        return result;
    }
    /// <summary>
    /// Writes a bare AttribType as field 1 with a varint value. The accepted values are 1 to 14, so
    /// an AttribType of 0 is rejected.
    /// </summary>
    private static void Write(AttribType instance, ProtoWriter writer)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
        switch(instance)
        {
            case (AttribType)1:
                ProtoWriter.WriteInt32(1, writer);
                break;
            case (AttribType)2:
                ProtoWriter.WriteInt32(2, writer);
                break;
            case (AttribType)3:
                ProtoWriter.WriteInt32(3, writer);
                break;
            case (AttribType)4:
                ProtoWriter.WriteInt32(4, writer);
                break;
            case (AttribType)5:
                ProtoWriter.WriteInt32(5, writer);
                break;
            case (AttribType)6:
                ProtoWriter.WriteInt32(6, writer);
                break;
            case (AttribType)7:
                ProtoWriter.WriteInt32(7, writer);
                break;
            case (AttribType)8:
                ProtoWriter.WriteInt32(8, writer);
                break;
            case (AttribType)9:
                ProtoWriter.WriteInt32(9, writer);
                break;
            case (AttribType)10:
                ProtoWriter.WriteInt32(10, writer);
                break;
            case (AttribType)11:
                ProtoWriter.WriteInt32(11, writer);
                break;
            case (AttribType)12:
                ProtoWriter.WriteInt32(12, writer);
                break;
            case (AttribType)13:
                ProtoWriter.WriteInt32(13, writer);
                break;
            case (AttribType)14:
                ProtoWriter.WriteInt32(14, writer);
                break;
            // A value outside 1 to 14, including the enum default of 0, goes to ThrowEnumException
            // after the header has already been written.
            default:
                ProtoWriter.ThrowEnumException(writer, instance);
                break;
        }
    }
}
