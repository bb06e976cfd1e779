/*
 * Carries three optional strings, tags 1 to 3, as a protobuf-net message; each property returns ""
 * for an unset value, and the extension object keeps any fields this class does not declare.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DalnotecGooglePlayPayInfoRequest")]
	public class DalnotecGooglePlayPayInfoRequest : global::ProtoBuf.IExtensible
	{
        public DalnotecGooglePlayPayInfoRequest() {}
        /// <summary>
        /// Both this and _signature are plain strings passed through unchanged; nothing here parses
        /// the JSON or checks the signature.
        /// </summary>
        public string _jsonPurchaseInfo;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"jsonPurchaseInfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string jsonPurchaseInfo
        {
            get { return _jsonPurchaseInfo ?? ""; }
            set { _jsonPurchaseInfo = value; }
        }

        public string _signature;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"signature", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string signature
        {
            get { return _signature ?? ""; }
            set { _signature = value; }
        }

        /// <summary>
        /// The amount travels as text, so any numeric format or range is up to whoever builds and
        /// reads it, and an empty string is what an unset amount looks like.
        /// </summary>
        public string _amount;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string amount
        {
            get { return _amount ?? ""; }
            set { _amount = value; }
        }

        private ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
