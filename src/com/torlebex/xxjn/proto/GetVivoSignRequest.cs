/*
 * Sends seven optional strings, tags 1 to 7, as a protobuf-net message. Each one sits in a public
 * backing field that is null until set, behind a property whose getter returns "" for null, in
 * line with its DefaultValue attribute. Encoded data is keyed by the ProtoMember tag numbers, so
 * renaming a property leaves existing data readable while renumbering a tag does not.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVivoSignRequest")]
	public class GetVivoSignRequest : global::ProtoBuf.IExtensible
	{
        public GetVivoSignRequest() {}
        public string _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string role_id
        {
            get { return _role_id ?? ""; }
            set { _role_id = value; }
        }

        /// <summary>
        /// This id is supplied by the caller and passed through as is; the class creates no id of
        /// its own.
        /// </summary>
        public string _cpOrderId;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cpOrderId", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string cpOrderId
        {
            get { return _cpOrderId ?? ""; }
            set { _cpOrderId = value; }
        }

        public string _extInfo;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"extInfo", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string extInfo
        {
            get { return _extInfo ?? ""; }
            set { _extInfo = value; }
        }

        public string _notifyUrl;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"notifyUrl", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string notifyUrl
        {
            get { return _notifyUrl ?? ""; }
            set { _notifyUrl = value; }
        }

        /// <summary>
        /// The amount is a string, so its format and unit are fixed only by the producer and
        /// consumer, not by this type.
        /// </summary>
        public string _orderAmount;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"orderAmount", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string orderAmount
        {
            get { return _orderAmount ?? ""; }
            set { _orderAmount = value; }
        }

        /// <summary>
        /// Description and title, tags 6 and 7, are free text; an unset one reads back as an empty
        /// string.
        /// </summary>
        public string _orderDesc;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"orderDesc", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string orderDesc
        {
            get { return _orderDesc ?? ""; }
            set { _orderDesc = value; }
        }

        public string _orderTitle;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"orderTitle", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string orderTitle
        {
            get { return _orderTitle ?? ""; }
            set { _orderTitle = value; }
        }

        private ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
