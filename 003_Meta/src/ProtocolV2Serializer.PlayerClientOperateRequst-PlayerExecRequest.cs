/*
 * Converts a set of player message types to and from the protocol buffers wire format, as one part
 * of a partial TypeModel class. Each message has a static Write that sends its fields in
 * field-number order through ProtoWriter, and a static Read that loops over field headers from
 * ProtoReader and assigns the matching properties. Lists of nested messages are written and read
 * as length-delimited sub-items by calling the Write and Read overloads for the element type.
 * Fields a Read does not recognise are kept as extension data on the object and written back at
 * the end of Write, so they survive a round trip. Read accepts an existing instance or null,
 * creates the object lazily, and always returns a non-null instance.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtocolV2Serializer : TypeModel
{
    /// <summary>
    /// This message has no known fields, so every field in the stream is stored whole as extension
    /// data on the object, and a later Write of the same instance can emit it again.
    /// </summary>
    static protocol.v2.PlayerCheckFinishPayRequest Read(protocol.v2.PlayerCheckFinishPayRequest __type, ProtoBuf.ProtoReader __reader)
    {
        int num;
        while ((num = __reader.ReadFieldHeader()) > 0)
        {
            // The instance is created on the first field only when the caller passed null.
            // NoteObject registers it with the reader before any content is attached to it.
            if (__type==null) { __type = new protocol.v2.PlayerCheckFinishPayRequest(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            __reader.AppendExtensionData((ProtoBuf.IExtensible)__type);
        }
        // Reached when the stream held no fields at all, as with a zero-length message. An empty
        // instance is still returned, so callers never receive null.
        if (__type==null) { __type = new protocol.v2.PlayerCheckFinishPayRequest(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
        return __type;
    }

    /// <summary>
    /// Writes operateType as field 1 and then any extension data kept on the instance.
    /// </summary>
    static void Write(protocol.v2.PlayerClientOperateRequst __type_caster, ProtoBuf.ProtoWriter writer)
    {
        // Exact-type check: any instance whose runtime type is not exactly this message type is
        // rejected through ThrowUnexpectedSubtype, because this field layout covers only the
        // declared type.
        if (__type_caster.GetType() != typeof(protocol.v2.PlayerClientOperateRequst)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerClientOperateRequst), __type_caster.GetType());
            int val = __type_caster.operateType;
            // Field 1 is written even when operateType is 0, unlike the fields elsewhere that skip
            // their default. For example, operateType 3 becomes tag byte 0x08 ((1 << 3) | 0 for
            // varint) followed by 0x03, and 0 becomes 0x08 0x00.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val, writer);

        // Unknown fields captured by an earlier Read on this instance are appended after the known
        // fields. The field order on the wire can therefore differ from the input, but the data is
        // still sent.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type_caster, writer);
    }
    static protocol.v2.PlayerClientOperateRequst Read(protocol.v2.PlayerClientOperateRequst __type, ProtoBuf.ProtoReader __reader)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. Any positive field number selects a case.
        while ((num = __reader.ReadFieldHeader())>0)
        switch(num) {
        case 1:
            {
            // The instance is created lazily, so a caller-supplied object is filled in place
            // rather than replaced.
            if (__type==null) { __type = new protocol.v2.PlayerClientOperateRequst(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            int val = __reader.ReadInt32();
            // A repeated field 1 in the stream overwrites the earlier value, so the last
            // occurrence wins.
            __type.operateType = val;
            }
        break;
        default:
            // Unrecognised field numbers are stored in the object's extension data. This consumes
            // the field's payload, so the loop can go on to the next header.
            if (__type==null) { __type = new protocol.v2.PlayerClientOperateRequst(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            __reader.AppendExtensionData((ProtoBuf.IExtensible)__type);
        break;
        }
        // Covers an empty message, so the method returns a fresh object instead of null.
        if (__type==null) { __type = new protocol.v2.PlayerClientOperateRequst(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
        return __type;
    }

    /// <summary>
    /// Writes the counter list as repeated field 1, one length-delimited sub-message per element.
    /// </summary>
    static void Write(protocol.v2.PlayerCounterChangeNotify __type_caster, ProtoBuf.ProtoWriter writer)
    {
        if (__type_caster.GetType() != typeof(protocol.v2.PlayerCounterChangeNotify)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerCounterChangeNotify), __type_caster.GetType());
            System.Collections.Generic.List<protocol.v2.PeriodCounterItemInfo> val = __type_caster.counter;
            // A null list writes nothing, and so does an empty one, so a reader cannot tell the
            // two cases apart.
            if (val != null)
            {
                System.Collections.Generic.List<protocol.v2.PeriodCounterItemInfo>.Enumerator en = val.GetEnumerator();
                while (en.MoveNext())
                {
                    // Each element is its own field-1 entry with wire type String
                    // (length-delimited), which is tag byte 0x0A. The elements are written one
                    // entry at a time rather than packed.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    // StartSubItem opens a length-prefixed region for the element, the element's
                    // Write fills it, and EndSubItem with the same token closes it and settles the
                    // length. The three calls must stay paired in this order.
                    SubItemToken __token_val = ProtoBuf.ProtoWriter.StartSubItem(en.Current, writer);
                    Write(en.Current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(__token_val, writer);
                }
            }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type_caster, writer);
    }
    /// <summary>
    /// Reads repeated field 1 into PeriodCounterItemInfo elements. All other fields go to extension
    /// data.
    /// </summary>
    static protocol.v2.PlayerCounterChangeNotify Read(protocol.v2.PlayerCounterChangeNotify __type, ProtoBuf.ProtoReader __reader)
    {
        int num;
        while ((num = __reader.ReadFieldHeader())>0)
        switch(num) {
        case 1:
            {
            if (__type==null) { __type = new protocol.v2.PlayerCounterChangeNotify(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            System.Collections.Generic.List<protocol.v2.PeriodCounterItemInfo> val = __type.counter;
            if (val == null) val = new System.Collections.Generic.List<protocol.v2.PeriodCounterItemInfo>();
            // The current field number is kept so the do-while can go on reading elements while
            // the next header repeats the same number. For example, three consecutive field-1
            // entries are read in one pass through case 1. A header with a different number is
            // left for the outer loop.
            int fieldNumber_val = __reader.FieldNumber;
            do
            {
                System.Collections.Generic.List<protocol.v2.PeriodCounterItemInfo> __pbn__val = val;
                // StartSubItem limits the reader to this element's length prefix, so the nested
                // Read sees end of message (header 0) at the element's end. EndSubItem then
                // restores the outer limit.
                ProtoBuf.SubItemToken __token_val = ProtoBuf.ProtoReader.StartSubItem(__reader);
                // Passing null makes the element reader create a fresh PeriodCounterItemInfo for
                // each entry.
                protocol.v2.PeriodCounterItemInfo __pbn__val_item = Read((protocol.v2.PeriodCounterItemInfo)null, __reader);
                ProtoBuf.ProtoReader.EndSubItem(__token_val, __reader);
                __pbn__val.Add(__pbn__val_item);
            }
            while (__reader.TryReadFieldHeader(fieldNumber_val));
            }
        break;
        default:
            if (__type==null) { __type = new protocol.v2.PlayerCounterChangeNotify(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            __reader.AppendExtensionData((ProtoBuf.IExtensible)__type);
        break;
        }
        if (__type==null) { __type = new protocol.v2.PlayerCounterChangeNotify(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
        return __type;
    }

    /// <summary>
    /// Writes state, birthday, province and signature as fields 1 to 4. Only state is sent
    /// unconditionally.
    /// </summary>
    static void Write(protocol.v2.PlayerEditInformationAnswer __type_caster, ProtoBuf.ProtoWriter writer)
    {
        if (__type_caster.GetType() != typeof(protocol.v2.PlayerEditInformationAnswer)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerEditInformationAnswer), __type_caster.GetType());
            // state is written even when it is 0, so field 1 is present in every serialised
            // answer.
            int val = __type_caster.state;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            int val3ators = __type_caster.birthday;
            // A birthday of 0 produces no bytes, so reading the message back leaves birthday at
            // whatever value the new object started with.
            if (val3ators != default(int))
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val3ators, writer);
            }
            string val1 = __type_caster.province;
            // Null and empty strings both skip field 3. For example, province "" writes nothing,
            // while "a" writes tag 0x1A ((3 << 3) | 2), length 1 and the single byte for 'a'.
            if (val1 != null && val1 != string.Empty)
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val1, writer);
            }
            string val2 = __type_caster.signature;
            // The same null-or-empty rule applies to signature on field 4.
            if (val2 != null && val2 != string.Empty)
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val2, writer);
            }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type_caster, writer);
    }
    /// <summary>
    /// Fields may arrive in any order. Each case assigns only its own property, and a field that
    /// appears again overwrites the earlier value.
    /// </summary>
    static protocol.v2.PlayerEditInformationAnswer Read(protocol.v2.PlayerEditInformationAnswer __type, ProtoBuf.ProtoReader __reader)
    {
        int num;
        while ((num = __reader.ReadFieldHeader())>0)
        switch(num) {
        case 1:
            {
            if (__type==null) { __type = new protocol.v2.PlayerEditInformationAnswer(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            int val = __reader.ReadInt32();
            __type.state = val;
            }
        break;
        case 2:
            {
            if (__type==null) { __type = new protocol.v2.PlayerEditInformationAnswer(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            int val3ators = __reader.ReadInt32();
            __type.birthday = val3ators;
            }
        break;
        case 3:
            {
            if (__type==null) { __type = new protocol.v2.PlayerEditInformationAnswer(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            string val1 = __reader.ReadString();
            // A null from ReadString leaves province at its existing value instead of clearing it.
            if (val1!=null) __type.province = val1;
            }
        break;
        case 4:
            {
            if (__type==null) { __type = new protocol.v2.PlayerEditInformationAnswer(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            string val2 = __reader.ReadString();
            if (val2!=null) __type.signature = val2;
            }
        break;
        default:
            if (__type==null) { __type = new protocol.v2.PlayerEditInformationAnswer(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            __reader.AppendExtensionData((ProtoBuf.IExtensible)__type);
        break;
        }
        if (__type==null) { __type = new protocol.v2.PlayerEditInformationAnswer(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
        return __type;
    }

    /// <summary>
    /// Carries the same birthday, province and signature values as the answer, but numbered 1 to 3
    /// with no state. The two types' wire layouts are therefore not interchangeable.
    /// </summary>
    static void Write(protocol.v2.PlayerEditInformationRequest __type_caster, ProtoBuf.ProtoWriter writer)
    {
        if (__type_caster.GetType() != typeof(protocol.v2.PlayerEditInformationRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerEditInformationRequest), __type_caster.GetType());
            int val = __type_caster.birthday;
            // A birthday of 0 is skipped here too, so the reader cannot tell an explicit 0 from a
            // field that was never sent.
            if (val != default(int))
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            string val1 = __type_caster.province;
            if (val1 != null && val1 != string.Empty)
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val1, writer);
            }
            string val2 = __type_caster.signature;
            if (val2 != null && val2 != string.Empty)
            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val2, writer);
            }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type_caster, writer);
    }
    /// <summary>
    /// Maps field 1 to birthday, 2 to province and 3 to signature. Any other number becomes
    /// extension data.
    /// </summary>
    static protocol.v2.PlayerEditInformationRequest Read(protocol.v2.PlayerEditInformationRequest __type, ProtoBuf.ProtoReader __reader)
    {
        int num;
        while ((num = __reader.ReadFieldHeader())>0)
        switch(num) {
        case 1:
            {
            if (__type==null) { __type = new protocol.v2.PlayerEditInformationRequest(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            int val = __reader.ReadInt32();
            __type.birthday = val;
            }
        break;
        case 2:
            {
            if (__type==null) { __type = new protocol.v2.PlayerEditInformationRequest(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            string val1 = __reader.ReadString();
            // String fields are assigned only when ReadString yields a non-null value.
            if (val1!=null) __type.province = val1;
            }
        break;
        case 3:
            {
            if (__type==null) { __type = new protocol.v2.PlayerEditInformationRequest(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            string val2 = __reader.ReadString();
            if (val2!=null) __type.signature = val2;
            }
        break;
        default:
            if (__type==null) { __type = new protocol.v2.PlayerEditInformationRequest(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            __reader.AppendExtensionData((ProtoBuf.IExtensible)__type);
        break;
        }
        if (__type==null) { __type = new protocol.v2.PlayerEditInformationRequest(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
        return __type;
    }

    /// <summary>
    /// Writes uid as field 1 unconditionally, so even a uid of 0 is sent as 0x08 0x00.
    /// </summary>
    static void Write(protocol.v2.PlayerEndSpeakNotify __type_caster, ProtoBuf.ProtoWriter writer)
    {
        if (__type_caster.GetType() != typeof(protocol.v2.PlayerEndSpeakNotify)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerEndSpeakNotify), __type_caster.GetType());
            int val = __type_caster.uid;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val, writer);

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type_caster, writer);
    }
    static protocol.v2.PlayerEndSpeakNotify Read(protocol.v2.PlayerEndSpeakNotify __type, ProtoBuf.ProtoReader __reader)
    {
        int num;
        while ((num = __reader.ReadFieldHeader())>0)
        switch(num) {
        case 1:
            {
            if (__type==null) { __type = new protocol.v2.PlayerEndSpeakNotify(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            // uid is read as a varint int32. A negative uid written by the matching Write arrives
            // back as the same negative number.
            int val = __reader.ReadInt32();
            __type.uid = val;
            }
        break;
        default:
            if (__type==null) { __type = new protocol.v2.PlayerEndSpeakNotify(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            __reader.AppendExtensionData((ProtoBuf.IExtensible)__type);
        break;
        }
        if (__type==null) { __type = new protocol.v2.PlayerEndSpeakNotify(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
        return __type;
    }

    /// <summary>
    /// This message has no known fields of its own. Only the extension data kept from an earlier
    /// Read is written, and an instance without any serialises to zero bytes.
    /// </summary>
    static void Write(protocol.v2.PlayerEndSpeakRequest __type_caster, ProtoBuf.ProtoWriter writer)
    {
        if (__type_caster.GetType() != typeof(protocol.v2.PlayerEndSpeakRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerEndSpeakRequest), __type_caster.GetType());
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type_caster, writer);
    }
    /// <summary>
    /// As with the other field-less message, every incoming field is kept as extension data so that
    /// it can be written back unchanged.
    /// </summary>
    static protocol.v2.PlayerEndSpeakRequest Read(protocol.v2.PlayerEndSpeakRequest __type, ProtoBuf.ProtoReader __reader)
    {
        int num;
        while ((num = __reader.ReadFieldHeader())>0)
        {
            if (__type==null) { __type = new protocol.v2.PlayerEndSpeakRequest(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            __reader.AppendExtensionData((ProtoBuf.IExtensible)__type);
        }
        if (__type==null) { __type = new protocol.v2.PlayerEndSpeakRequest(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
        return __type;
    }

    /// <summary>
    /// Writes state as field 1 only when it is non-zero, so an answer whose state is 0 and which
    /// has no extension data produces an empty message.
    /// </summary>
    static void Write(protocol.v2.PlayerExchangeGiftBagAnswer __type_caster, ProtoBuf.ProtoWriter writer)
    {
        if (__type_caster.GetType() != typeof(protocol.v2.PlayerExchangeGiftBagAnswer)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerExchangeGiftBagAnswer), __type_caster.GetType());
            int val = __type_caster.state;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type_caster, writer);
    }
    static protocol.v2.PlayerExchangeGiftBagAnswer Read(protocol.v2.PlayerExchangeGiftBagAnswer __type, ProtoBuf.ProtoReader __reader)
    {
        int num;
        while ((num = __reader.ReadFieldHeader())>0)
        switch(num) {
        case 1:
            {
            if (__type==null) { __type = new protocol.v2.PlayerExchangeGiftBagAnswer(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            int val = __reader.ReadInt32();
            // An absent field 1 leaves state untouched, which matches the writer's rule of
            // skipping 0.
            __type.state = val;
            }
        break;
        default:
            if (__type==null) { __type = new protocol.v2.PlayerExchangeGiftBagAnswer(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            __reader.AppendExtensionData((ProtoBuf.IExtensible)__type);
        break;
        }
        if (__type==null) { __type = new protocol.v2.PlayerExchangeGiftBagAnswer(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
        return __type;
    }

    /// <summary>
    /// Writes the code string as field 1.
    /// </summary>
    static void Write(protocol.v2.PlayerExchangeGiftBagRequst __type_caster, ProtoBuf.ProtoWriter writer)
    {
        if (__type_caster.GetType() != typeof(protocol.v2.PlayerExchangeGiftBagRequst)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerExchangeGiftBagRequst), __type_caster.GetType());
            string val = __type_caster.code;
            // Only null is skipped here: an empty code is still written as field 1 with length 0
            // (bytes 0x0A 0x00). The other string fields in this class skip empty strings.
            if (val != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val, writer);
            }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type_caster, writer);
    }
    static protocol.v2.PlayerExchangeGiftBagRequst Read(protocol.v2.PlayerExchangeGiftBagRequst __type, ProtoBuf.ProtoReader __reader)
    {
        int num;
        while ((num = __reader.ReadFieldHeader())>0)
        switch(num) {
        case 1:
            {
            if (__type==null) { __type = new protocol.v2.PlayerExchangeGiftBagRequst(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            string val = __reader.ReadString();
            // An empty code on the wire is read back as an empty string and assigned, so the
            // difference between null and "" is kept across a round trip.
            if (val!=null) __type.code = val;
            }
        break;
        default:
            if (__type==null) { __type = new protocol.v2.PlayerExchangeGiftBagRequst(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            __reader.AppendExtensionData((ProtoBuf.IExtensible)__type);
        break;
        }
        if (__type==null) { __type = new protocol.v2.PlayerExchangeGiftBagRequst(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
        return __type;
    }

    /// <summary>
    /// Writes ender (field 1), type (2), state (3) and the extra list (repeated field 4), followed
    /// by any extension data.
    /// </summary>
    static void Write(protocol.v2.PlayerExecAnswer __type_caster, ProtoBuf.ProtoWriter writer)
    {
        if (__type_caster.GetType() != typeof(protocol.v2.PlayerExecAnswer)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerExecAnswer), __type_caster.GetType());
            string val = __type_caster.ender;
            // ender is skipped when it is null or empty, while type and state below are always
            // written, even when 0.
            if (val != null && val != string.Empty)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                ProtoBuf.ProtoWriter.WriteString(val, writer);
            }
            int val1 = __type_caster.type;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
            int val2 = __type_caster.state;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
            // extra is written element by element as length-delimited sub-messages. A null or
            // empty list adds no bytes.
            System.Collections.Generic.List<protocol.v2.IntIntME> val3ators = __type_caster.extra;
            if (val3ators != null)
            {
                System.Collections.Generic.List<protocol.v2.IntIntME>.Enumerator en = val3ators.GetEnumerator();
                while (en.MoveNext())
                {
                    // Field 4 with wire type String gives tag byte 0x22 ((4 << 3) | 2) before each
                    // element's length prefix.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    // Each IntIntME element is wrapped in its own sub-item, and its overload of
                    // Write fills the region between StartSubItem and EndSubItem.
                    SubItemToken __token_val = ProtoBuf.ProtoWriter.StartSubItem(en.Current, writer);
                    Write(en.Current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(__token_val, writer);
                }
            }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type_caster, writer);
    }
    /// <summary>
    /// Reads ender, type, state and the extra elements. Unknown fields are kept as extension data.
    /// </summary>
    static protocol.v2.PlayerExecAnswer Read(protocol.v2.PlayerExecAnswer __type, ProtoBuf.ProtoReader __reader)
    {
        int num;
        while ((num = __reader.ReadFieldHeader())>0)
        switch(num) {
        case 1:
            {
            if (__type==null) { __type = new protocol.v2.PlayerExecAnswer(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            string val = __reader.ReadString();
            if (val!=null) __type.ender = val;
            }
        break;
        case 2:
            {
            if (__type==null) { __type = new protocol.v2.PlayerExecAnswer(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            int val1 = __reader.ReadInt32();
            __type.type = val1;
            }
        break;
        case 3:
            {
            if (__type==null) { __type = new protocol.v2.PlayerExecAnswer(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            int val2 = __reader.ReadInt32();
            __type.state = val2;
            }
        break;
        case 4:
            {
            if (__type==null) { __type = new protocol.v2.PlayerExecAnswer(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            System.Collections.Generic.List<protocol.v2.IntIntME> val3ators = __type.extra;
            if (val3ators == null) val3ators = new System.Collections.Generic.List<protocol.v2.IntIntME>();
            // The do-while keeps reading IntIntME elements while consecutive headers carry field
            // 4. Elements split by other fields are picked up again on later passes through this
            // case.
            int fieldNumber_val = __reader.FieldNumber;
            do
            {
                System.Collections.Generic.List<protocol.v2.IntIntME> __pbn__val3ators = val3ators;
                // Each element gets its own sub-item scope, so the IntIntME reader stops at that
                // element's length boundary.
                ProtoBuf.SubItemToken __token_val = ProtoBuf.ProtoReader.StartSubItem(__reader);
                protocol.v2.IntIntME __pbn__val3tors_item = Read((protocol.v2.IntIntME)null, __reader);
                ProtoBuf.ProtoReader.EndSubItem(__token_val, __reader);
                __pbn__val3ators.Add(__pbn__val3tors_item);
            }
            while (__reader.TryReadFieldHeader(fieldNumber_val));
            }
        break;
        default:
            if (__type==null) { __type = new protocol.v2.PlayerExecAnswer(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            __reader.AppendExtensionData((ProtoBuf.IExtensible)__type);
        break;
        }
        if (__type==null) { __type = new protocol.v2.PlayerExecAnswer(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
        return __type;
    }

    /// <summary>
    /// Writes oper (1) and uid (2) only when they are non-zero, type (3) always, and the extra list
    /// as repeated field 4.
    /// </summary>
    static void Write(protocol.v2.PlayerExecNotify __type_caster, ProtoBuf.ProtoWriter writer)
    {
        if (__type_caster.GetType() != typeof(protocol.v2.PlayerExecNotify)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerExecNotify), __type_caster.GetType());
            int val = __type_caster.oper;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            int val1 = __type_caster.uid;
            if (val1 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val1, writer);
            }
            int val2 = __type_caster.type;
            // type has no default check, so a notify always contains field 3 even when both oper
            // and uid are 0.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val2, writer);
            System.Collections.Generic.List<protocol.v2.IntIntME> val3ators = __type_caster.extra;
            if (val3ators != null)
            {
                System.Collections.Generic.List<protocol.v2.IntIntME>.Enumerator en = val3ators.GetEnumerator();
                while (en.MoveNext())
                {
                    // Each extra element is emitted as its own field-4 entry with tag 0x22 and a
                    // length prefix.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
                    SubItemToken __token_val = ProtoBuf.ProtoWriter.StartSubItem(en.Current, writer);
                    Write(en.Current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(__token_val, writer);
                }
            }

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type_caster, writer);
    }
    /// <summary>
    /// Mirrors the notify writer: fields 1 to 3 are varint int32 values, and field 4 gathers
    /// IntIntME sub-messages.
    /// </summary>
    static protocol.v2.PlayerExecNotify Read(protocol.v2.PlayerExecNotify __type, ProtoBuf.ProtoReader __reader)
    {
        int num;
        while ((num = __reader.ReadFieldHeader())>0)
        switch(num) {
        case 1:
            {
            if (__type==null) { __type = new protocol.v2.PlayerExecNotify(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            int val = __reader.ReadInt32();
            __type.oper = val;
            }
        break;
        case 2:
            {
            if (__type==null) { __type = new protocol.v2.PlayerExecNotify(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            int val1 = __reader.ReadInt32();
            __type.uid = val1;
            }
        break;
        case 3:
            {
            if (__type==null) { __type = new protocol.v2.PlayerExecNotify(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            int val2 = __reader.ReadInt32();
            __type.type = val2;
            }
        break;
        case 4:
            {
            if (__type==null) { __type = new protocol.v2.PlayerExecNotify(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            System.Collections.Generic.List<protocol.v2.IntIntME> val3ators = __type.extra;
            if (val3ators == null) val3ators = new System.Collections.Generic.List<protocol.v2.IntIntME>();
            // The saved field number lets the loop read a run of consecutive field-4 elements
            // before returning to the outer header loop.
            int fieldNumber_val = __reader.FieldNumber;
            do
            {
                System.Collections.Generic.List<protocol.v2.IntIntME> __pbn__val3ators = val3ators;
                ProtoBuf.SubItemToken __token_val = ProtoBuf.ProtoReader.StartSubItem(__reader);
                // A null target makes the element reader allocate a new IntIntME for every entry.
                protocol.v2.IntIntME __pbn__val3tors_item = Read((protocol.v2.IntIntME)null, __reader);
                ProtoBuf.ProtoReader.EndSubItem(__token_val, __reader);
                __pbn__val3ators.Add(__pbn__val3tors_item);
            }
            while (__reader.TryReadFieldHeader(fieldNumber_val));
            }
        break;
        default:
            if (__type==null) { __type = new protocol.v2.PlayerExecNotify(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            __reader.AppendExtensionData((ProtoBuf.IExtensible)__type);
        break;
        }
        if (__type==null) { __type = new protocol.v2.PlayerExecNotify(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
        return __type;
    }

    /// <summary>
    /// Writes objs as field 1 only when it is non-zero, then type as field 2 unconditionally. For
    /// example, objs 0 and type 2 serialise to 0x10 0x02.
    /// </summary>
    static void Write(protocol.v2.PlayerExecRequest __type_caster, ProtoBuf.ProtoWriter writer)
    {
        if (__type_caster.GetType() != typeof(protocol.v2.PlayerExecRequest)) TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerExecRequest), __type_caster.GetType());
            int val = __type_caster.objs;
            if (val != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(val, writer);
            }
            int val1 = __type_caster.type;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(val1, writer);

        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)__type_caster, writer);
    }
    /// <summary>
    /// An absent objs field leaves the property unchanged, which matches the writer skipping 0.
    /// type is assigned whenever field 2 appears.
    /// </summary>
    static protocol.v2.PlayerExecRequest Read(protocol.v2.PlayerExecRequest __type, ProtoBuf.ProtoReader __reader)
    {
        int num;
        while ((num = __reader.ReadFieldHeader())>0)
        switch(num) {
        case 1:
            {
            if (__type==null) { __type = new protocol.v2.PlayerExecRequest(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            int val = __reader.ReadInt32();
            __type.objs = val;
            }
        break;
        case 2:
            {
            if (__type==null) { __type = new protocol.v2.PlayerExecRequest(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            int val1 = __reader.ReadInt32();
            __type.type = val1;
            }
        break;
        default:
            // Any field other than 1 or 2 is kept as extension data, so it is written again by a
            // later Write of this instance.
            if (__type==null) { __type = new protocol.v2.PlayerExecRequest(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
            __reader.AppendExtensionData((ProtoBuf.IExtensible)__type);
        break;
        }
        if (__type==null) { __type = new protocol.v2.PlayerExecRequest(); ProtoBuf.ProtoReader.NoteObject(__type, __reader); }
        return __type;
    }

}
