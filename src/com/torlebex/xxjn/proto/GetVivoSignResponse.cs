/*
 * Returns two optional strings, tags 1 and 2, in a protobuf-net message, keeping any undeclared
 * fields in its extension object.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVivoSignResponse")]
	public class GetVivoSignResponse : global::ProtoBuf.IExtensible
	{
        public GetVivoSignResponse() {}

        /// <summary>
        /// Both this and _signature are public and start null; the properties turn null into "", so
        /// only the fields show whether a value was received.
        /// </summary>
        public string _order_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"order_id", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string order_id
        {
            get { return _order_id ?? ""; }
            set { _order_id = value; }
        }

        /// <summary>
        /// The signature is kept as an opaque string; this class does not verify it.
        /// </summary>
        public string _signature;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string signature
        {
            get { return _signature ?? ""; }
            set { _signature = value; }
        }

        private ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
