public sealed partial class ProtocolV2Serializer : ProtoBuf.Meta.TypeModel
{
/// <summary>
/// Serializes a message that carries one integer status in field 1. The Read overload below is its
/// mirror, and overload resolution on the message type chooses between them.
/// </summary>
private static void Write(protocol.v2.PlayerSendAllServerMsgAnswer obj, ProtoBuf.ProtoWriter dest)
{
// Only the exact type is accepted. A derived instance could hold members this fixed field layout
// does not cover, so it is rejected by throwing instead of being written in part.
if ((object)obj.GetType() != typeof(protocol.v2.PlayerSendAllServerMsgAnswer)) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerSendAllServerMsgAnswer), obj.GetType());
int field = obj.state;
// The status is written even when it is zero, so a reader always sees field 1. As a standard
// protobuf int32 varint, a negative value takes ten bytes on the wire.
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
// Appending extension data after the known fields re-emits any unrecognized fields captured when
// the object was read, so a message can pass through this code without losing them.
ProtoBuf.ProtoWriter.WriteInt32(field, dest);ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// Deserializes into obj or merges into it. When obj is non-null, fields present in the stream
/// overwrite its members and absent fields keep their current values. When obj is null, an instance
/// is created on demand.
/// </summary>
private static protocol.v2.PlayerSendAllServerMsgAnswer Read(protocol.v2.PlayerSendAllServerMsgAnswer obj, ProtoBuf.ProtoReader source)
{
int num;
// ReadFieldHeader returns zero at the end of the message or of the enclosing sub-item, which ends
// the loop. Fields may arrive in any order, and a repeated field number overwrites the earlier
// value, so the last one wins.
while ((num = source.ReadFieldHeader()) > 0)
{
switch (num)
{
// Field numbers this type does not know are kept in the object's extension data rather than
// dropped, which lets the matching Write append them again.
default:
if (obj == null)
{
protocol.v2.PlayerSendAllServerMsgAnswer tmp = new protocol.v2.PlayerSendAllServerMsgAnswer();
// The new instance is registered with the reader before any member is filled in, as the reader's
// object tracking expects.
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
source.AppendExtensionData(obj);
continue;
case 1:
if (obj == null)
{
protocol.v2.PlayerSendAllServerMsgAnswer tmp = new protocol.v2.PlayerSendAllServerMsgAnswer();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
int field = source.ReadInt32();
obj.state = field;
continue;
}
}
// An empty message produces no headers, so this final creation guarantees a non-null result. A
// zero-length payload with a null obj yields a new instance with default member values.
if (obj == null)
{
protocol.v2.PlayerSendAllServerMsgAnswer tmp = new protocol.v2.PlayerSendAllServerMsgAnswer();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
return obj;
}
/// <summary>
/// Writes a notification with a string in field 1, an int32 in field 2 and a second string in field
/// 3, always in ascending field order.
/// </summary>
private static void Write(protocol.v2.PlayerSendAllServerMsgNotify obj, ProtoBuf.ProtoWriter dest)
{
if ((object)obj.GetType() != typeof(protocol.v2.PlayerSendAllServerMsgNotify)) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerSendAllServerMsgNotify), obj.GetType());
string field = obj.msg;
// A null string is left out entirely rather than written as empty. On read, the member then keeps
// whatever value the target object already holds.
if (null != field)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(field, dest);
}
int field0 = obj.uid;
// uid has no default check, so it is written even when it is zero.
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(field0, dest);
string field1 = obj.name;
if (null != field1)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(field1, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// Reads the three fields in whatever order they appear. Each case creates the target lazily, so a
/// message holding only unknown fields still produces an object to keep them in.
/// </summary>
private static protocol.v2.PlayerSendAllServerMsgNotify Read(protocol.v2.PlayerSendAllServerMsgNotify obj, ProtoBuf.ProtoReader source)
{
int num;
while ((num = source.ReadFieldHeader()) > 0)
{
switch (num)
{
default:
if (obj == null)
{
protocol.v2.PlayerSendAllServerMsgNotify tmp = new protocol.v2.PlayerSendAllServerMsgNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
source.AppendExtensionData(obj);
continue;
case 1:
if (obj == null)
{
protocol.v2.PlayerSendAllServerMsgNotify tmp = new protocol.v2.PlayerSendAllServerMsgNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
string field = source.ReadString();
// The member is assigned only for a non-null result, so a merge never replaces an existing string
// with null.
if (null != field)
{
obj.msg = field;
}
continue;
case 2:
if (obj == null)
{
protocol.v2.PlayerSendAllServerMsgNotify tmp = new protocol.v2.PlayerSendAllServerMsgNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
int field0 = source.ReadInt32();
// A zero uid sent by the writer arrives here as an explicit zero and overwrites any previous value
// during a merge.
obj.uid = field0;
continue;
case 3:
if (obj == null)
{
protocol.v2.PlayerSendAllServerMsgNotify tmp = new protocol.v2.PlayerSendAllServerMsgNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
// Field 3 follows the same rule as field 1: a later occurrence in the stream replaces an earlier
// one.
string field1 = source.ReadString();
if (null != field1)
{
obj.name = field1;
}
continue;
}
}
if (obj == null)
{
protocol.v2.PlayerSendAllServerMsgNotify tmp = new protocol.v2.PlayerSendAllServerMsgNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
return obj;
}
/// <summary>
/// The request holds a single optional string. With msg null, only the extension data, if any,
/// reaches the stream, which can leave the payload empty.
/// </summary>
private static void Write(protocol.v2.PlayerSendAllServerMsgRequest obj, ProtoBuf.ProtoWriter dest)
{
if ((object)obj.GetType() != typeof(protocol.v2.PlayerSendAllServerMsgRequest)) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerSendAllServerMsgRequest), obj.GetType());
string field = obj.msg;
if (null != field)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(field, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// For example, a stream holding only field 1 with "hi" and a null obj walks case 1 once, creates
/// the request there, and returns it with msg set to "hi".
/// </summary>
private static protocol.v2.PlayerSendAllServerMsgRequest Read(protocol.v2.PlayerSendAllServerMsgRequest obj, ProtoBuf.ProtoReader source)
{
int num;
while ((num = source.ReadFieldHeader()) > 0)
{
switch (num)
{
default:
if (obj == null)
{
protocol.v2.PlayerSendAllServerMsgRequest tmp = new protocol.v2.PlayerSendAllServerMsgRequest();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
source.AppendExtensionData(obj);
continue;
case 1:
if (obj == null)
{
protocol.v2.PlayerSendAllServerMsgRequest tmp = new protocol.v2.PlayerSendAllServerMsgRequest();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
string field = source.ReadString();
if (null != field)
{
obj.msg = field;
}
continue;
}
}
if (obj == null)
{
protocol.v2.PlayerSendAllServerMsgRequest tmp = new protocol.v2.PlayerSendAllServerMsgRequest();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
return obj;
}
/// <summary>
/// Uses the same layout as the first answer serializer: field 1 holds an int32 state that is always
/// written.
/// </summary>
private static void Write(protocol.v2.PlayerSendMessageAnswer obj, ProtoBuf.ProtoWriter dest)
{
if ((object)obj.GetType() != typeof(protocol.v2.PlayerSendMessageAnswer)) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerSendMessageAnswer), obj.GetType());
int field = obj.state;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(field, dest);ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// Mirrors the Write above. An unknown field before field 1 already creates the instance in the
/// default branch, so case 1 then finds obj non-null and only assigns.
/// </summary>
private static protocol.v2.PlayerSendMessageAnswer Read(protocol.v2.PlayerSendMessageAnswer obj, ProtoBuf.ProtoReader source)
{
int num;
while ((num = source.ReadFieldHeader()) > 0)
{
switch (num)
{
default:
if (obj == null)
{
protocol.v2.PlayerSendMessageAnswer tmp = new protocol.v2.PlayerSendMessageAnswer();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
source.AppendExtensionData(obj);
continue;
case 1:
if (obj == null)
{
protocol.v2.PlayerSendMessageAnswer tmp = new protocol.v2.PlayerSendMessageAnswer();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
int field = source.ReadInt32();
obj.state = field;
continue;
}
}
if (obj == null)
{
protocol.v2.PlayerSendMessageAnswer tmp = new protocol.v2.PlayerSendMessageAnswer();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
return obj;
}
/// <summary>
/// sendId is written first and unconditionally, then the two optional strings, each skipped when
/// null.
/// </summary>
private static void Write(protocol.v2.PlayerSendMessageNotify obj, ProtoBuf.ProtoWriter dest)
{
if ((object)obj.GetType() != typeof(protocol.v2.PlayerSendMessageNotify)) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerSendMessageNotify), obj.GetType());
int field = obj.sendId;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(field, dest);
string field0 = obj.message;
if (null != field0)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(field0, dest);
}
string field1 = obj.extend;
if (null != field1)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(field1, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// Reads sendId, message and extend. Missing string fields leave the corresponding members
/// untouched, which matters when obj is an existing object being merged.
/// </summary>
private static protocol.v2.PlayerSendMessageNotify Read(protocol.v2.PlayerSendMessageNotify obj, ProtoBuf.ProtoReader source)
{
int num;
while ((num = source.ReadFieldHeader()) > 0)
{
switch (num)
{
default:
if (obj == null)
{
protocol.v2.PlayerSendMessageNotify tmp = new protocol.v2.PlayerSendMessageNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
source.AppendExtensionData(obj);
continue;
case 1:
if (obj == null)
{
protocol.v2.PlayerSendMessageNotify tmp = new protocol.v2.PlayerSendMessageNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
// The int32 varint is read back as written, so a negative sendId survives the round trip.
int field = source.ReadInt32();
obj.sendId = field;
continue;
case 2:
if (obj == null)
{
protocol.v2.PlayerSendMessageNotify tmp = new protocol.v2.PlayerSendMessageNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
string field0 = source.ReadString();
if (null != field0)
{
obj.message = field0;
}
continue;
case 3:
if (obj == null)
{
protocol.v2.PlayerSendMessageNotify tmp = new protocol.v2.PlayerSendMessageNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
// extend uses field 3 here but field 2 in the request type below, so the two messages cannot share
// a field table.
string field1 = source.ReadString();
if (null != field1)
{
obj.extend = field1;
}
continue;
}
}
if (obj == null)
{
protocol.v2.PlayerSendMessageNotify tmp = new protocol.v2.PlayerSendMessageNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
return obj;
}
/// <summary>
/// Writes message in field 1 and extend in field 2. Either one is missing from the output when
/// null.
/// </summary>
private static void Write(protocol.v2.PlayerSendMessageRequest obj, ProtoBuf.ProtoWriter dest)
{
if ((object)obj.GetType() != typeof(protocol.v2.PlayerSendMessageRequest)) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerSendMessageRequest), obj.GetType());
string field = obj.message;
if (null != field)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(field, dest);
}
string field0 = obj.extend;
if (null != field0)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(field0, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// Reads the request's two strings. With both absent and a null obj, the final block still returns
/// a fresh request.
/// </summary>
private static protocol.v2.PlayerSendMessageRequest Read(protocol.v2.PlayerSendMessageRequest obj, ProtoBuf.ProtoReader source)
{
int num;
while ((num = source.ReadFieldHeader()) > 0)
{
switch (num)
{
default:
if (obj == null)
{
protocol.v2.PlayerSendMessageRequest tmp = new protocol.v2.PlayerSendMessageRequest();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
source.AppendExtensionData(obj);
continue;
case 1:
if (obj == null)
{
protocol.v2.PlayerSendMessageRequest tmp = new protocol.v2.PlayerSendMessageRequest();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
string field = source.ReadString();
if (null != field)
{
obj.message = field;
}
continue;
case 2:
if (obj == null)
{
protocol.v2.PlayerSendMessageRequest tmp = new protocol.v2.PlayerSendMessageRequest();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
string field0 = source.ReadString();
if (null != field0)
{
obj.extend = field0;
}
continue;
}
}
if (obj == null)
{
protocol.v2.PlayerSendMessageRequest tmp = new protocol.v2.PlayerSendMessageRequest();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
return obj;
}
/// <summary>
/// Writes three int32 fields that are always present, followed by an int64 field that is emitted
/// only when it is non-zero.
/// </summary>
private static void Write(protocol.v2.PlayerSpeakNotify obj, ProtoBuf.ProtoWriter dest)
{
if ((object)obj.GetType() != typeof(protocol.v2.PlayerSpeakNotify)) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerSpeakNotify), obj.GetType());
int field = obj.uid;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(field, dest);
int field0 = obj.countdown;
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(field0, dest);
int field1 = obj.type;
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(field1, dest);
long field2 = obj.timePoint;
// Comparing against default(long) drops a zero timePoint from the stream. On read, the member then
// keeps the value the object was created or passed with.
if (field2 != default(long))
{
ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
// The int64 varint covers the full 64-bit range in at most ten bytes.
ProtoBuf.ProtoWriter.WriteInt64(field2, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// Reads up to four fields. Only field 4 can legitimately be missing from output produced by the
/// Write above; the other three are always present.
/// </summary>
private static protocol.v2.PlayerSpeakNotify Read(protocol.v2.PlayerSpeakNotify obj, ProtoBuf.ProtoReader source)
{
int num;
while ((num = source.ReadFieldHeader()) > 0)
{
switch (num)
{
default:
if (obj == null)
{
protocol.v2.PlayerSpeakNotify tmp = new protocol.v2.PlayerSpeakNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
source.AppendExtensionData(obj);
continue;
case 1:
if (obj == null)
{
protocol.v2.PlayerSpeakNotify tmp = new protocol.v2.PlayerSpeakNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
int field = source.ReadInt32();
obj.uid = field;
continue;
case 2:
if (obj == null)
{
protocol.v2.PlayerSpeakNotify tmp = new protocol.v2.PlayerSpeakNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
int field0 = source.ReadInt32();
obj.countdown = field0;
continue;
case 3:
if (obj == null)
{
protocol.v2.PlayerSpeakNotify tmp = new protocol.v2.PlayerSpeakNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
int field1 = source.ReadInt32();
obj.type = field1;
continue;
case 4:
if (obj == null)
{
protocol.v2.PlayerSpeakNotify tmp = new protocol.v2.PlayerSpeakNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
// Field 4 is read as a 64-bit varint. A zero value written by another encoder is accepted and
// assigned like any other value.
long field2 = source.ReadInt64();
obj.timePoint = field2;
continue;
}
}
if (obj == null)
{
protocol.v2.PlayerSpeakNotify tmp = new protocol.v2.PlayerSpeakNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
return obj;
}
/// <summary>
/// The success flag is written as varint 0 or 1 in field 1 and is present even when false.
/// </summary>
private static void Write(protocol.v2.PlayerUseItemAnswer obj, ProtoBuf.ProtoWriter dest)
{
if ((object)obj.GetType() != typeof(protocol.v2.PlayerUseItemAnswer)) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerUseItemAnswer), obj.GetType());
bool field = obj.isSuccess;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteBoolean(field, dest);ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// Reads the single boolean. Field 1 absent leaves isSuccess at the target object's current value.
/// </summary>
private static protocol.v2.PlayerUseItemAnswer Read(protocol.v2.PlayerUseItemAnswer obj, ProtoBuf.ProtoReader source)
{
int num;
while ((num = source.ReadFieldHeader()) > 0)
{
switch (num)
{
default:
if (obj == null)
{
protocol.v2.PlayerUseItemAnswer tmp = new protocol.v2.PlayerUseItemAnswer();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
source.AppendExtensionData(obj);
continue;
case 1:
if (obj == null)
{
protocol.v2.PlayerUseItemAnswer tmp = new protocol.v2.PlayerUseItemAnswer();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
bool field = source.ReadBoolean();
obj.isSuccess = field;
continue;
}
}
if (obj == null)
{
protocol.v2.PlayerUseItemAnswer tmp = new protocol.v2.PlayerUseItemAnswer();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
return obj;
}
/// <summary>
/// Writes the item code string in field 1 when it is not null, and the int32 count in field 2
/// always, including zero or negative values, which this method does not check.
/// </summary>
private static void Write(protocol.v2.PlayerUseItemRequest obj, ProtoBuf.ProtoWriter dest)
{
if ((object)obj.GetType() != typeof(protocol.v2.PlayerUseItemRequest)) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerUseItemRequest), obj.GetType());
string field = obj.code;
if (null != field)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(field, dest);
}
int field0 = obj.count;
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(field0, dest);
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// Reads the code and count. Their order in the stream does not matter, and each case fills only
/// its own member.
/// </summary>
private static protocol.v2.PlayerUseItemRequest Read(protocol.v2.PlayerUseItemRequest obj, ProtoBuf.ProtoReader source)
{
int num;
while ((num = source.ReadFieldHeader()) > 0)
{
switch (num)
{
default:
if (obj == null)
{
protocol.v2.PlayerUseItemRequest tmp = new protocol.v2.PlayerUseItemRequest();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
source.AppendExtensionData(obj);
continue;
case 1:
if (obj == null)
{
protocol.v2.PlayerUseItemRequest tmp = new protocol.v2.PlayerUseItemRequest();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
string field = source.ReadString();
if (null != field)
{
obj.code = field;
}
continue;
case 2:
if (obj == null)
{
protocol.v2.PlayerUseItemRequest tmp = new protocol.v2.PlayerUseItemRequest();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
int field0 = source.ReadInt32();
obj.count = field0;
continue;
}
}
if (obj == null)
{
protocol.v2.PlayerUseItemRequest tmp = new protocol.v2.PlayerUseItemRequest();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
return obj;
}
/// <summary>
/// The nested vars object is written as a length-delimited sub-message in field 1. Nothing is
/// written when it is null.
/// </summary>
private static void Write(protocol.v2.PlayerVarChangeNotify obj, ProtoBuf.ProtoWriter dest)
{
if ((object)obj.GetType() != typeof(protocol.v2.PlayerVarChangeNotify)) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerVarChangeNotify), obj.GetType());
protocol.v2.DynamicVars field = obj.vars;
if (null != field)
{
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
// StartSubItem reserves space for the length prefix, and EndSubItem fills it in once the nested
// fields are written. The two calls must stay paired around the nested Write.
ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(field, dest);
// Overload resolution sends this call to the DynamicVars Write in this partial class.
Write(field, dest);
ProtoBuf.ProtoWriter.EndSubItem(token, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
private static protocol.v2.PlayerVarChangeNotify Read(protocol.v2.PlayerVarChangeNotify obj, ProtoBuf.ProtoReader source)
{
int num;
while ((num = source.ReadFieldHeader()) > 0)
{
switch (num)
{
default:
if (obj == null)
{
protocol.v2.PlayerVarChangeNotify tmp = new protocol.v2.PlayerVarChangeNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
source.AppendExtensionData(obj);
continue;
case 1:
if (obj == null)
{
protocol.v2.PlayerVarChangeNotify tmp = new protocol.v2.PlayerVarChangeNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
// StartSubItem limits the reader to the nested message's length. Without it, the nested Read's
// header loop would not stop at the sub-message's end and would consume the outer message's
// fields.
ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
// Passing the current vars in lets a repeated field 1 merge into the same nested object rather
// than replace it.
protocol.v2.DynamicVars field_tmp = obj.vars;
protocol.v2.DynamicVars field = Read(field_tmp, source);
ProtoBuf.ProtoReader.EndSubItem(token, source);
protocol.v2.DynamicVars field_ = field;
// A nested Read always returns an instance, even for an empty sub-message, so an empty field 1
// still sets vars to a fresh object.
if (null != field_)
{
obj.vars = field_;
}
continue;
}
}
if (obj == null)
{
protocol.v2.PlayerVarChangeNotify tmp = new protocol.v2.PlayerVarChangeNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
return obj;
}
/// <summary>
/// Writes each list as repeated, unpacked strings: every element gets its own field header, 1 for
/// boolVars, 2 for intVars and 3 for strVars. A null list writes nothing. For example, boolVars
/// ["a","b"] yields two field-1 entries.
/// </summary>
private static void Write(protocol.v2.PlayerVarClearNotify obj, ProtoBuf.ProtoWriter dest)
{
if ((object)obj.GetType() != typeof(protocol.v2.PlayerVarClearNotify)) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerVarClearNotify), obj.GetType());
System.Collections.Generic.List<string> field = obj.boolVars;
if (null != field)
{
// Enumerating with the struct List enumerator walks the elements in list order, so the wire order
// matches the list order.
System.Collections.Generic.List<string>.Enumerator enumerator = field.GetEnumerator();
while (enumerator.MoveNext())
{
string item0 = enumerator.Current;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(item0, dest);
}
}
System.Collections.Generic.List<string> field0 = obj.intVars;
if (null != field0)
{
System.Collections.Generic.List<string>.Enumerator enumerator = field0.GetEnumerator();
while (enumerator.MoveNext())
{
string item0 = enumerator.Current;
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(item0, dest);
}
}
System.Collections.Generic.List<string> field1 = obj.strVars;
if (null != field1)
{
System.Collections.Generic.List<string>.Enumerator enumerator = field1.GetEnumerator();
while (enumerator.MoveNext())
{
string item0 = enumerator.Current;
ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
ProtoBuf.ProtoWriter.WriteString(item0, dest);
}
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// Reads the three repeated string fields. Runs of different fields may interleave, and each run is
/// handled by its own case.
/// </summary>
private static protocol.v2.PlayerVarClearNotify Read(protocol.v2.PlayerVarClearNotify obj, ProtoBuf.ProtoReader source)
{
int num;
while ((num = source.ReadFieldHeader()) > 0)
{
switch (num)
{
default:
if (obj == null)
{
protocol.v2.PlayerVarClearNotify tmp = new protocol.v2.PlayerVarClearNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
source.AppendExtensionData(obj);
continue;
case 1:
if (obj == null)
{
protocol.v2.PlayerVarClearNotify tmp = new protocol.v2.PlayerVarClearNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
// An existing list on the object is appended to, so reading into a populated object adds elements
// rather than replacing them.
System.Collections.Generic.List<string> field = obj.boolVars;
if (null == field) field = new System.Collections.Generic.List<string>();
// The current field number is saved so the do-while continues only while the next header repeats
// it. For headers 1, 1, 2, the first case reads two strings and leaves field 2 for the outer loop.
int field_0 = source.FieldNumber;
do
{
string item0 = source.ReadString();
field.Add(item0);
} while (source.TryReadFieldHeader(field_0));
continue;
case 2:
if (obj == null)
{
protocol.v2.PlayerVarClearNotify tmp = new protocol.v2.PlayerVarClearNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
System.Collections.Generic.List<string> field0 = obj.intVars;
if (null == field0) field0 = new System.Collections.Generic.List<string>();
// Uses the same run-reading pattern as field 1, applied to intVars under field 2.
int field0_0 = source.FieldNumber;
do
{
string item0 = source.ReadString();
field0.Add(item0);
} while (source.TryReadFieldHeader(field0_0));
continue;
case 3:
if (obj == null)
{
protocol.v2.PlayerVarClearNotify tmp = new protocol.v2.PlayerVarClearNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
System.Collections.Generic.List<string> field1 = obj.strVars;
if (null == field1) field1 = new System.Collections.Generic.List<string>();
// Uses the same run-reading pattern again, applied to strVars under field 3.
int field1_0 = source.FieldNumber;
do
{
string item0 = source.ReadString();
field1.Add(item0);
} while (source.TryReadFieldHeader(field1_0));
continue;
}
}
if (obj == null)
{
protocol.v2.PlayerVarClearNotify tmp = new protocol.v2.PlayerVarClearNotify();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
return obj;
}
/// <summary>
/// Writes the success flag always and amount only when it is non-zero, so an answer with amount
/// zero carries just field 1.
/// </summary>
private static void Write(protocol.v2.PlayerWithdrawDepositAnswer obj, ProtoBuf.ProtoWriter dest)
{
if ((object)obj.GetType() != typeof(protocol.v2.PlayerWithdrawDepositAnswer)) ThrowUnexpectedSubtype(typeof(protocol.v2.PlayerWithdrawDepositAnswer), obj.GetType());
bool field = obj.isSuccess;
ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteBoolean(field, dest);
int field0 = obj.amount;
if (field0 != default(int))
{
ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
ProtoBuf.ProtoWriter.WriteInt32(field0, dest);
}
ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
}
/// <summary>
/// Reads the flag and the amount. Nothing here ties amount to isSuccess, so either can arrive
/// alone.
/// </summary>
private static protocol.v2.PlayerWithdrawDepositAnswer Read(protocol.v2.PlayerWithdrawDepositAnswer obj, ProtoBuf.ProtoReader source)
{
int num;
while ((num = source.ReadFieldHeader()) > 0)
{
switch (num)
{
default:
if (obj == null)
{
protocol.v2.PlayerWithdrawDepositAnswer tmp = new protocol.v2.PlayerWithdrawDepositAnswer();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
source.AppendExtensionData(obj);
continue;
case 1:
if (obj == null)
{
protocol.v2.PlayerWithdrawDepositAnswer tmp = new protocol.v2.PlayerWithdrawDepositAnswer();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
bool field = source.ReadBoolean();
obj.isSuccess = field;
continue;
case 2:
if (obj == null)
{
protocol.v2.PlayerWithdrawDepositAnswer tmp = new protocol.v2.PlayerWithdrawDepositAnswer();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
int field0 = source.ReadInt32();
// When field 2 is absent, amount keeps the object's current value, which for a freshly created
// instance is its default.
obj.amount = field0;
continue;
}
}
if (obj == null)
{
protocol.v2.PlayerWithdrawDepositAnswer tmp = new protocol.v2.PlayerWithdrawDepositAnswer();
ProtoBuf.ProtoReader.NoteObject(tmp, source);
obj = tmp;
}
return obj;
}
}
