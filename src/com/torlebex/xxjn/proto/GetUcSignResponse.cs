/*
 * Returns two optional strings, tags 1 and 2, as a protobuf-net message whose getters substitute
 * "" for unset values.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUcSignResponse")]
	public class GetUcSignResponse : global::ProtoBuf.IExtensible
	{
        public GetUcSignResponse() {}

        /// <summary>
        /// Read _account_id or _sign directly to learn whether a value arrived at all; the
        /// properties report an empty string either way.
        /// </summary>
        public string _account_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"account_id", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string account_id
        {
            get { return _account_id ?? ""; }
            set { _account_id = value; }
        }

        public string _sign;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"sign", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string sign
        {
            get { return _sign ?? ""; }
            set { _sign = value; }
        }

        /// <summary>
        /// Holds unrecognised wire fields; it stays null until the explicit IExtensible method asks
        /// for it with createIfMissing set.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
