/*
 * Packs two optional ints, tags 1 and 2, and five optional strings, tags 3 to 7, into a
 * protobuf-net message. Each value sits in a public nullable backing field, and the getters
 * replace null with 0 or "" to match the DefaultValue attributes, so callers reading properties
 * cannot tell unset from zero or empty. Undeclared fields go to the extension object.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QQRechargeRequest")]
	public class QQRechargeRequest : global::ProtoBuf.IExtensible
	{
        /// <summary>
        /// Both ids are varint-encoded ints; a negative value would take ten bytes on the wire, and
        /// 0 reads the same whether sent or not.
        /// </summary>
        public int? _entry_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int entry_id
        {
            get { return _entry_id ?? default(int); }
            set { _entry_id = value; }
        }

        public int? _payment_act_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"payment_act_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int payment_act_id
        {
            get { return _payment_act_id ?? default(int); }
            set { _payment_act_id = value; }
        }

        /// <summary>
        /// The openid, openkey, pf and pfkey strings are passed through untouched; the class
        /// neither checks them nor derives anything from them.
        /// </summary>
        public string _openid;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"openid", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string openid
        {
            get { return _openid ?? ""; }
            set { _openid = value; }
        }

        public string _openkey;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"openkey", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string openkey
        {
            get { return _openkey ?? ""; }
            set { _openkey = value; }
        }

        public string _pf;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"pf", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string pf
        {
            get { return _pf ?? ""; }
            set { _pf = value; }
        }

        public string _pfkey;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"pfkey", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string pfkey
        {
            get { return _pfkey ?? ""; }
            set { _pfkey = value; }
        }

        /// <summary>
        /// Platform, tag 7, is free text like the four before it; an unset value reads as an empty
        /// string.
        /// </summary>
        public string _platform;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string platform
        {
            get { return _platform ?? ""; }
            set { _platform = value; }
        }

        private ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
