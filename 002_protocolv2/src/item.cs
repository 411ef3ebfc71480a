/*
 * Declares a pair of protobuf-net messages. getRemotePlayerInfosRequest carries a list of int
 * uids, and getRemotePlayerInfosAnswer carries a uid list at tag 1 beside a RemotePlayerInfo list
 * at tag 2.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace protocol.v2 {
  [global::System.Serializable, ProtoContract(Name=@"getRemotePlayerInfosRequest")]
  public partial class getRemotePlayerInfosRequest : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Unpacked repeated int: asking for five uids writes five tag-1 varints, and an empty list
    /// gives an empty payload.
    /// </summary>
    private readonly List<int> _uid = new List<int>();
    [ProtoMember(1, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
    public List<int> uid
    {
      get { return _uid; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"getRemotePlayerInfosAnswer")]
  public partial class getRemotePlayerInfosAnswer : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// The uid and infos lists are independent repeated fields; nothing in this class ties the
    /// count or order of one to the other.
    /// </summary>
    private readonly List<int> _uid = new List<int>();
    [ProtoMember(1, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
    public List<int> uid
    {
      get { return _uid; }
    }

    /// <summary>
    /// Each RemotePlayerInfo is written as a length-prefixed submessage under tag 2, in list order.
    /// </summary>
    private readonly List<RemotePlayerInfo> _infos = new List<RemotePlayerInfo>();
    [ProtoMember(2, Name=@"infos", DataFormat = DataFormat.Default)]
    public List<RemotePlayerInfo> infos
    {
      get { return _infos; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
