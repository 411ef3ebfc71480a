/*
 * Declares protobuf-net message contracts for world-session traffic: a login request and its
 * answer, a logout request and notice, and server notices carrying an alert, system text, a time
 * value, macro strings and marquee text, plus two key/value records. The classes share no state
 * and call nothing. Callers fill them, and protobuf-net writes and reads them according to their
 * tag attributes. Each class keeps an extension object, so fields with tags it does not declare
 * survive a read and re-write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace protocol.v2
{
    [global::ProtoBuf.ProtoContract(Name = @"AlertNotify")]
    [global::System.Serializable]
    public partial class AlertNotify : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Alert notice in which alertId is required and ext is optional text.
        /// </summary>
        public AlertNotify() { }

        /// <summary>
        /// alertId is an AlertType value sent under tag 1. Because it is required, it is written
        /// even when it holds the enum's zero value.
        /// </summary>
        private AlertType _alertId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"alertId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public AlertType alertId
        {
            get { return _alertId; }
            set { _alertId = value; }
        }

        /// <summary>
        /// ext starts as "" and is left out when empty, so a receiver reads "" when the sender gave
        /// no extra text.
        /// </summary>
        private string _ext = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"ext", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ext
        {
            get { return _ext; }
            set { _ext = value; }
        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"WorldLoginRequest")]
    [global::System.Serializable]
	public partial class WorldLoginRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Login request whose only field is the required string sessionId, which starts null.
		/// </summary>
		public WorldLoginRequest() {}

		private string _sessionId;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"sessionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string sessionId
		{
			get { return _sessionId; }
			set { _sessionId = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    [global::ProtoBuf.ProtoContract(Name = @"WorldLoginAnswer")]
    [global::System.Serializable]
	public partial class WorldLoginAnswer : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Login answer. state is required and written even at 0. roleId, nowSid and alert are
		/// optional, so a receiver sees 0 or "" when the sender left them out and cannot tell that
		/// apart from an explicit 0 or empty string.
		/// </summary>
		public WorldLoginAnswer() {}
		
		private int _state;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int state
		{
			get { return _state; }
			set { _state = value; }
		}

		/// <summary>
		/// _roleId has no initializer, but 0 matches DefaultValue(0), so an unset roleId is not
		/// written.
		/// </summary>
		private int _roleId;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"roleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int roleId
		{
			get { return _roleId; }
			set { _roleId = value; }
		}

		private string _nowSid = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"nowSid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string nowSid
		{
			get { return _nowSid; }
			set { _nowSid = value; }
		}

		/// <summary>
		/// alert is a plain string here, unlike AlertNotify, which uses an AlertType value.
		/// </summary>
		private string _alert = "";
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"alert", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string alert
		{
			get { return _alert; }
			set { _alert = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
    
    [global::ProtoBuf.ProtoContract(Name = @"SystemMsgNotify")]
    [global::System.Serializable]
	public partial class SystemMsgNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// System text notice. msg is required and starts null, while type, prefix, syslevel and
		/// sysType are optional with zero or empty defaults.
		/// </summary>
		public SystemMsgNotify() {}
		
		private string _msg;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public string msg
		{
			get { return _msg; }
			set { _msg = value; }
		}

		/// <summary>
		/// _type has no initializer. As with roleId, 0 is already the default, so an unset type is
		/// omitted.
		/// </summary>
		private int _type;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int type
		{
			get { return _type; }
			set { _type = value; }
		}

		private string _prefix = "";
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"prefix", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string prefix
		{
			get { return _prefix; }
			set { _prefix = value; }
		}

		private int _syslevel = default(int);
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"syslevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int syslevel
		{
			get { return _syslevel; }
			set { _syslevel = value; }
		}
		
		/// <summary>
		/// syslevel and sysType are separate tags (4 and 5), so setting one leaves the other at 0.
		/// </summary>
		private int _sysType = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"sysType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
		public int sysType
		{
			get { return _sysType; }
			set { _sysType = value; }
		}
		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}


    [global::ProtoBuf.ProtoContract(Name=@"WorldLogoutRequest")]
	[global::System.Serializable]
	public partial class WorldLogoutRequest : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// No declared fields. An instance serializes to zero bytes unless its extension store
		/// holds fields read earlier, so the message carries meaning only through its type.
		/// </summary>
		public WorldLogoutRequest() {}

		private ProtoBuf.IExtension extensionObject;

			ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    [global::ProtoBuf.ProtoContract(Name=@"WorldLogoutNotify")]
	[global::System.Serializable]
	public partial class WorldLogoutNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// Both fields are optional. A reason of 0 and an empty alert are both omitted, so an
		/// all-default notice is empty on the wire.
		/// </summary>
		public WorldLogoutNotify() {}
		
        private int _reason;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reason", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(default(int))]
        public int reason
        {
            get { return _reason; }
            set { _reason = value; }
        }
	    
        private string _alert = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"alert", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string alert
        {
            get { return _alert; }
            set { _alert = value; }
        }


		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

    [global::ProtoBuf.ProtoContract(Name=@"SystemTimeNotify")]
    [global::System.Serializable]
	public partial class SystemTimeNotify : global::ProtoBuf.IExtensible
	{
		/// <summary>
		/// now is a required long written as a varint even when 0.
		/// </summary>
		public SystemTimeNotify() {}
		
		private long _now;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"now", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public long now
		{
			get { return _now; }
			set { _now = value; }
		}

		private ProtoBuf.IExtension extensionObject;

		ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}



    [global::ProtoBuf.ProtoContract(Name = @"DoClientMacrosNotify")]
    [global::System.Serializable]
    public partial class DoClientMacrosNotify : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// macros is a getter-only readonly list. protobuf-net appends each decoded string, keeps
        /// order and duplicates, and writes nothing for an empty list.
        /// </summary>
        public DoClientMacrosNotify() { }

        private readonly global::System.Collections.Generic.List<string> _macros = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(1, Name = @"macros", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> macros
        {
            get { return _macros; }
        }

        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"MarqueeInfoNotify")]
    [global::System.Serializable]
    public partial class MarqueeInfoNotify : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both fields are required. level is written even at 0, and marquee starts null until set.
        /// </summary>
        public MarqueeInfoNotify() { }

        private string _marquee;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"marquee", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string marquee
        {
            get { return _marquee; }
            set { _marquee = value; }
        }

        private int _level;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"StrStrME")]
    [global::System.Serializable]
    public partial class StrStrME : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// One string key paired with one string value, both required and both starting null.
        /// Nothing here checks keys for uniqueness across instances.
        /// </summary>
        public StrStrME() { }

        private string _key;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }

        /// <summary>
        /// Inside the setter, value names the implicit argument, not this property, so the
        /// assignment stores the incoming string rather than reading the property.
        /// </summary>
        private string _value;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string value
        {
            get { return _value; }
            set { _value = value; }
        }
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [global::ProtoBuf.ProtoContract(Name = @"StrIntME")]
    [global::System.Serializable]
    public partial class StrIntME : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Same shape as StrStrME but with an int value. That value is required, so it is written
        /// even at 0, and a negative number costs ten bytes as a varint.
        /// </summary>
        public StrIntME() { }

        private string _key;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string key
        {
            get { return _key; }
            set { _key = value; }
        }

        private int _value;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int value
        {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// Each pair keeps its own store for unknown tags, separate from any message that contains
        /// it.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;

        ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }


}
