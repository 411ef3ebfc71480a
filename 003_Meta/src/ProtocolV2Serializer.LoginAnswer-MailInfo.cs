/*
 * Converts several protocol.v2 message types to and from the protobuf wire format:
 * LocalPlayerInfo, LoginAnswer, LoginRequest, the LoginState enum, and the mail types
 * MailContentInfo, MailHeadInfo and MailInfo. Every Write checks that the object is exactly the
 * expected type, emits its non-default fields by field number, and then appends any unknown fields
 * it kept from an earlier read. Every Read loops over field headers and merges the values into the
 * instance it was given, or into one it creates on first need, so it never returns null. Nested
 * messages pass through matching Write and Read overloads on this partial class, bracketed by
 * StartSubItem/EndSubItem so the reader or writer knows where each nested message ends.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
public sealed partial class ProtocolV2Serializer : TypeModel
{
    /// <summary>
    /// Merges one LocalPlayerInfo from source into instance, or into a new object when instance is
    /// null. Fields in the stream overwrite current values and absent fields keep theirs, so
    /// passing an existing object updates it rather than replacing it.
    /// </summary>
    private static protocol.v2.LocalPlayerInfo Read(protocol.v2.LocalPlayerInfo instance, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns the next field number, or zero at the end of the message or of
        // the enclosing sub-item, which ends the loop.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int num2;
            switch (num)
            {
            case 1:
                // The object is created lazily, inside the first field seen, so a null argument
                // gets an instance whatever order the fields arrive in; every case repeats this
                // guard.
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo = new protocol.v2.LocalPlayerInfo();
                    // NoteObject records the new object with the reader before any of its fields
                    // are filled, so the reader can track the object while the rest of the message
                    // is read.
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo, source);
                    instance = localPlayerInfo;
                }
                // Int32 fields are assigned directly, so a repeated occurrence of the same field
                // number leaves the last value read.
                num2 = (instance.uid = source.ReadInt32());
                break;
            case 2:
            {
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo2 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo2, source);
                    instance = localPlayerInfo2;
                }
                // The result is assigned only when it is not null, so the current name survives if
                // the reader yields no string.
                string text3 = source.ReadString();
                if (text3 != null)
                {
                    instance.name = text3;
                }
                break;
            }
            case 3:
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo3 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo3, source);
                    instance = localPlayerInfo3;
                }
                num2 = (instance.sex = source.ReadInt32());
                break;
            case 4:
            {
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo4 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo4, source);
                    instance = localPlayerInfo4;
                }
                string text3 = source.ReadString();
                if (text3 != null)
                {
                    instance.portrait = text3;
                }
                break;
            }
            // Field numbers 5 and 6 have no case here, so if they occur they go to the default
            // branch and are kept as extension data.
            case 7:
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo5 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo5, source);
                    instance = localPlayerInfo5;
                }
                num2 = (instance.gold = source.ReadInt32());
                break;
            case 8:
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo6 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo6, source);
                    instance = localPlayerInfo6;
                }
                num2 = (instance.money = source.ReadInt32());
                break;
            case 9:
            {
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo7 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo7, source);
                    instance = localPlayerInfo7;
                }
                string text3 = source.ReadString();
                if (text3 != null)
                {
                    instance.serverId = text3;
                }
                break;
            }
            case 10:
            {
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo8 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo8, source);
                    instance = localPlayerInfo8;
                }
                // StartSubItem marks the length-limited range of the nested message; the nested
                // Read stops at its end, and EndSubItem checks that it was fully consumed and
                // moves the reader past it.
                SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                // The current equips object is passed in, so the nested Read merges into it and
                // creates a new EquipInfo only when equips was null.
                protocol.v2.EquipInfo subValue = Read(instance.equips, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                protocol.v2.EquipInfo equipInfo = subValue;
                // The nested Read always returns an object, so equips ends up holding the merged
                // result after this field.
                if (equipInfo != null)
                {
                    instance.equips = equipInfo;
                }
                break;
            }
            case 11:
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo9 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo9, source);
                    instance = localPlayerInfo9;
                }
                num2 = (instance.vipLevel = source.ReadInt32());
                break;
            case 12:
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo10 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo10, source);
                    instance = localPlayerInfo10;
                }
                num2 = (instance.liveness = source.ReadInt32());
                break;
            case 13:
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo11 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo11, source);
                    instance = localPlayerInfo11;
                }
                num2 = (instance.lastRoomId = source.ReadInt32());
                break;
            case 14:
            {
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo12 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo12, source);
                    instance = localPlayerInfo12;
                }
                string text3 = source.ReadString();
                if (text3 != null)
                {
                    instance.issueSecretKey = text3;
                }
                break;
            }
            case 15:
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo13 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo13, source);
                    instance = localPlayerInfo13;
                }
                num2 = (instance.rechargeNum = source.ReadInt32());
                break;
            case 16:
            {
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo14 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo14, source);
                    instance = localPlayerInfo14;
                }
                string text3 = source.ReadString();
                if (text3 != null)
                {
                    instance.accid = text3;
                }
                break;
            }
            case 17:
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo15 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo15, source);
                    instance = localPlayerInfo15;
                }
                num2 = (instance.expendMoneyTotal = source.ReadInt32());
                break;
            case 18:
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo16 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo16, source);
                    instance = localPlayerInfo16;
                }
                num2 = (instance.expendGoldTotal = source.ReadInt32());
                break;
            case 19:
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo17 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo17, source);
                    instance = localPlayerInfo17;
                }
                num2 = (instance.goldWE = source.ReadInt32());
                break;
            case 20:
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo18 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo18, source);
                    instance = localPlayerInfo18;
                }
                num2 = (instance.seasonScore = source.ReadInt32());
                break;
            case 21:
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo19 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo19, source);
                    instance = localPlayerInfo19;
                }
                num2 = (instance.birthday = source.ReadInt32());
                break;
            case 22:
            {
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo20 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo20, source);
                    instance = localPlayerInfo20;
                }
                string text3 = source.ReadString();
                if (text3 != null)
                {
                    instance.province = text3;
                }
                break;
            }
            case 23:
            {
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo21 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo21, source);
                    instance = localPlayerInfo21;
                }
                string text3 = source.ReadString();
                if (text3 != null)
                {
                    instance.signature = text3;
                }
                break;
            }
            case 24:
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo22 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo22, source);
                    instance = localPlayerInfo22;
                }
                num2 = (instance.wallet = source.ReadInt32());
                break;
            case 25:
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo23 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo23, source);
                    instance = localPlayerInfo23;
                }
                num2 = (instance.photoSize = source.ReadInt32());
                break;
            // Any field number without a case, including numbers this class has no member for, is
            // stored rather than dropped.
            default:
                if (instance == null)
                {
                    protocol.v2.LocalPlayerInfo localPlayerInfo24 = new protocol.v2.LocalPlayerInfo();
                    ProtoBuf.ProtoReader.NoteObject(localPlayerInfo24, source);
                    instance = localPlayerInfo24;
                }
                // AppendExtensionData keeps the raw field on the instance so a later Write can
                // emit it again through ProtoWriter.AppendExtensionData.
                source.AppendExtensionData(instance);
                break;
            }
        }
        // An empty message, or an empty sub-item, reaches here with no field read; a blank
        // instance is created so callers never receive null.
        if (instance == null)
        {
            protocol.v2.LocalPlayerInfo localPlayerInfo25 = new protocol.v2.LocalPlayerInfo();
            ProtoBuf.ProtoReader.NoteObject(localPlayerInfo25, source);
            instance = localPlayerInfo25;
        }
        return instance;
    }
    /// <summary>
    /// Writes a LoginAnswer: state is always written, and the strings, flag and world info only
    /// when they hold a value, followed by any extension data.
    /// </summary>
    private static void Write(protocol.v2.LoginAnswer instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is handled; a derived object would have members these fields do not
        // cover, so it raises an error instead.
        if (instance.GetType() != typeof(protocol.v2.LoginAnswer))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.LoginAnswer), instance.GetType());
        }
        int num = instance.state;
        // Unlike the other fields, state is written even when it is zero, so a reader always sees
        // field 1 for a LoginAnswer.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        string text = instance.sessionId;
        // Null and empty strings are both skipped; for example a sessionId of "" writes nothing,
        // and a reader then keeps its own default for field 2.
        if (text != null && !(text == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        bool isTestAccounts = instance.isTestAccounts;
        // The flag is written only when true; false is the default, so leaving it out lets the
        // reader fall back to false.
        if (isTestAccounts)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(isTestAccounts, dest);
        }
        string text2 = instance.gameUser;
        if (text2 != null && !(text2 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text2, dest);
        }
        protocol.v2.WorldInfoProto worldInfo = instance.worldInfo;
        if (worldInfo != null)
        {
            // Nested messages use the length-delimited wire type, since the writer must prefix the
            // nested bytes with their length.
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            // StartSubItem and EndSubItem wrap the nested Write, so the length of the world info
            // bytes can be filled in after they are written.
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(worldInfo, dest);
            Write(worldInfo, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        string text3 = instance.extParameter;
        if (text3 != null && !(text3 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text3, dest);
        }
        // Unknown fields stored by an earlier Read are written last, after all known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Merges one LoginAnswer from source into instance, creating the object on the first field
    /// when instance is null; unknown fields become extension data.
    /// </summary>
    private static protocol.v2.LoginAnswer Read(protocol.v2.LoginAnswer instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int num2;
            switch (num)
            {
            case 1:
                if (instance == null)
                {
                    protocol.v2.LoginAnswer loginAnswer = new protocol.v2.LoginAnswer();
                    ProtoBuf.ProtoReader.NoteObject(loginAnswer, source);
                    instance = loginAnswer;
                }
                // State is read as a plain Int32 and stored without checking it against any
                // LoginState value.
                num2 = source.ReadInt32();
                instance.state = num2;
                break;
            case 2:
            {
                if (instance == null)
                {
                    protocol.v2.LoginAnswer loginAnswer2 = new protocol.v2.LoginAnswer();
                    ProtoBuf.ProtoReader.NoteObject(loginAnswer2, source);
                    instance = loginAnswer2;
                }
                string text3 = source.ReadString();
                if (text3 != null)
                {
                    instance.sessionId = text3;
                }
                break;
            }
            case 3:
                if (instance == null)
                {
                    protocol.v2.LoginAnswer loginAnswer3 = new protocol.v2.LoginAnswer();
                    ProtoBuf.ProtoReader.NoteObject(loginAnswer3, source);
                    instance = loginAnswer3;
                }
                // The boolean goes through a 0/1 integer and back; the stored value is true
                // exactly when ReadBoolean returned true.
                num2 = source.ReadBoolean() ? 1 : 0;
                instance.isTestAccounts = (num2 != 0);
                break;
            case 4:
            {
                if (instance == null)
                {
                    protocol.v2.LoginAnswer loginAnswer4 = new protocol.v2.LoginAnswer();
                    ProtoBuf.ProtoReader.NoteObject(loginAnswer4, source);
                    instance = loginAnswer4;
                }
                string text3 = source.ReadString();
                if (text3 != null)
                {
                    instance.gameUser = text3;
                }
                break;
            }
            case 5:
            {
                if (instance == null)
                {
                    protocol.v2.LoginAnswer loginAnswer5 = new protocol.v2.LoginAnswer();
                    ProtoBuf.ProtoReader.NoteObject(loginAnswer5, source);
                    instance = loginAnswer5;
                }
                SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                // An existing worldInfo is passed to the nested Read, so repeated field-5
                // occurrences merge into one object instead of replacing it.
                protocol.v2.WorldInfoProto subValue = Read(instance.worldInfo, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                protocol.v2.WorldInfoProto worldInfoProto = subValue;
                if (worldInfoProto != null)
                {
                    instance.worldInfo = worldInfoProto;
                }
                break;
            }
            case 6:
            {
                if (instance == null)
                {
                    protocol.v2.LoginAnswer loginAnswer6 = new protocol.v2.LoginAnswer();
                    ProtoBuf.ProtoReader.NoteObject(loginAnswer6, source);
                    instance = loginAnswer6;
                }
                string text3 = source.ReadString();
                if (text3 != null)
                {
                    instance.extParameter = text3;
                }
                break;
            }
            default:
                if (instance == null)
                {
                    protocol.v2.LoginAnswer loginAnswer7 = new protocol.v2.LoginAnswer();
                    ProtoBuf.ProtoReader.NoteObject(loginAnswer7, source);
                    instance = loginAnswer7;
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        // With no fields at all the reader still returns a new LoginAnswer, so state, sessionId
        // and the rest keep their constructor defaults.
        if (instance == null)
        {
            protocol.v2.LoginAnswer loginAnswer8 = new protocol.v2.LoginAnswer();
            ProtoBuf.ProtoReader.NoteObject(loginAnswer8, source);
            instance = loginAnswer8;
        }
        return instance;
    }
    /// <summary>
    /// Writes a LoginRequest: user, password and ssoType as fields 1 to 3, then any extension data.
    /// </summary>
    private static void Write(protocol.v2.LoginRequest instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(protocol.v2.LoginRequest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.LoginRequest), instance.GetType());
        }
        string text = instance.user;
        // User is tested only for null, so an empty user is still written as an empty field 1,
        // while empty password and ssoType are left out.
        if (text != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        string text2 = instance.password;
        if (text2 != null && !(text2 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text2, dest);
        }
        string text3 = instance.ssoType;
        if (text3 != null && !(text3 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text3, dest);
        }
        // Unknown fields captured when this request was read are copied back to the output here.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Merges one LoginRequest from source, with the same lazy creation and null-string guard as
    /// the other Read methods.
    /// </summary>
    private static protocol.v2.LoginRequest Read(protocol.v2.LoginRequest instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
            {
                if (instance == null)
                {
                    protocol.v2.LoginRequest loginRequest = new protocol.v2.LoginRequest();
                    ProtoBuf.ProtoReader.NoteObject(loginRequest, source);
                    instance = loginRequest;
                }
                string text3 = source.ReadString();
                if (text3 != null)
                {
                    instance.user = text3;
                }
                break;
            }
            case 2:
            {
                if (instance == null)
                {
                    protocol.v2.LoginRequest loginRequest2 = new protocol.v2.LoginRequest();
                    ProtoBuf.ProtoReader.NoteObject(loginRequest2, source);
                    instance = loginRequest2;
                }
                string text3 = source.ReadString();
                if (text3 != null)
                {
                    instance.password = text3;
                }
                break;
            }
            case 3:
            {
                if (instance == null)
                {
                    protocol.v2.LoginRequest loginRequest3 = new protocol.v2.LoginRequest();
                    ProtoBuf.ProtoReader.NoteObject(loginRequest3, source);
                    instance = loginRequest3;
                }
                string text3 = source.ReadString();
                if (text3 != null)
                {
                    instance.ssoType = text3;
                }
                break;
            }
            default:
                if (instance == null)
                {
                    protocol.v2.LoginRequest loginRequest4 = new protocol.v2.LoginRequest();
                    ProtoBuf.ProtoReader.NoteObject(loginRequest4, source);
                    instance = loginRequest4;
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        if (instance == null)
        {
            protocol.v2.LoginRequest loginRequest5 = new protocol.v2.LoginRequest();
            ProtoBuf.ProtoReader.NoteObject(loginRequest5, source);
            instance = loginRequest5;
        }
        return instance;
    }
    /// <summary>
    /// Writes a LoginState enum value wrapped as field 1 with a varint payload.
    /// </summary>
    private static void Write(protocol.v2.LoginState value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        // Each named member maps to a fixed wire number: SUCCEED to 0, VERIFY_ERR to 1, SYSTEM_ERR
        // to 2 and MAINTENANCE to 3.
        if (value == protocol.v2.LoginState.SUCCEED)
        {
            ProtoBuf.ProtoWriter.WriteInt32(0, dest);
        }
        else if (value == protocol.v2.LoginState.VERIFY_ERR)
        {
            ProtoBuf.ProtoWriter.WriteInt32(1, dest);
        }
        else if (value == protocol.v2.LoginState.SYSTEM_ERR)
        {
            ProtoBuf.ProtoWriter.WriteInt32(2, dest);
        }
        else if (value == protocol.v2.LoginState.MAINTENANCE)
        {
            ProtoBuf.ProtoWriter.WriteInt32(3, dest);
        }
        else if ((int)value == 1000)
        {
            // A value whose integer form is 1000 is also accepted and written as 1000, even though
            // it is matched by number rather than by a named member.
            ProtoBuf.ProtoWriter.WriteInt32(1000, dest);
        }
        else
        {
            // Any other value cannot be sent; for example casting 7 to LoginState and writing it
            // raises an enum error.
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
        }
    }
    /// <summary>
    /// Reads a LoginState from a varint; the value argument is not used and the result depends only
    /// on the number read.
    /// </summary>
    private static protocol.v2.LoginState Read(protocol.v2.LoginState value, ProtoBuf.ProtoReader source)
    {
        // Result starts at the enum default and is replaced by the branch that matches the number
        // read.
        protocol.v2.LoginState result = default(protocol.v2.LoginState);
        int num = source.ReadInt32();
        // Mapping is the reverse of Write: 0, 1, 2 and 3 become the four named members and 1000 is
        // cast directly.
        if (num == 0)
        {
            result = protocol.v2.LoginState.SUCCEED;
        }
        else if (num == 1)
        {
            result = protocol.v2.LoginState.VERIFY_ERR;
        }
        else if (num == 2)
        {
            result = protocol.v2.LoginState.SYSTEM_ERR;
        }
        else if (num == 3)
        {
            result = protocol.v2.LoginState.MAINTENANCE;
        }
        else if (num == 1000)
        {
            result = (protocol.v2.LoginState)1000;
        }
        else
        {
            // Any other number, for example 5, raises an enum error instead of producing an
            // unnamed value.
            source.ThrowEnumException(typeof(protocol.v2.LoginState), num);
        }
        return result;
    }
    /// <summary>
    /// Writes a MailContentInfo: sender id, theme, content, each attached item as a nested message,
    /// then sender name and extension data.
    /// </summary>
    private static void Write(protocol.v2.MailContentInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(protocol.v2.MailContentInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.MailContentInfo), instance.GetType());
        }
        int num = instance.fromUid;
        // A fromUid of 0 is the default and is not written, so a reader sees it as 0 either way.
        if (num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        string text = instance.theme;
        // Theme and content are tested only for null, so empty strings are still written as empty
        // fields.
        if (text != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        string text2 = instance.content;
        if (text2 != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text2, dest);
        }
        List<protocol.v2.OriginalItemInfo> item = instance.item;
        // A null item list writes nothing; an empty list also writes nothing, since the loop runs
        // zero times.
        if (item != null)
        {
            List<protocol.v2.OriginalItemInfo> list = item;
            int j = 0;
            protocol.v2.OriginalItemInfo value;
            // Items are written one by one, each with its own field-4 header, so three items
            // produce three separate length-delimited field-4 entries.
            while (j < list.Count)
            {
                value = list[j];
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
                // Each item is wrapped in its own sub-item so its length is written before its
                // bytes.
                SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                Write(value, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                int i = j;
                j = i + 1;
            }
        }
        string text3 = instance.sender;
        // Sender differs from theme and content: an empty sender is skipped as well as a null one.
        if (text3 != null && !(text3 == ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text3, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Merges one MailContentInfo from source; repeated item entries are read as a sequence of
    /// nested OriginalItemInfo messages.
    /// </summary>
    private static protocol.v2.MailContentInfo Read(protocol.v2.MailContentInfo instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int num3;
            switch (num)
            {
            case 1:
                if (instance == null)
                {
                    protocol.v2.MailContentInfo mailContentInfo = new protocol.v2.MailContentInfo();
                    ProtoBuf.ProtoReader.NoteObject(mailContentInfo, source);
                    instance = mailContentInfo;
                }
                // The value read is stored in fromUid; the num3 copy is not read afterwards.
                num3 = (instance.fromUid = source.ReadInt32());
                break;
            case 2:
            {
                if (instance == null)
                {
                    protocol.v2.MailContentInfo mailContentInfo2 = new protocol.v2.MailContentInfo();
                    ProtoBuf.ProtoReader.NoteObject(mailContentInfo2, source);
                    instance = mailContentInfo2;
                }
                string text4 = source.ReadString();
                if (text4 != null)
                {
                    instance.theme = text4;
                }
                break;
            }
            case 3:
            {
                if (instance == null)
                {
                    protocol.v2.MailContentInfo mailContentInfo3 = new protocol.v2.MailContentInfo();
                    ProtoBuf.ProtoReader.NoteObject(mailContentInfo3, source);
                    instance = mailContentInfo3;
                }
                string text4 = source.ReadString();
                if (text4 != null)
                {
                    instance.content = text4;
                }
                break;
            }
            case 4:
            {
                if (instance == null)
                {
                    protocol.v2.MailContentInfo mailContentInfo4 = new protocol.v2.MailContentInfo();
                    ProtoBuf.ProtoReader.NoteObject(mailContentInfo4, source);
                    instance = mailContentInfo4;
                }
                // When instance.item already holds a list, new entries are added after the ones it
                // already has.
                List<protocol.v2.OriginalItemInfo> list = instance.item;
                if (list == null)
                {
                    list = new List<protocol.v2.OriginalItemInfo>();
                }
                // The field number is saved so the loop below can keep reading entries only while
                // the next header repeats that same number.
                int fieldNumber = source.FieldNumber;
                // The current header is already field 4, so one item is read before checking for
                // more; TryReadFieldHeader consumes the next header only when it matches, so other
                // fields stay for the outer loop.
                do
                {
                    List<protocol.v2.OriginalItemInfo> list2 = list;
                    SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Each entry is read into a new OriginalItemInfo, since a default argument
                    // makes the nested Read create its own object.
                    protocol.v2.OriginalItemInfo item = Read(default(protocol.v2.OriginalItemInfo), source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    // Entries keep wire order; field-4 entries split by other fields come back
                    // through this case in a later pass of the outer loop.
                    list2.Add(item);
                }
                while (source.TryReadFieldHeader(fieldNumber));
                break;
            }
            case 5:
            {
                if (instance == null)
                {
                    protocol.v2.MailContentInfo mailContentInfo5 = new protocol.v2.MailContentInfo();
                    ProtoBuf.ProtoReader.NoteObject(mailContentInfo5, source);
                    instance = mailContentInfo5;
                }
                string text4 = source.ReadString();
                if (text4 != null)
                {
                    instance.sender = text4;
                }
                break;
            }
            default:
                if (instance == null)
                {
                    protocol.v2.MailContentInfo mailContentInfo6 = new protocol.v2.MailContentInfo();
                    ProtoBuf.ProtoReader.NoteObject(mailContentInfo6, source);
                    instance = mailContentInfo6;
                }
                // Unknown fields, including field numbers this class does not map, are kept on the
                // instance as extension data.
                source.AppendExtensionData(instance);
                break;
            }
        }
        // A mail content with no fields still comes back as a new object rather than null.
        if (instance == null)
        {
            protocol.v2.MailContentInfo mailContentInfo7 = new protocol.v2.MailContentInfo();
            ProtoBuf.ProtoReader.NoteObject(mailContentInfo7, source);
            instance = mailContentInfo7;
        }
        return instance;
    }
    /// <summary>
    /// Writes a MailHeadInfo: id, receipt time and two flags, each only when not at its default,
    /// then extension data.
    /// </summary>
    private static void Write(protocol.v2.MailHeadInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(protocol.v2.MailHeadInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.MailHeadInfo), instance.GetType());
        }
        string text = instance.id;
        // Id is tested only for null, so an empty id is still written as an empty field 1.
        if (text != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(text, dest);
        }
        int num = instance.receiptTime;
        // A receiptTime of 0 is skipped; for example a header with id "a", time 0, isRead false
        // and isGet true writes only fields 1 and 4.
        if (num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }
        bool isRead = instance.isRead;
        // Both flags are written only when true, so two false flags add no bytes.
        if (isRead)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(isRead, dest);
        }
        bool isGet = instance.isGet;
        if (isGet)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(isGet, dest);
        }
        // Extension data from an earlier read is written after the known fields.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Merges one MailHeadInfo from source, creating it lazily on the first field and always
    /// returning an object.
    /// </summary>
    private static protocol.v2.MailHeadInfo Read(protocol.v2.MailHeadInfo instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int num2;
            switch (num)
            {
            case 1:
            {
                if (instance == null)
                {
                    protocol.v2.MailHeadInfo mailHeadInfo = new protocol.v2.MailHeadInfo();
                    ProtoBuf.ProtoReader.NoteObject(mailHeadInfo, source);
                    instance = mailHeadInfo;
                }
                string text3 = source.ReadString();
                if (text3 != null)
                {
                    instance.id = text3;
                }
                break;
            }
            case 2:
                if (instance == null)
                {
                    protocol.v2.MailHeadInfo mailHeadInfo2 = new protocol.v2.MailHeadInfo();
                    ProtoBuf.ProtoReader.NoteObject(mailHeadInfo2, source);
                    instance = mailHeadInfo2;
                }
                // Receipt time is copied as read, with no range check on the integer.
                num2 = source.ReadInt32();
                instance.receiptTime = num2;
                break;
            case 3:
                if (instance == null)
                {
                    protocol.v2.MailHeadInfo mailHeadInfo3 = new protocol.v2.MailHeadInfo();
                    ProtoBuf.ProtoReader.NoteObject(mailHeadInfo3, source);
                    instance = mailHeadInfo3;
                }
                // Each boolean is read through a 0/1 integer, so the stored flag is true only when
                // ReadBoolean returned true.
                num2 = (source.ReadBoolean() ? 1 : 0);
                instance.isRead = (num2 != 0);
                break;
            case 4:
                if (instance == null)
                {
                    protocol.v2.MailHeadInfo mailHeadInfo4 = new protocol.v2.MailHeadInfo();
                    ProtoBuf.ProtoReader.NoteObject(mailHeadInfo4, source);
                    instance = mailHeadInfo4;
                }
                num2 = (source.ReadBoolean() ? 1 : 0);
                instance.isGet = (num2 != 0);
                break;
            // Field numbers other than 1 to 4 are kept on the instance instead of being dropped.
            default:
                if (instance == null)
                {
                    protocol.v2.MailHeadInfo mailHeadInfo5 = new protocol.v2.MailHeadInfo();
                    ProtoBuf.ProtoReader.NoteObject(mailHeadInfo5, source);
                    instance = mailHeadInfo5;
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        // An empty header message still produces an object, so the caller that assigns head gets a
        // value.
        if (instance == null)
        {
            protocol.v2.MailHeadInfo mailHeadInfo6 = new protocol.v2.MailHeadInfo();
            ProtoBuf.ProtoReader.NoteObject(mailHeadInfo6, source);
            instance = mailHeadInfo6;
        }
        return instance;
    }
    /// <summary>
    /// Writes a MailInfo as two optional nested messages, head as field 1 and content as field 2,
    /// then extension data.
    /// </summary>
    private static void Write(protocol.v2.MailInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(protocol.v2.MailInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.MailInfo), instance.GetType());
        }
        protocol.v2.MailHeadInfo head = instance.head;
        // A null head is left out entirely; when present, its bytes are written through the
        // MailHeadInfo overload inside a sub-item.
        if (head != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(head, dest);
            Write(head, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        protocol.v2.MailContentInfo content = instance.content;
        // Content is handled the same way, with its own token so the two nested lengths are
        // tracked separately.
        if (content != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(content, dest);
            Write(content, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }
    /// <summary>
    /// Merges one MailInfo from source by reading its head and content sub-messages into the
    /// objects it already has.
    /// </summary>
    private static protocol.v2.MailInfo Read(protocol.v2.MailInfo instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
            case 1:
            {
                if (instance == null)
                {
                    protocol.v2.MailInfo mailInfo = new protocol.v2.MailInfo();
                    ProtoBuf.ProtoReader.NoteObject(mailInfo, source);
                    instance = mailInfo;
                }
                SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                // The existing head is passed in, so a repeated field 1 merges into the same
                // MailHeadInfo rather than starting over.
                protocol.v2.MailHeadInfo subValue = Read(instance.head, source);
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                protocol.v2.MailHeadInfo mailHeadInfo = subValue;
                // The nested Read never returns null, so head is always set once field 1 has been
                // seen.
                if (mailHeadInfo != null)
                {
                    instance.head = mailHeadInfo;
                }
                break;
            }
            case 2:
            {
                if (instance == null)
                {
                    protocol.v2.MailInfo mailInfo2 = new protocol.v2.MailInfo();
                    ProtoBuf.ProtoReader.NoteObject(mailInfo2, source);
                    instance = mailInfo2;
                }
                SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
                // Content merges the same way; its items are added through the MailContentInfo
                // Read and its field-4 loop.
                protocol.v2.MailContentInfo subValue2 = Read(instance.content, source);
                ProtoBuf.ProtoReader.EndSubItem(token2, source);
                protocol.v2.MailContentInfo mailContentInfo = subValue2;
                if (mailContentInfo != null)
                {
                    instance.content = mailContentInfo;
                }
                break;
            }
            // Any other field number is stored as extension data on the MailInfo.
            default:
                if (instance == null)
                {
                    protocol.v2.MailInfo mailInfo3 = new protocol.v2.MailInfo();
                    ProtoBuf.ProtoReader.NoteObject(mailInfo3, source);
                    instance = mailInfo3;
                }
                source.AppendExtensionData(instance);
                break;
            }
        }
        // A mail with neither head nor content in the stream is returned as a blank MailInfo.
        if (instance == null)
        {
            protocol.v2.MailInfo mailInfo4 = new protocol.v2.MailInfo();
            ProtoBuf.ProtoReader.NoteObject(mailInfo4, source);
            instance = mailInfo4;
        }
        return instance;
    }
}
