/*
 * Converts protocol.v2 message objects to and from protobuf binary form by hand, using
 * protobuf-net's ProtoReader and ProtoWriter, as part of a TypeModel subclass. Each Write overload
 * checks that the object is exactly the declared type, then emits its known fields in field-number
 * order. Nested messages are framed with StartSubItem/EndSubItem and encoded by the class's other
 * Read/Write overloads. Each Read overload loops over field headers and creates the target object
 * only when it needs one. Unknown fields are kept as extension data, and Write appends that data
 * after the known fields, so unknown content survives a read-then-write round trip.
 */
using protocol.v2;
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtocolV2Serializer : TypeModel
{
    /// <summary>
    /// Decodes fields 1–7 of a GetRankByPageAnswer. If a is not null, incoming fields are merged
    /// into it; if it is null, an instance is created the first time any field needs one. For
    /// scalar fields, a later occurrence of the same field number overwrites an earlier one.
    /// </summary>
    private static GetRankByPageAnswer Read(GetRankByPageAnswer a, ProtoBuf.ProtoReader b)
    {
int num;
// ReadFieldHeader returns 0 once the current message or sub-item has no more fields, and that ends
// the loop.
while ((num = b.ReadFieldHeader()) > 0)
{
switch(num)
{
case 1: {
// The target is created lazily, and NoteObject registers the new instance with the reader before
// any of its fields are read. The same guard is repeated in every case because any field may be
// the first to arrive.
if (null == (object)a)
{
a = new global::protocol.v2.GetRankByPageAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRankByPageAnswer)a, b );
}
string x = b.ReadString();
// A null string leaves any existing id in place rather than clearing it.
if (null != (object)x)
a.id = x;
break;

}

case 2: {
if (null == (object)a)
{
a = new global::protocol.v2.GetRankByPageAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRankByPageAnswer)a, b );
}
a.type = (int)b.ReadInt32();
break;

}

case 3: {
if (null == (object)a)
{
a = new global::protocol.v2.GetRankByPageAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRankByPageAnswer)a, b );
}
a.page = (int)b.ReadInt32();
break;

}

case 4: {
if (null == (object)a)
{
a = new global::protocol.v2.GetRankByPageAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRankByPageAnswer)a, b );
}
// Field 4 is a repeated embedded message. The do/while consumes a run of consecutive field-4
// entries in one pass: TryReadFieldHeader advances only if the next header has the same field
// number, and otherwise leaves it for the outer loop. For example, with headers 4,4,4,5 it adds
// three players here, and the outer loop then handles field 5.
List<global::protocol.v2.RemotePlayerInfo> x = a.players;
if (null == (object)x)
{
x = new List<global::protocol.v2.RemotePlayerInfo>();
}
int tmp75 = b.FieldNumber;
do
{
    { SubItemToken stoken4 = ProtoBuf.ProtoReader.StartSubItem(b); x.Add(ProtocolV2Serializer.Read((global::protocol.v2.RemotePlayerInfo)null, b)); ProtoBuf.ProtoReader.EndSubItem(stoken4, b); }
}
while (b.TryReadFieldHeader(tmp75));
break;

}

case 5: {
if (null == (object)a)
{
a = new global::protocol.v2.GetRankByPageAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRankByPageAnswer)a, b );
}
// self is decoded inside a length-delimited sub-item, and the existing a.self is passed in so its
// values are merged rather than replaced. The sub-item token must be ended before the next header
// is read so the reader returns to the outer message's bounds.
SubItemToken stoken5 = ProtoBuf.ProtoReader.StartSubItem(b);
global::protocol.v2.SelfRankInfo x = ProtocolV2Serializer.Read(a.self, b);
ProtoBuf.ProtoReader.EndSubItem(stoken5, b);
if (null != (object)x)
a.self = x;
break;

}

