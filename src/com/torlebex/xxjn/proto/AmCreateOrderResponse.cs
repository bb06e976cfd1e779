/*
 * Wraps one optional string, tag 1, in a protobuf-net message; the getter turns an unset value
 * into "" and unrecognised fields are kept through IExtensible.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AmCreateOrderResponse")]
	public class AmCreateOrderResponse : global::ProtoBuf.IExtensible
	{
        public AmCreateOrderResponse() {}

        /// <summary>
        /// Read this field directly to tell an absent value from an empty one; the property cannot.
        /// </summary>
        public string _order_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"order_id", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string order_id
        {
            get { return _order_id ?? ""; }
            set { _order_id = value; }
        }

        private ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
