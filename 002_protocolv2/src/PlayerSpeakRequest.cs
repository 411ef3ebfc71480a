/*
 * Declares the protobuf-net contracts used around speaking turns, chat text and player actions.
 * PlayerSpeakNotify and ChangeProcessTimeNofify carry a countdown, a type and an optional
 * timePoint. The PlayerEndSpeak pair carries at most a uid. The three PlayerSendMessage classes
 * carry message and extend strings or an int state. The three PlayerExec classes pair an int type
 * with optional ints and IntIntME extras. Each property maps to a fixed tag, and every class keeps
 * unknown fields through IExtensible.
 */
using System.ComponentModel;
using ProtoBuf;

namespace protocol.v2
{
  [global::System.Serializable, ProtoContract(Name=@"PlayerSpeakNotify")]
  public partial class PlayerSpeakNotify : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// uid, countdown and type are required int32 varints, so each is written even when 0. A
    /// countdown of 15 takes one byte after its tag, 300 takes two, and a negative value takes ten.
    /// </summary>
    private int _uid;
    [ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private int _countdown;
    [ProtoMember(2, IsRequired = true, Name=@"countdown", DataFormat = DataFormat.TwosComplement)]
    public int countdown
    {
      get { return _countdown; }
      set { _countdown = value; }
    }
    /// <summary>
    /// type is a plain int here and in the other messages of this file; its meaning is not fixed by
    /// these classes.
    /// </summary>
    private int _type;
    [ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Optional long with a zero default: a timePoint of 0 is omitted, so a receiver cannot tell 0
    /// from an unset value.
    /// </summary>
    private long _timePoint;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"timePoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long timePoint
    {
      get { return _timePoint; }
      set { _timePoint = value; }
    }
    /// <summary>
    /// Created on demand when createIfMissing is true; it keeps undeclared fields so they are
    /// written back out on re-encode.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"ChangeProcessTimeNofify")]
  public partial class ChangeProcessTimeNofify : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Carries the same countdown and type pair as PlayerSpeakNotify but at tags 1 and 2, because
    /// this message has no uid field.
    /// </summary>
    private int _countdown;
    [ProtoMember(1, IsRequired = true, Name=@"countdown", DataFormat = DataFormat.TwosComplement)]
    public int countdown
    {
      get { return _countdown; }
      set { _countdown = value; }
    }
    private int _type;
    [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private long _timePoint;
    /// <summary>
    /// timePoint sits at tag 4 with tag 3 unused. The number must match what the peer sends, so
    /// moving it to 3 would make existing payloads decode without it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"timePoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long timePoint
    {
      get { return _timePoint; }
      set { _timePoint = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"PlayerEndSpeakRequest")]
  public partial class PlayerEndSpeakRequest : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// With no members, this message is an empty payload on the wire unless extension data has been
    /// kept.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"PlayerEndSpeakNotify")]
  public partial class PlayerEndSpeakNotify : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Only tag 1 is declared; because it is required, a uid of 0 is still written.
    /// </summary>
    private int _uid;
    [ProtoMember(1, IsRequired = true, Name=@"uid", DataFormat = DataFormat.TwosComplement)]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"PlayerSendMessageRequest")]
  public partial class PlayerSendMessageRequest : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// message and extend are both required strings that start as null; protobuf-net writes strings
    /// as length-prefixed UTF-8.
    /// </summary>
    private string _message;
    [ProtoMember(1, IsRequired = true, Name=@"message", DataFormat = DataFormat.Default)]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    private string _extend;
    [ProtoMember(2, IsRequired = true, Name=@"extend", DataFormat = DataFormat.Default)]
    public string extend
    {
      get { return _extend; }
      set { _extend = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"PlayerSendMessageAnswer")]
  public partial class PlayerSendMessageAnswer : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// state is a required int, so a state of 0 is sent explicitly rather than dropped.
    /// </summary>
    private int _state;
    [ProtoMember(1, IsRequired = true, Name=@"state", DataFormat = DataFormat.TwosComplement)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"PlayerSendMessageNotify")]
  public partial class PlayerSendMessageNotify : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// Holds the same message and extend strings as PlayerSendMessageRequest, shifted to tags 2 and
    /// 3 so sendId can take tag 1. The two layouts are not interchangeable when decoding.
    /// </summary>
    private int _sendId;
    [ProtoMember(1, IsRequired = true, Name=@"sendId", DataFormat = DataFormat.TwosComplement)]
    public int sendId
    {
      get { return _sendId; }
      set { _sendId = value; }
    }
    private string _message;
    [ProtoMember(2, IsRequired = true, Name=@"message", DataFormat = DataFormat.Default)]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    private string _extend;
    [ProtoMember(3, IsRequired = true, Name=@"extend", DataFormat = DataFormat.Default)]
    public string extend
    {
      get { return _extend; }
      set { _extend = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"PlayerExecRequest")]
  public partial class PlayerExecRequest : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// objs is optional with a zero default: 0 is not written, and a reader that sees no tag 1 gets
    /// 0. A value of 0 therefore looks the same as no value.
    /// </summary>
    private int _objs;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"objs", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int objs
    {
      get { return _objs; }
      set { _objs = value; }
    }
    /// <summary>
    /// type is required and is always written, even when objs is omitted.
    /// </summary>
    private int _type;
    [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"PlayerExecAnswer")]
  public partial class PlayerExecAnswer : global::ProtoBuf.IExtensible
  {
    
    /// <summary>
    /// _ender starts as "" to match its DefaultValue. An empty ender is skipped on write, and a
    /// reader that gets no tag 1 still sees "" rather than null.
    /// </summary>
    private string _ender = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ender", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string ender
    {
      get { return _ender; }
      set { _ender = value; }
    }
    private int _type;
    [ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// type and state are both required ints, written even at 0.
    /// </summary>
    private int _state;
    [ProtoMember(3, IsRequired = true, Name=@"state", DataFormat = DataFormat.TwosComplement)]
    public int state
    {
      get { return _state; }
      set { _state = value; }
    }
    /// <summary>
    /// Getter-only list of IntIntME submessages, each written under tag 4 in list order. An empty
    /// list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IntIntME> _extra = new global::System.Collections.Generic.List<IntIntME>();
    [ProtoMember(4, Name=@"extra", DataFormat = DataFormat.Default)]
    public global::System.Collections.Generic.List<IntIntME> extra
    {
      get { return _extra; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, ProtoContract(Name=@"PlayerExecNotify")]
  public partial class PlayerExecNotify : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// oper and uid are optional with zero defaults. A notify with oper 0 and uid 0 therefore
    /// carries only tag 3 plus any extra entries.
    /// </summary>
    private int _oper;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"oper", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int oper
    {
      get { return _oper; }
      set { _oper = value; }
    }
    private int _uid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uid", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uid
    {
      get { return _uid; }
      set { _uid = value; }
    }
    /// <summary>
    /// type is the only required field in this message.
    /// </summary>
    private int _type;
    [ProtoMember(3, IsRequired = true, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Same shape and tag as PlayerExecAnswer.extra: a list of IntIntME entries at tag 4 that
    /// callers fill with Add.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IntIntME> _extra = new global::System.Collections.Generic.List<IntIntME>();
    [ProtoMember(4, Name=@"extra", DataFormat = DataFormat.Default)]
    public global::System.Collections.Generic.List<IntIntME> extra
    {
      get { return _extra; }
    }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