case 6: {
if (null == (object)a)
{
a = new global::protocol.v2.GetRankByPageAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRankByPageAnswer)a, b );
}
// upTime is the only 64-bit field in this message, so it is read with ReadInt64 and is not
// truncated to int.
a.upTime = (long)b.ReadInt64();
break;

}

case 7: {
if (null == (object)a)
{
a = new global::protocol.v2.GetRankByPageAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRankByPageAnswer)a, b );
}
a.maxSize = (int)b.ReadInt32();
break;

}

// Any field number not listed above is stored on a through IExtensible, so it is kept rather than
// dropped and can be written back by a later Write.
default: {
    if (null == (object)a)
    {
        a = new global::protocol.v2.GetRankByPageAnswer();
        ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRankByPageAnswer)a, b );
    }
    b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
    break;
}
}
}
// An input with no fields still produces a registered, empty instance, so this method never
// returns null.
if(null == (object)a)
{
a = new global::protocol.v2.GetRankByPageAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRankByPageAnswer)a, b );
}
return a;
    }

  /// <summary>
  /// Encodes a GetRankByPageRequest as id (field 1, string), type (field 2) and page (field 3). Any
  /// subclass instance is rejected with an exception because only the declared type's fields would
  /// be written.
  /// </summary>
  private static void Write(GetRankByPageRequest a, ProtoBuf.ProtoWriter b)
  {
    if(typeof(global::protocol.v2.GetRankByPageRequest) != a.GetType()) 
       TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.GetRankByPageRequest), a.GetType());
    string x = a.id;
    // A null or empty id is omitted entirely, so on decode a fresh object keeps its default id.
    if(x != null && x != "")
    {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        ProtoBuf.ProtoWriter.WriteString(x, b);
    }
    int y5 = a.type;
    // Zero values are skipped. For example, page = 0 produces no field 3 bytes, and a reader
    // simply leaves page at 0.
    if(y5 != default(int))
    {
        ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoWriter.WriteInt32(y5, b);
    }
    int y6 = a.page;
    if(y6 != default(int))
    {
        ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoWriter.WriteInt32(y6, b);
    }
    // Extension data collected during an earlier Read is emitted after the known fields.
    ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
  }
    /// <summary>
    /// Mirrors the request's Write: fields 1–3 go to id, type and page, and anything else is kept
    /// as extension data.
    /// </summary>
    private static GetRankByPageRequest Read(GetRankByPageRequest a, ProtoBuf.ProtoReader b)
    {
int num;
while ((num = b.ReadFieldHeader()) > 0)
{
switch(num)
{
case 1: {
if (null == (object)a)
{
a = new global::protocol.v2.GetRankByPageRequest();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRankByPageRequest)a, b );
}
string x = b.ReadString();
if (null != (object)x)
a.id = x;
break;

}

case 2: {
if (null == (object)a)
{
a = new global::protocol.v2.GetRankByPageRequest();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRankByPageRequest)a, b );
}
a.type = (int)b.ReadInt32();
break;

}

case 3: {
if (null == (object)a)
{
a = new global::protocol.v2.GetRankByPageRequest();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRankByPageRequest)a, b );
}
a.page = (int)b.ReadInt32();
break;

}

