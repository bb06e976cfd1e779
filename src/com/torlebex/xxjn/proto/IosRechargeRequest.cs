/*
 * Wraps a single optional string, tag 1, as a protobuf-net message with an extension object for
 * unknown fields.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IosRechargeRequest")]
	public class IosRechargeRequest : global::ProtoBuf.IExtensible
	{
        public IosRechargeRequest() {}

        /// <summary>
        /// Whatever payload the caller puts here is sent unchanged; an unset value reads as ""
        /// through the property.
        /// </summary>
        public string _data;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string data
        {
            get { return _data ?? ""; }
            set { _data = value; }
        }

        private ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
