/*
 * Declares two protobuf-net contracts: PlayerInBackgroundRequest, which has no fields, and
 * PlayerInBackgroundNotify, whose single required field is an intBoolME message.
 */
using System;
using ProtoBuf;

namespace protocol.v2
{
    [Serializable, ProtoContract(Name = @"PlayerInBackgroundRequest")]
    public partial class PlayerInBackgroundRequest : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// Without declared members, an instance serializes to zero bytes; only fields kept in this
        /// extension store add any.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    [Serializable, ProtoContract(Name = @"PlayerInBackgroundNotify")]
    public partial class PlayerInBackgroundNotify : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// DataFormat.Default on a class type writes tag 1 as a length-prefixed nested message, not
        /// as a scalar.
        /// </summary>
        private intBoolME _uid;
        [ProtoMember(1, IsRequired = true, Name = @"uid", DataFormat = DataFormat.Default)]
        public intBoolME uid
        {
            get { return _uid; }
            set { _uid = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