default: {
    if (null == (object)a)
    {
        a = new global::protocol.v2.GetRankByPageRequest();
        ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRankByPageRequest)a, b );
    }
    b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
    break;
}
}
}
if(null == (object)a)
{
a = new global::protocol.v2.GetRankByPageRequest();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRankByPageRequest)a, b );
}
return a;
    }

  /// <summary>
  /// Writes uid as unpacked varints, with one field-1 header per element. For example, [7, 9]
  /// becomes two separate field-1 entries. infos is written as one length-delimited field-2 entry
  /// per element. A null or empty list contributes no bytes.
  /// </summary>
  private static void Write(getRemotePlayerInfosAnswer a, ProtoBuf.ProtoWriter b)
  {
    if(typeof(global::protocol.v2.getRemotePlayerInfosAnswer) != a.GetType()) 
       TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.getRemotePlayerInfosAnswer), a.GetType());
    List<int> x = a.uid;
    if(null != (object)x)
    {
        var y = x.GetEnumerator();
        while (y.MoveNext())
        {
            // The header is written before each element, which is what makes this the unpacked
            // repeated form.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            int r = (int)y.Current;
            ProtoWriter.WriteInt32(r, b);
        }
    }
    List<global::protocol.v2.RemotePlayerInfo> z = a.infos;
    if(null != (object)z)
    {
        var zz = z.GetEnumerator();
        while (zz.MoveNext())
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            global::protocol.v2.RemotePlayerInfo r = zz.Current;
            { SubItemToken stoken = ProtoWriter.StartSubItem(r, b); ProtocolV2Serializer.Write(r, b); ProtoWriter.EndSubItem(stoken, b);}
        }
    }
    ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
  }
    /// <summary>
    /// Decodes uid (field 1) and infos (field 2). uid is accepted in either the packed or the
    /// unpacked encoding.
    /// </summary>
    private static getRemotePlayerInfosAnswer Read(getRemotePlayerInfosAnswer a, ProtoBuf.ProtoReader b)
    {
int num;
while ((num = b.ReadFieldHeader()) > 0)
{
switch(num)
{
case 1: {
if (null == (object)a)
{
a = new global::protocol.v2.getRemotePlayerInfosAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.getRemotePlayerInfosAnswer)a, b );
}
List<int> x = a.uid;
if (null == (object)x)
{
x = new List<int>();
}
// A wire type other than String means each uid arrives as its own varint field, which the do/while
// reads as a run. A String wire type means a packed block: one length-delimited field holding
// several varints, read until HasSubValue reports that the block is exhausted. For example, a
// packed [7, 9] is a single field whose payload holds the two varints back to back.
if(b.WireType != WireType.String)
{
int tmp171 = b.FieldNumber;
do
{
    x.Add(b.ReadInt32());
}
while (b.TryReadFieldHeader(tmp171));
}
else
{
SubItemToken stoken15 = ProtoBuf.ProtoReader.StartSubItem(b);
while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, b)) x.Add((int)b.ReadInt32());
ProtoBuf.ProtoReader.EndSubItem(stoken15, b);
}
break;

}

case 2: {
if (null == (object)a)
{
a = new global::protocol.v2.getRemotePlayerInfosAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.getRemotePlayerInfosAnswer)a, b );
}
List<global::protocol.v2.RemotePlayerInfo> x = a.infos;
if (null == (object)x)
{
x = new List<global::protocol.v2.RemotePlayerInfo>();
}
// Each RemotePlayerInfo is decoded from a null target, so every element is a fresh object appended
// to x.
int tmp407 = b.FieldNumber;
do
{
    { SubItemToken stoken = ProtoBuf.ProtoReader.StartSubItem(b); x.Add(ProtocolV2Serializer.Read((global::protocol.v2.RemotePlayerInfo)null, b)); ProtoBuf.ProtoReader.EndSubItem(stoken, b); }
}
while (b.TryReadFieldHeader(tmp407));
break;

}

