/*
 * Declares VoteNotify, a protobuf-net message with a repeated IntIntME voteList, a repeated int
 * discardVoteList and a required int voteType.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace protocol.v2
{
    [global::System.Serializable, ProtoContract(Name = @"VoteNotify")]
    public partial class VoteNotify : global::ProtoBuf.IExtensible
    {

        /// <summary>
        /// The attribute sits on the property while its backing list is declared below it. Member
        /// order in the class does not affect the wire; only the tag numbers do.
        /// </summary>
        [ProtoMember(1, Name = @"voteList", DataFormat = DataFormat.Default)]
        public List<IntIntME> voteList
        {
            get { return _voteList; }
        }
        private readonly List<IntIntME> _voteList = new List<IntIntME>();

        /// <summary>
        /// Unpacked, so each discarded entry is its own tag-2 varint; an empty list writes nothing.
        /// </summary>
        [ProtoMember(2, Name = @"discardVoteList", DataFormat = DataFormat.TwosComplement)]
        public List<int> discardVoteList
        {
            get { return _discardVoteList; }
        }
        private readonly List<int> _discardVoteList = new List<int>();

        /// <summary>
        /// voteType is required and is written even when it is 0.
        /// </summary>
        private int _voteType;
        [ProtoMember(3, IsRequired = true, Name = @"voteType", DataFormat = DataFormat.TwosComplement)]
        public int voteType
        {
            get { return _voteType; }
            set { _voteType = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }



}
