/*
 * Declares RoomGameReadyNotify, a protobuf-net message whose only field is an optional long
 * finishPoint at tag 1.
 */
using System.ComponentModel;
using ProtoBuf;

namespace protocol.v2 {
  [global::System.Serializable, ProtoContract(Name=@"RoomGameReadyNotify")]
  public partial class RoomGameReadyNotify : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// A finishPoint of 0 equals the default and is not written, so the message then encodes as an
    /// empty payload.
    /// </summary>
    private long _finishPoint;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"finishPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long finishPoint
    {
      get { return _finishPoint; }
      set { _finishPoint = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