default: {
    if (null == (object)a)
    {
        a = new global::protocol.v2.getRemotePlayerInfosAnswer();
        ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.getRemotePlayerInfosAnswer)a, b );
    }
    b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
    break;
}
}
}
if(null == (object)a)
{
a = new global::protocol.v2.getRemotePlayerInfosAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.getRemotePlayerInfosAnswer)a, b );
}
return a;
    }

  /// <summary>
  /// Encodes only the uid list, in the same unpacked one-header-per-element form as the answer's
  /// uid.
  /// </summary>
  private static void Write(getRemotePlayerInfosRequest a, ProtoBuf.ProtoWriter b)
  {
    if(typeof(global::protocol.v2.getRemotePlayerInfosRequest) != a.GetType()) 
       TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.getRemotePlayerInfosRequest), a.GetType());
    List<int> x = a.uid;
    if(null != (object)x)
    {
        var y = x.GetEnumerator();
        while (y.MoveNext())
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            int r = (int)y.Current;
            ProtoWriter.WriteInt32(r, b);
        }
    }
    ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
  }
    /// <summary>
    /// Like the answer's Read, this accepts both packed and unpacked uid. Every other field number
    /// goes to extension data.
    /// </summary>
    private static getRemotePlayerInfosRequest Read(getRemotePlayerInfosRequest a, ProtoBuf.ProtoReader b)
    {
int num;
while ((num = b.ReadFieldHeader()) > 0)
{
switch(num)
{
case 1: {
if (null == (object)a)
{
a = new global::protocol.v2.getRemotePlayerInfosRequest();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.getRemotePlayerInfosRequest)a, b );
}
List<int> x = a.uid;
if (null == (object)x)
{
x = new List<int>();
}
// The wire type of the first field-1 header decides which encoding is parsed for this run of uid
// values.
if(b.WireType != WireType.String)
{
int tmp11 = b.FieldNumber;
do
{
    x.Add(b.ReadInt32());
}
while (b.TryReadFieldHeader(tmp11));
}
else
{
SubItemToken stoken1 = ProtoBuf.ProtoReader.StartSubItem(b);
while(ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, b)) x.Add((int)b.ReadInt32());
ProtoBuf.ProtoReader.EndSubItem(stoken1, b);
}
break;

}

