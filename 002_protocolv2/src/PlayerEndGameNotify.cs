/*
 * Declares three protobuf-net message contracts. EndGameNotify carries a required GameReportInfo,
 * two IntIntME lists, an int list and two required gold amounts. WillEndGameNotify holds one
 * optional long, and GetNowProcessInfoRequest has no fields. Each class keeps unknown wire fields
 * in its extensionObject through IExtensible, so data from a peer with a larger schema survives a
 * decode and re-encode. The classes hold no logic: peers must agree on the tag numbers, not the
 * property names.
 */
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace protocol.v2 {
  [global::System.Serializable, ProtoContract(Name=@"EndGameNotify")]
  public partial class EndGameNotify : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Tag 1 is marked required and holds a nested message; GameReportInfo, with the
    /// ReportPointInfo and ReportPlayerInfo lists inside it, is declared in gamedata.cs.
    /// </summary>
    private GameReportInfo _info;
    [ProtoMember(1, IsRequired = true, Name=@"info", DataFormat = DataFormat.Default)]
    public GameReportInfo info
    {
      get { return _info; }
      set { _info = value; }
    }
    /// <summary>
    /// Repeated fields expose only a getter over a readonly list, so callers fill them with Add.
    /// Merging into an existing instance appends to entries already there instead of replacing the
    /// list.
    /// </summary>
    private readonly List<IntIntME> _sitReayMap = new List<IntIntME>();
    [ProtoMember(2, Name=@"sitReayMap", DataFormat = DataFormat.Default)]
    public List<IntIntME> sitReayMap
    {
      get { return _sitReayMap; }
    }

    private readonly List<IntIntME> _sitNumMap = new List<IntIntME>();
    [ProtoMember(3, Name=@"sitNumMap", DataFormat = DataFormat.Default)]
    public List<IntIntME> sitNumMap
    {
      get { return _sitNumMap; }
    }

    /// <summary>
    /// With TwosComplement and no packing, each entry is written as its own tagged varint. A value
    /// such as 7 costs one byte after its tag, while -1 costs ten.
    /// </summary>
    private readonly List<int> _offline = new List<int>();
    [ProtoMember(4, Name=@"offline", DataFormat = DataFormat.TwosComplement)]
    public List<int> offline
    {
      get { return _offline; }
    }

    /// <summary>
    /// winGold and failedGold are required, so each is written even when it is 0.
    /// </summary>
    private int _winGold;
    [ProtoMember(5, IsRequired = true, Name=@"winGold", DataFormat = DataFormat.TwosComplement)]
    public int winGold
    {
      get { return _winGold; }
      set { _winGold = value; }
    }
    private int _failedGold;
    [ProtoMember(6, IsRequired = true, Name=@"failedGold", DataFormat = DataFormat.TwosComplement)]
    public int failedGold
    {
      get { return _failedGold; }
      set { _failedGold = value; }
    }
    /// <summary>
    /// Created lazily by Extensible.GetExtensionObject when createIfMissing is true; it holds any
    /// fields this contract does not declare.
    /// </summary>
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"WillEndGameNotify")]
  public partial class WillEndGameNotify : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Optional with a zero default: a now of 0 is left off the wire, and a reader that finds no
    /// tag 1 keeps 0.
    /// </summary>
    private long _now;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"now", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long now
    {
      get { return _now; }
      set { _now = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  [global::System.Serializable, ProtoContract(Name=@"GetNowProcessInfoRequest")]
  public partial class GetNowProcessInfoRequest : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// With no members, this message encodes to an empty payload unless extension data is held
    /// here.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
