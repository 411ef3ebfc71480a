/*
 * Converts a set of protocol.v2 message types to and from the protobuf wire format through static
 * Write and Read methods on a protobuf-net TypeModel. Writers check the exact runtime type, emit
 * each known field with its number and wire type, and then re-emit any unknown fields kept from an
 * earlier read. Readers loop over field headers and create the target object only when the first
 * field arrives or the message ends. Fields they don't recognise go into extension data, so
 * messages round-trip. VoteNotify's writer and reader call the IntIntME Write and Read for nested
 * entries. GetKeyImpl maps a Type to its key in the shared knownTypes table.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using protocol.v2;
public sealed partial class ProtocolV2Serializer : TypeModel
{
	/// <summary>
	/// Reads fields until the reader reports the end of the current message or sub-item. When a is
	/// passed in, fields merge into that instance. When a is null, an instance is created on first
	/// need, and an empty message still yields a fresh object, never null. Field 1 is an Int32
	/// state and field 2 a string.
	/// </summary>
	private static protocol.v2.VipKickingPlayerAnswer Read(protocol.v2.VipKickingPlayerAnswer a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			// Any field number other than 1 or 2 is kept as extension data instead of being
			// dropped, so a later Write can emit it again.
			default:
				if (a == null)
				{
					protocol.v2.VipKickingPlayerAnswer vipKickingPlayerAnswer = new protocol.v2.VipKickingPlayerAnswer();
					// Registers the new object with the reader before any field is stored, as
					// protobuf-net expects for object tracking during deserialization.
					ProtoReader.NoteObject(vipKickingPlayerAnswer, b);
					a = vipKickingPlayerAnswer;
				}
				b.AppendExtensionData(a);
				continue;
			case 1:
			{
				if (a == null)
				{
					protocol.v2.VipKickingPlayerAnswer vipKickingPlayerAnswer2 = new protocol.v2.VipKickingPlayerAnswer();
					ProtoReader.NoteObject(vipKickingPlayerAnswer2, b);
					a = vipKickingPlayerAnswer2;
				}
				int num2 = b.ReadInt32();
				a.state = num2;
				continue;
			}
			// Field 2 leaves the switch with break, which takes it to the shared code after the
			// switch. The other cases end in continue and never reach that code.
			case 2:
				break;
			}
			if (a == null)
			{
				protocol.v2.VipKickingPlayerAnswer vipKickingPlayerAnswer3 = new protocol.v2.VipKickingPlayerAnswer();
				ProtoReader.NoteObject(vipKickingPlayerAnswer3, b);
				a = vipKickingPlayerAnswer3;
			}
			string text = b.ReadString();
			if (text != null)
			{
				a.kickedName = text;
			}
		}
		// Reached when the input held no fields at all, for example a zero-length sub-item. The
		// caller still gets a default-valued object.
		if (a == null)
		{
			protocol.v2.VipKickingPlayerAnswer vipKickingPlayerAnswer4 = new protocol.v2.VipKickingPlayerAnswer();
			ProtoReader.NoteObject(vipKickingPlayerAnswer4, b);
			a = vipKickingPlayerAnswer4;
		}
		return a;
	}

	/// <summary>
	/// Writes kickName as field 1 and kickedName as field 2, both length-delimited strings. Unknown
	/// fields kept from a read follow them.
	/// </summary>
	private static void Write(protocol.v2.VipKickingPlayerNotify a, ProtoWriter b)
	{
		// Only the exact type is accepted. A subclass instance makes protobuf-net throw rather
		// than lose the subclass's own data.
		if (a.GetType() != typeof(protocol.v2.VipKickingPlayerNotify))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.VipKickingPlayerNotify), a.GetType());
		}
		string kickName = a.kickName;
		// Null and empty strings are both left out. A reader that sees no field 2 keeps the
		// default value of kickName.
		if (kickName != null && kickName != "")
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			ProtoWriter.WriteString(kickName, b);
		}
		string kickedName = a.kickedName;
		if (kickedName != null && kickedName != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			ProtoWriter.WriteString(kickedName, b);
		}
		// Extension data is written after the known fields, so unknown fields keep their bytes but
		// not their position relative to known ones.
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Same lazy-create and merge pattern as the answer reader, with two string fields: field 1
	/// goes to kickName and field 2 to kickedName.
	/// </summary>
	private static protocol.v2.VipKickingPlayerNotify Read(protocol.v2.VipKickingPlayerNotify a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (a == null)
				{
					protocol.v2.VipKickingPlayerNotify vipKickingPlayerNotify = new protocol.v2.VipKickingPlayerNotify();
					ProtoReader.NoteObject(vipKickingPlayerNotify, b);
					a = vipKickingPlayerNotify;
				}
				b.AppendExtensionData(a);
				continue;
			case 1:
			{
				if (a == null)
				{
					protocol.v2.VipKickingPlayerNotify vipKickingPlayerNotify2 = new protocol.v2.VipKickingPlayerNotify();
					ProtoReader.NoteObject(vipKickingPlayerNotify2, b);
					a = vipKickingPlayerNotify2;
				}
				string text = b.ReadString();
				if (text != null)
				{
					a.kickName = text;
				}
				continue;
			}
			case 2:
				break;
			}
			if (a == null)
			{
				protocol.v2.VipKickingPlayerNotify vipKickingPlayerNotify3 = new protocol.v2.VipKickingPlayerNotify();
				ProtoReader.NoteObject(vipKickingPlayerNotify3, b);
				a = vipKickingPlayerNotify3;
			}
			string text2 = b.ReadString();
			if (text2 != null)
			{
				a.kickedName = text2;
			}
		}
		if (a == null)
		{
			protocol.v2.VipKickingPlayerNotify vipKickingPlayerNotify4 = new protocol.v2.VipKickingPlayerNotify();
			ProtoReader.NoteObject(vipKickingPlayerNotify4, b);
			a = vipKickingPlayerNotify4;
		}
		return a;
	}

	/// <summary>
	/// kickUid is written with no zero check, so a value of 0 still produces the two bytes 08 00.
	/// The tag is (1&lt;&lt;3)|0 for a Variant, followed by the varint 0.
	/// </summary>
	private static void Write(protocol.v2.VipKickingPlayerRequest a, ProtoWriter b)
	{
		if (a.GetType() != typeof(protocol.v2.VipKickingPlayerRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.VipKickingPlayerRequest), a.GetType());
		}
		int kickUid = a.kickUid;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(kickUid, b);
		ProtoWriter.AppendExtensionData(a, b);
	}

	private static protocol.v2.VipKickingPlayerRequest Read(protocol.v2.VipKickingPlayerRequest a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			// With only one known field, an if/else takes the place of a switch. Any field other
			// than 1 goes to extension data.
			if (num != 1)
			{
				if (a == null)
				{
					protocol.v2.VipKickingPlayerRequest vipKickingPlayerRequest = new protocol.v2.VipKickingPlayerRequest();
					ProtoReader.NoteObject(vipKickingPlayerRequest, b);
					a = vipKickingPlayerRequest;
				}
				b.AppendExtensionData(a);
			}
			else
			{
				if (a == null)
				{
					protocol.v2.VipKickingPlayerRequest vipKickingPlayerRequest2 = new protocol.v2.VipKickingPlayerRequest();
					ProtoReader.NoteObject(vipKickingPlayerRequest2, b);
					a = vipKickingPlayerRequest2;
				}
				int num2 = b.ReadInt32();
				a.kickUid = num2;
			}
		}
		if (a == null)
		{
			protocol.v2.VipKickingPlayerRequest vipKickingPlayerRequest3 = new protocol.v2.VipKickingPlayerRequest();
			ProtoReader.NoteObject(vipKickingPlayerRequest3, b);
			a = vipKickingPlayerRequest3;
		}
		return a;
	}

	/// <summary>
	/// voteList entries are nested messages, discardVoteList holds plain ints, and voteType is
	/// written even when it is 0.
	/// </summary>
	private static void Write(protocol.v2.VoteNotify a, ProtoWriter b)
	{
		if (a.GetType() != typeof(protocol.v2.VoteNotify))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.VoteNotify), a.GetType());
		}
		List<protocol.v2.IntIntME> voteList = a.voteList;
		if (voteList != null)
		{
			foreach (protocol.v2.IntIntME obj in voteList)
			{
				// Each list entry gets its own field-1 header with the length-delimited wire type.
				// StartSubItem and EndSubItem bracket the nested write so the entry's length
				// prefix is filled in around the bytes that IntIntME's Write produces.
				ProtoWriter.WriteFieldHeader(1, WireType.String, b);
				SubItemToken token = ProtoWriter.StartSubItem(obj, b);
				Write(obj, b);
				ProtoWriter.EndSubItem(token, b);
			}
		}
		List<int> discardVoteList = a.discardVoteList;
		if (discardVoteList != null)
		{
			foreach (int num in discardVoteList)
			{
				// Ints are written unpacked, one header per value. For example, [5, 7] becomes 10
				// 05 10 07, where 0x10 is (2<<3)|0.
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
				ProtoWriter.WriteInt32(num, b);
			}
		}
		int voteType = a.voteType;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
		ProtoWriter.WriteInt32(voteType, b);
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Handles field 1 as repeated nested IntIntME entries, field 2 as repeated ints in packed or
	/// unpacked form, and field 3 as voteType.
	/// </summary>
	private static protocol.v2.VoteNotify Read(protocol.v2.VoteNotify a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (a == null)
				{
					protocol.v2.VoteNotify voteNotify = new protocol.v2.VoteNotify();
					ProtoReader.NoteObject(voteNotify, b);
					a = voteNotify;
				}
				b.AppendExtensionData(a);
				continue;
			case 1:
			{
				if (a == null)
				{
					protocol.v2.VoteNotify voteNotify2 = new protocol.v2.VoteNotify();
					ProtoReader.NoteObject(voteNotify2, b);
					a = voteNotify2;
				}
				List<protocol.v2.IntIntME> voteList = a.voteList;
				if (voteList == null)
				{
					voteList = new List<protocol.v2.IntIntME>();
				}
				// The field number is captured so the do/while can keep reading entries while the
				// next header repeats field 1. TryReadFieldHeader consumes a header only when it
				// matches, so a different field is left for the outer loop.
				int fieldNumber = b.FieldNumber;
				do
				{
					List<protocol.v2.IntIntME> list = voteList;
					SubItemToken token = ProtoReader.StartSubItem(b);
					// Passing null makes the IntIntME reader create a new entry for each sub-item
					// instead of merging into an existing one.
					protocol.v2.IntIntME item = Read((protocol.v2.IntIntME)null, b);
					ProtoReader.EndSubItem(token, b);
					list.Add(item);
				}
				while (b.TryReadFieldHeader(fieldNumber));
				continue;
			}
			// Field 2, the discard list, goes to the shared code after the switch. Field 3 is
			// handled inside its case and continues.
			case 2:
				break;
			case 3:
			{
				if (a == null)
				{
					protocol.v2.VoteNotify voteNotify4 = new protocol.v2.VoteNotify();
					ProtoReader.NoteObject(voteNotify4, b);
					a = voteNotify4;
				}
				int num2 = b.ReadInt32();
				a.voteType = num2;
				continue;
			}
			}
			if (a == null)
			{
				protocol.v2.VoteNotify voteNotify3 = new protocol.v2.VoteNotify();
				ProtoReader.NoteObject(voteNotify3, b);
				a = voteNotify3;
			}
			List<int> discardVoteList = a.discardVoteList;
			if (discardVoteList == null)
			{
				discardVoteList = new List<int>();
			}
			// Both encodings of repeated ints are accepted. A Variant header is one value per
			// header, read on while field 2 repeats. A String header is a packed block, for
			// example 12 02 05 07, which yields 5 and 7.
			if (b.WireType != WireType.String)
			{
				int fieldNumber2 = b.FieldNumber;
				do
				{
					discardVoteList.Add(b.ReadInt32());
				}
				while (b.TryReadFieldHeader(fieldNumber2));
			}
			else
			{
				SubItemToken token2 = ProtoReader.StartSubItem(b);
				// Inside the packed block, varints are read until the sub-item's length runs out,
				// and EndSubItem then moves past the block.
				while (ProtoReader.HasSubValue(WireType.Variant, b))
				{
					discardVoteList.Add(b.ReadInt32());
				}
				ProtoReader.EndSubItem(token2, b);
			}
		}
		if (a == null)
		{
			protocol.v2.VoteNotify voteNotify5 = new protocol.v2.VoteNotify();
			ProtoReader.NoteObject(voteNotify5, b);
			a = voteNotify5;
		}
		return a;
	}

	/// <summary>
	/// key is dropped only when null, so an empty key is still written as field 1 with length 0.
	/// needVer is dropped when null or empty.
	/// </summary>
	private static void Write(protocol.v2.WelcomeNotify a, ProtoWriter b)
	{
		if (a.GetType() != typeof(protocol.v2.WelcomeNotify))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.WelcomeNotify), a.GetType());
		}
		string key = a.key;
		if (key != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			ProtoWriter.WriteString(key, b);
		}
		string needVer = a.needVer;
		if (needVer != null && needVer != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			ProtoWriter.WriteString(needVer, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Field 1 sets key and field 2 sets needVer. Other fields go to extension data, and an empty
	/// input returns a new default object.
	/// </summary>
	private static protocol.v2.WelcomeNotify Read(protocol.v2.WelcomeNotify a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (a == null)
				{
					protocol.v2.WelcomeNotify welcomeNotify = new protocol.v2.WelcomeNotify();
					ProtoReader.NoteObject(welcomeNotify, b);
					a = welcomeNotify;
				}
				b.AppendExtensionData(a);
				continue;
			case 1:
			{
				if (a == null)
				{
					protocol.v2.WelcomeNotify welcomeNotify2 = new protocol.v2.WelcomeNotify();
					ProtoReader.NoteObject(welcomeNotify2, b);
					a = welcomeNotify2;
				}
				string text = b.ReadString();
				if (text != null)
				{
					a.key = text;
				}
				continue;
			}
			case 2:
				break;
			}
			if (a == null)
			{
				protocol.v2.WelcomeNotify welcomeNotify3 = new protocol.v2.WelcomeNotify();
				ProtoReader.NoteObject(welcomeNotify3, b);
				a = welcomeNotify3;
			}
			string text2 = b.ReadString();
			if (text2 != null)
			{
				a.needVer = text2;
			}
		}
		if (a == null)
		{
			protocol.v2.WelcomeNotify welcomeNotify4 = new protocol.v2.WelcomeNotify();
			ProtoReader.NoteObject(welcomeNotify4, b);
			a = welcomeNotify4;
		}
		return a;
	}

	private static void Write(protocol.v2.WillEndGameNotify a, ProtoWriter b)
	{
		if (a.GetType() != typeof(protocol.v2.WillEndGameNotify))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.WillEndGameNotify), a.GetType());
		}
		long now = a.now;
		// now is a 64-bit value written as a varint and left out when 0. A reader then keeps its
		// default for a missing field.
		if (now != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt64(now, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// The single known field 1 is read with ReadInt64 to match the writer's WriteInt64. Reading it
	/// as 32-bit would misread values outside the Int32 range.
	/// </summary>
	private static protocol.v2.WillEndGameNotify Read(protocol.v2.WillEndGameNotify a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (a == null)
				{
					protocol.v2.WillEndGameNotify willEndGameNotify = new protocol.v2.WillEndGameNotify();
					ProtoReader.NoteObject(willEndGameNotify, b);
					a = willEndGameNotify;
				}
				b.AppendExtensionData(a);
			}
			else
			{
				if (a == null)
				{
					protocol.v2.WillEndGameNotify willEndGameNotify2 = new protocol.v2.WillEndGameNotify();
					ProtoReader.NoteObject(willEndGameNotify2, b);
					a = willEndGameNotify2;
				}
				long num2 = b.ReadInt64();
				a.now = num2;
			}
		}
		if (a == null)
		{
			protocol.v2.WillEndGameNotify willEndGameNotify3 = new protocol.v2.WillEndGameNotify();
			ProtoReader.NoteObject(willEndGameNotify3, b);
			a = willEndGameNotify3;
		}
		return a;
	}

	/// <summary>
	/// Strings worldSid and ip are skipped only when null. onlineNum and port are written every
	/// time, even when 0.
	/// </summary>
	private static void Write(protocol.v2.WorldInfoProto a, ProtoWriter b)
	{
		if (a.GetType() != typeof(protocol.v2.WorldInfoProto))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.WorldInfoProto), a.GetType());
		}
		string worldSid = a.worldSid;
		if (worldSid != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			ProtoWriter.WriteString(worldSid, b);
		}
		int onlineNum = a.onlineNum;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
		ProtoWriter.WriteInt32(onlineNum, b);
		string ip = a.ip;
		if (ip != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, b);
			ProtoWriter.WriteString(ip, b);
		}
		int port = a.port;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
		ProtoWriter.WriteInt32(port, b);
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Fields 1 to 3 are handled in their cases. Field 4, port, falls out of the switch to the
	/// Int32 read after it.
	/// </summary>
	private static protocol.v2.WorldInfoProto Read(protocol.v2.WorldInfoProto a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (a == null)
				{
					protocol.v2.WorldInfoProto worldInfoProto = new protocol.v2.WorldInfoProto();
					ProtoReader.NoteObject(worldInfoProto, b);
					a = worldInfoProto;
				}
				b.AppendExtensionData(a);
				continue;
			case 1:
			{
				if (a == null)
				{
					protocol.v2.WorldInfoProto worldInfoProto2 = new protocol.v2.WorldInfoProto();
					ProtoReader.NoteObject(worldInfoProto2, b);
					a = worldInfoProto2;
				}
				string text = b.ReadString();
				if (text != null)
				{
					a.worldSid = text;
				}
				continue;
			}
			case 2:
			{
				if (a == null)
				{
					protocol.v2.WorldInfoProto worldInfoProto3 = new protocol.v2.WorldInfoProto();
					ProtoReader.NoteObject(worldInfoProto3, b);
					a = worldInfoProto3;
				}
				int num2 = b.ReadInt32();
				a.onlineNum = num2;
				continue;
			}
			case 3:
			{
				if (a == null)
				{
					protocol.v2.WorldInfoProto worldInfoProto4 = new protocol.v2.WorldInfoProto();
					ProtoReader.NoteObject(worldInfoProto4, b);
					a = worldInfoProto4;
				}
				string text2 = b.ReadString();
				if (text2 != null)
				{
					a.ip = text2;
				}
				continue;
			}
			case 4:
				break;
			}
			if (a == null)
			{
				protocol.v2.WorldInfoProto worldInfoProto5 = new protocol.v2.WorldInfoProto();
				ProtoReader.NoteObject(worldInfoProto5, b);
				a = worldInfoProto5;
			}
			int num3 = b.ReadInt32();
			a.port = num3;
		}
		if (a == null)
		{
			protocol.v2.WorldInfoProto worldInfoProto6 = new protocol.v2.WorldInfoProto();
			ProtoReader.NoteObject(worldInfoProto6, b);
			a = worldInfoProto6;
		}
		return a;
	}

	/// <summary>
	/// state is always written as field 1, while roleId, nowSid and alert are left out when 0, null
	/// or empty.
	/// </summary>
	private static void Write(protocol.v2.WorldLoginAnswer a, ProtoWriter b)
	{
		if (a.GetType() != typeof(protocol.v2.WorldLoginAnswer))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.WorldLoginAnswer), a.GetType());
		}
		int state = a.state;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
		ProtoWriter.WriteInt32(state, b);
		int roleId = a.roleId;
		if (roleId != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(roleId, b);
		}
		string nowSid = a.nowSid;
		if (nowSid != null && nowSid != "")
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, b);
			ProtoWriter.WriteString(nowSid, b);
		}
		string alert = a.alert;
		if (alert != null && alert != "")
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, b);
			ProtoWriter.WriteString(alert, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Field numbers 1 to 4 map to state, roleId, nowSid and alert, in the same order the writer
	/// uses. Field 4 is read after the switch.
	/// </summary>
	private static protocol.v2.WorldLoginAnswer Read(protocol.v2.WorldLoginAnswer a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (a == null)
				{
					protocol.v2.WorldLoginAnswer worldLoginAnswer = new protocol.v2.WorldLoginAnswer();
					ProtoReader.NoteObject(worldLoginAnswer, b);
					a = worldLoginAnswer;
				}
				b.AppendExtensionData(a);
				continue;
			case 1:
			{
				if (a == null)
				{
					protocol.v2.WorldLoginAnswer worldLoginAnswer2 = new protocol.v2.WorldLoginAnswer();
					ProtoReader.NoteObject(worldLoginAnswer2, b);
					a = worldLoginAnswer2;
				}
				int num2 = b.ReadInt32();
				a.state = num2;
				continue;
			}
			case 2:
			{
				if (a == null)
				{
					protocol.v2.WorldLoginAnswer worldLoginAnswer3 = new protocol.v2.WorldLoginAnswer();
					ProtoReader.NoteObject(worldLoginAnswer3, b);
					a = worldLoginAnswer3;
				}
				int num2 = b.ReadInt32();
				a.roleId = num2;
				continue;
			}
			case 3:
			{
				if (a == null)
				{
					protocol.v2.WorldLoginAnswer worldLoginAnswer4 = new protocol.v2.WorldLoginAnswer();
					ProtoReader.NoteObject(worldLoginAnswer4, b);
					a = worldLoginAnswer4;
				}
				string text = b.ReadString();
				if (text != null)
				{
					a.nowSid = text;
				}
				continue;
			}
			case 4:
				break;
			}
			if (a == null)
			{
				protocol.v2.WorldLoginAnswer worldLoginAnswer5 = new protocol.v2.WorldLoginAnswer();
				ProtoReader.NoteObject(worldLoginAnswer5, b);
				a = worldLoginAnswer5;
			}
			string text2 = b.ReadString();
			if (text2 != null)
			{
				a.alert = text2;
			}
		}
		if (a == null)
		{
			protocol.v2.WorldLoginAnswer worldLoginAnswer6 = new protocol.v2.WorldLoginAnswer();
			ProtoReader.NoteObject(worldLoginAnswer6, b);
			a = worldLoginAnswer6;
		}
		return a;
	}

	/// <summary>
	/// sessionId is written whenever it is not null, including as an empty string.
	/// </summary>
	private static void Write(protocol.v2.WorldLoginRequest a, ProtoWriter b)
	{
		if (a.GetType() != typeof(protocol.v2.WorldLoginRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.WorldLoginRequest), a.GetType());
		}
		string sessionId = a.sessionId;
		if (sessionId != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, b);
			ProtoWriter.WriteString(sessionId, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Field 1 is the session string. Any other field number is saved as extension data on the
	/// created or supplied object.
	/// </summary>
	private static protocol.v2.WorldLoginRequest Read(protocol.v2.WorldLoginRequest a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (a == null)
				{
					protocol.v2.WorldLoginRequest worldLoginRequest = new protocol.v2.WorldLoginRequest();
					ProtoReader.NoteObject(worldLoginRequest, b);
					a = worldLoginRequest;
				}
				b.AppendExtensionData(a);
			}
			else
			{
				if (a == null)
				{
					protocol.v2.WorldLoginRequest worldLoginRequest2 = new protocol.v2.WorldLoginRequest();
					ProtoReader.NoteObject(worldLoginRequest2, b);
					a = worldLoginRequest2;
				}
				string text = b.ReadString();
				if (text != null)
				{
					a.sessionId = text;
				}
			}
		}
		if (a == null)
		{
			protocol.v2.WorldLoginRequest worldLoginRequest3 = new protocol.v2.WorldLoginRequest();
			ProtoReader.NoteObject(worldLoginRequest3, b);
			a = worldLoginRequest3;
		}
		return a;
	}

	/// <summary>
	/// reason is skipped when 0 and alert when null or empty, so a default notify writes nothing
	/// but its extension data.
	/// </summary>
	private static void Write(protocol.v2.WorldLogoutNotify a, ProtoWriter b)
	{
		if (a.GetType() != typeof(protocol.v2.WorldLogoutNotify))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.WorldLogoutNotify), a.GetType());
		}
		int reason = a.reason;
		if (reason != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(reason, b);
		}
		string alert = a.alert;
		if (alert != null && alert != "")
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, b);
			ProtoWriter.WriteString(alert, b);
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Field 1 becomes reason through ReadInt32, and field 2 leaves the switch and is read as the
	/// alert string.
	/// </summary>
	private static protocol.v2.WorldLogoutNotify Read(protocol.v2.WorldLogoutNotify a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			default:
				if (a == null)
				{
					protocol.v2.WorldLogoutNotify worldLogoutNotify = new protocol.v2.WorldLogoutNotify();
					ProtoReader.NoteObject(worldLogoutNotify, b);
					a = worldLogoutNotify;
				}
				b.AppendExtensionData(a);
				continue;
			case 1:
			{
				if (a == null)
				{
					protocol.v2.WorldLogoutNotify worldLogoutNotify2 = new protocol.v2.WorldLogoutNotify();
					ProtoReader.NoteObject(worldLogoutNotify2, b);
					a = worldLogoutNotify2;
				}
				int num2 = b.ReadInt32();
				a.reason = num2;
				continue;
			}
			case 2:
				break;
			}
			if (a == null)
			{
				protocol.v2.WorldLogoutNotify worldLogoutNotify3 = new protocol.v2.WorldLogoutNotify();
				ProtoReader.NoteObject(worldLogoutNotify3, b);
				a = worldLogoutNotify3;
			}
			string text = b.ReadString();
			if (text != null)
			{
				a.alert = text;
			}
		}
		if (a == null)
		{
			protocol.v2.WorldLogoutNotify worldLogoutNotify4 = new protocol.v2.WorldLogoutNotify();
			ProtoReader.NoteObject(worldLogoutNotify4, b);
			a = worldLogoutNotify4;
		}
		return a;
	}

	/// <summary>
	/// The message has no known fields, so writing it only re-emits extension data kept from an
	/// earlier read.
	/// </summary>
	private static void Write(protocol.v2.WorldLogoutRequest a, ProtoWriter b)
	{
		if (a.GetType() != typeof(protocol.v2.WorldLogoutRequest))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(protocol.v2.WorldLogoutRequest), a.GetType());
		}
		ProtoWriter.AppendExtensionData(a, b);
	}

	/// <summary>
	/// Every header that appears is unknown to this type and goes to extension data. The object is
	/// created on the first header, or at the end when there were none.
	/// </summary>
	private static protocol.v2.WorldLogoutRequest Read(protocol.v2.WorldLogoutRequest a, ProtoReader b)
	{
		int num;
		while ((num = b.ReadFieldHeader()) > 0)
		{
			if (a == null)
			{
				protocol.v2.WorldLogoutRequest worldLogoutRequest = new protocol.v2.WorldLogoutRequest();
				ProtoReader.NoteObject(worldLogoutRequest, b);
				a = worldLogoutRequest;
			}
			b.AppendExtensionData(a);
		}
		if (a == null)
		{
			protocol.v2.WorldLogoutRequest worldLogoutRequest2 = new protocol.v2.WorldLogoutRequest();
			ProtoReader.NoteObject(worldLogoutRequest2, b);
			a = worldLogoutRequest2;
		}
		return a;
	}

	/// <summary>
	/// Returns the key registered for the type in knownTypes, or -1 when the type is absent. -1
	/// tells TypeModel that this model cannot handle the type.
	/// </summary>
	protected override int GetKeyImpl(Type type)
	{
	    int result;
	    return knownTypes.TryGetValue(type, out result) ? result : -1;
	}
}