default: {
    if (null == (object)a)
    {
        a = new global::protocol.v2.getRemotePlayerInfosRequest();
        ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.getRemotePlayerInfosRequest)a, b );
    }
    b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
    break;
}
}
}
if(null == (object)a)
{
a = new global::protocol.v2.getRemotePlayerInfosRequest();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.getRemotePlayerInfosRequest)a, b );
}
return a;
    }

  /// <summary>
  /// Writes each GameBaseReportInfo in baseInfo as its own length-delimited field-1 entry. A null
  /// list writes nothing for field 1.
  /// </summary>
  private static void Write(GetReportListAnswer a, ProtoBuf.ProtoWriter b)
  {
    if(typeof(global::protocol.v2.GetReportListAnswer) != a.GetType()) 
       TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.GetReportListAnswer), a.GetType());
    List<global::protocol.v2.GameBaseReportInfo> x = a.baseInfo;
    if(null != (object)x)
    {
        var y = x.GetEnumerator();
        while (y.MoveNext())
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            global::protocol.v2.GameBaseReportInfo r = y.Current;
            { SubItemToken stoken = ProtoWriter.StartSubItem(r, b); ProtocolV2Serializer.Write(r, b); ProtoWriter.EndSubItem(stoken, b);}
        }
    }
    ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
  }
    /// <summary>
    /// Decodes repeated field 1 into GameBaseReportInfo entries, reading consecutive field-1
    /// entries in one pass. Anything else becomes extension data.
    /// </summary>
    private static GetReportListAnswer Read(GetReportListAnswer a, ProtoBuf.ProtoReader b)
    {
int num;
while ((num = b.ReadFieldHeader()) > 0)
{
switch(num)
{
case 1: {
if (null == (object)a)
{
a = new global::protocol.v2.GetReportListAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetReportListAnswer)a, b );
}
List<global::protocol.v2.GameBaseReportInfo> x = a.baseInfo;
if (null == (object)x)
{
x = new List<global::protocol.v2.GameBaseReportInfo>();
}
int tmp41 = b.FieldNumber;
do
{
    { SubItemToken stoken = ProtoBuf.ProtoReader.StartSubItem(b); x.Add(ProtocolV2Serializer.Read((global::protocol.v2.GameBaseReportInfo)null, b)); ProtoBuf.ProtoReader.EndSubItem(stoken, b); }
}
while (b.TryReadFieldHeader(tmp41));
break;

}

default: {
    if (null == (object)a)
    {
        a = new global::protocol.v2.GetReportListAnswer();
        ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetReportListAnswer)a, b );
    }
    b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
    break;
}
}
}
if(null == (object)a)
{
a = new global::protocol.v2.GetReportListAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetReportListAnswer)a, b );
}
return a;
    }

  /// <summary>
  /// GetReportListRequest declares no fields here, so only the type check and any stored extension
  /// data are written.
  /// </summary>
  private static void Write(GetReportListRequest a, ProtoBuf.ProtoWriter b)
  {
    if(typeof(global::protocol.v2.GetReportListRequest) != a.GetType()) 
       TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.GetReportListRequest), a.GetType());
    ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
  }
    /// <summary>
    /// Every field number falls to the default case, so all incoming content is kept as extension
    /// data on the returned object.
    /// </summary>
    private static GetReportListRequest Read(GetReportListRequest a, ProtoBuf.ProtoReader b)
    {
int num;
while ((num = b.ReadFieldHeader()) > 0)
{
switch(num)
{
default: {
    if (null == (object)a)
    {
        a = new global::protocol.v2.GetReportListRequest();
        ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetReportListRequest)a, b );
    }
    b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
    break;
}
}
}
if(null == (object)a)
{
a = new global::protocol.v2.GetReportListRequest();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetReportListRequest)a, b );
}
return a;
    }

  /// <summary>
  /// Writes room as a nested message in field 1, and omits it when room is null.
  /// </summary>
  private static void Write(GetRoomAnswer a, ProtoBuf.ProtoWriter b)
  {
    if(typeof(global::protocol.v2.GetRoomAnswer) != a.GetType()) 
       TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.GetRoomAnswer), a.GetType());
    global::protocol.v2.BaseRoomInfo x = a.room;
    if(null != (object)x)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        SubItemToken stoken1 = ProtoWriter.StartSubItem(x, b); ProtocolV2Serializer.Write(x, b); ProtoWriter.EndSubItem(stoken1, b);
    }
    ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
  }
    /// <summary>
    /// Decodes field 1 into room, merging into any existing room object. Other fields become
    /// extension data.
    /// </summary>
    private static GetRoomAnswer Read(GetRoomAnswer a, ProtoBuf.ProtoReader b)
    {
int num;
while ((num = b.ReadFieldHeader()) > 0)
{
switch(num)
{
case 1: {
if (null == (object)a)
{
a = new global::protocol.v2.GetRoomAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRoomAnswer)a, b );
}
SubItemToken stoken4 = ProtoBuf.ProtoReader.StartSubItem(b);
global::protocol.v2.BaseRoomInfo x = ProtocolV2Serializer.Read(a.room, b);
ProtoBuf.ProtoReader.EndSubItem(stoken4, b);
// room is assigned only when the nested Read returns an object, so an existing room is never
// replaced with null.
if (null != (object)x)
a.room = x;
break;

}

default: {
    if (null == (object)a)
    {
        a = new global::protocol.v2.GetRoomAnswer();
        ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRoomAnswer)a, b );
    }
    b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
    break;
}
}
}
if(null == (object)a)
{
a = new global::protocol.v2.GetRoomAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRoomAnswer)a, b );
}
return a;
    }

  /// <summary>
  /// Writes two optional nested messages: room (field 1) and nowSpeak (field 2). Each is skipped
  /// when null.
  /// </summary>
  private static void Write(GetRoomInfoAnswer a, ProtoBuf.ProtoWriter b)
  {
    if(typeof(global::protocol.v2.GetRoomInfoAnswer) != a.GetType()) 
       TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.GetRoomInfoAnswer), a.GetType());
    global::protocol.v2.RoomInfo x = a.room;
    if(null != (object)x)
    {
        ProtoWriter.WriteFieldHeader(1, WireType.String, b);
        SubItemToken stoken1 = ProtoWriter.StartSubItem(x, b); ProtocolV2Serializer.Write(x, b); ProtoWriter.EndSubItem(stoken1, b);
    }
    global::protocol.v2.PlayerSpeakNotify z = a.nowSpeak;
    if(null != (object)z)
    {
        ProtoWriter.WriteFieldHeader(2, WireType.String, b);
        SubItemToken stoken2 = ProtoWriter.StartSubItem(z, b); ProtocolV2Serializer.Write(z, b); ProtoWriter.EndSubItem(stoken2, b);
    }
    ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
  }
    /// <summary>
    /// Decodes room and nowSpeak, merging each into its current value, and keeps unknown fields as
    /// extension data.
    /// </summary>
    private static GetRoomInfoAnswer Read(GetRoomInfoAnswer a, ProtoBuf.ProtoReader b)
    {
int num;
while ((num = b.ReadFieldHeader()) > 0)
{
switch(num)
{
case 1: {
if (null == (object)a)
{
a = new global::protocol.v2.GetRoomInfoAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRoomInfoAnswer)a, b );
}
SubItemToken stoken19 = ProtoBuf.ProtoReader.StartSubItem(b);
global::protocol.v2.RoomInfo x = ProtocolV2Serializer.Read(a.room, b);
ProtoBuf.ProtoReader.EndSubItem(stoken19, b);
if (null != (object)x)
a.room = x;
break;

}

case 2: {
if (null == (object)a)
{
a = new global::protocol.v2.GetRoomInfoAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRoomInfoAnswer)a, b );
}
SubItemToken stoken20 = ProtoBuf.ProtoReader.StartSubItem(b);
// The existing nowSpeak is passed in so that repeated field-2 entries merge into one object rather
// than the last one winning.
global::protocol.v2.PlayerSpeakNotify x = ProtocolV2Serializer.Read(a.nowSpeak, b);
ProtoBuf.ProtoReader.EndSubItem(stoken20, b);
if (null != (object)x)
a.nowSpeak = x;
break;

}

default: {
    if (null == (object)a)
    {
        a = new global::protocol.v2.GetRoomInfoAnswer();
        ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRoomInfoAnswer)a, b );
    }
    b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
    break;
}
}
}
if(null == (object)a)
{
a = new global::protocol.v2.GetRoomInfoAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRoomInfoAnswer)a, b );
}
return a;
    }

  /// <summary>
  /// GetRoomInfoRequest has no known fields, so only extension data is written.
  /// </summary>
  private static void Write(GetRoomInfoRequest a, ProtoBuf.ProtoWriter b)
  {
    if(typeof(global::protocol.v2.GetRoomInfoRequest) != a.GetType()) 
       TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.GetRoomInfoRequest), a.GetType());
    ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
  }
    /// <summary>
    /// With no known field numbers, every field read here ends up in extension data.
    /// </summary>
    private static GetRoomInfoRequest Read(GetRoomInfoRequest a, ProtoBuf.ProtoReader b)
    {
int num;
while ((num = b.ReadFieldHeader()) > 0)
{
switch(num)
{
default: {
    if (null == (object)a)
    {
        a = new global::protocol.v2.GetRoomInfoRequest();
        ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRoomInfoRequest)a, b );
    }
    b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
    break;
}
}
}
if(null == (object)a)
{
a = new global::protocol.v2.GetRoomInfoRequest();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRoomInfoRequest)a, b );
}
return a;
    }

  /// <summary>
  /// roomId is always written, even when it is 0. The rank request's Write, by contrast, skips zero
  /// ints. So a decoder always sees field 1 for this message.
  /// </summary>
  private static void Write(GetRoomRequest a, ProtoBuf.ProtoWriter b)
  {
    if(typeof(global::protocol.v2.GetRoomRequest) != a.GetType()) 
       TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.GetRoomRequest), a.GetType());
    int x = a.roomId;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
    ProtoWriter.WriteInt32(x, b);
    ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
  }
    /// <summary>
    /// Field 1 sets roomId, and a later occurrence overwrites an earlier one. Other fields become
    /// extension data.
    /// </summary>
    private static GetRoomRequest Read(GetRoomRequest a, ProtoBuf.ProtoReader b)
    {
int num;
while ((num = b.ReadFieldHeader()) > 0)
{
switch(num)
{
case 1: {
if (null == (object)a)
{
a = new global::protocol.v2.GetRoomRequest();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRoomRequest)a, b );
}
a.roomId = (int)b.ReadInt32();
break;

}

default: {
    if (null == (object)a)
    {
        a = new global::protocol.v2.GetRoomRequest();
        ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRoomRequest)a, b );
    }
    b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
    break;
}
}
}
if(null == (object)a)
{
a = new global::protocol.v2.GetRoomRequest();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRoomRequest)a, b );
}
return a;
    }

  /// <summary>
  /// rooms is written as one length-delimited field-1 entry per BaseRoomInfo. moldType is then
  /// always written as field 2, even when it is zero.
  /// </summary>
  private static void Write(GetRoomsAnswer a, ProtoBuf.ProtoWriter b)
  {
    if(typeof(global::protocol.v2.GetRoomsAnswer) != a.GetType()) 
       TypeModel.ThrowUnexpectedSubtype(typeof(global::protocol.v2.GetRoomsAnswer), a.GetType());
    List<global::protocol.v2.BaseRoomInfo> x = a.rooms;
    if(null != (object)x)
    {
        var y = x.GetEnumerator();
        while (y.MoveNext())
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            global::protocol.v2.BaseRoomInfo r = y.Current;
            { SubItemToken stoken = ProtoWriter.StartSubItem(r, b); ProtocolV2Serializer.Write(r, b); ProtoWriter.EndSubItem(stoken, b);}
        }
    }
    // Because moldType is not guarded by a default-value check, a value of 0 still costs a header
    // and a one-byte varint.
    int z = a.moldType;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
    ProtoWriter.WriteInt32(z, b);
    ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
  }
    /// <summary>
    /// Decodes repeated field 1 into BaseRoomInfo entries and field 2 into moldType. Unknown fields
    /// are kept as extension data.
    /// </summary>
    private static GetRoomsAnswer Read(GetRoomsAnswer a, ProtoBuf.ProtoReader b)
    {
int num;
while ((num = b.ReadFieldHeader()) > 0)
{
switch(num)
{
case 1: {
if (null == (object)a)
{
a = new global::protocol.v2.GetRoomsAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRoomsAnswer)a, b );
}
List<global::protocol.v2.BaseRoomInfo> x = a.rooms;
if (null == (object)x)
{
x = new List<global::protocol.v2.BaseRoomInfo>();
}
// The field number is captured so that TryReadFieldHeader continues the run only while the
// following entries are also field 1.
int tmp88 = b.FieldNumber;
do
{
    { SubItemToken stoken8 = ProtoBuf.ProtoReader.StartSubItem(b); x.Add(ProtocolV2Serializer.Read((global::protocol.v2.BaseRoomInfo)null, b)); ProtoBuf.ProtoReader.EndSubItem(stoken8, b); }
}
while (b.TryReadFieldHeader(tmp88));
break;

}

case 2: {
if (null == (object)a)
{
a = new global::protocol.v2.GetRoomsAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRoomsAnswer)a, b );
}
// The value is read as a varint and cast back to int.
a.moldType = (int)b.ReadInt32();
break;

}

default: {
    if (null == (object)a)
    {
        a = new global::protocol.v2.GetRoomsAnswer();
        ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRoomsAnswer)a, b );
    }
    b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
    break;
}
}
}
// An empty input yields a new GetRoomsAnswer whose fields have their default values, rather than
// null.
if(null == (object)a)
{
a = new global::protocol.v2.GetRoomsAnswer();
ProtoBuf.ProtoReader.NoteObject((global::protocol.v2.GetRoomsAnswer)a, b );
}
return a;
    }

}
