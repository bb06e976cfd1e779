/*
 * Packs seven optional strings, tags 1 to 7, into a protobuf-net message. Every property follows
 * one pattern: a public backing field that stays null until assigned, and a getter that turns null
 * into "", matching the DefaultValue attribute so an unset field and an empty one read the same.
 * Fields not declared here are captured by the extension object.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetUcSignRequest")]
	public class GetUcSignRequest : global::ProtoBuf.IExtensible
	{
        public GetUcSignRequest() {}
        public string _role_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"role_id", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string role_id
        {
            get { return _role_id ?? ""; }
            set { _role_id = value; }
        }

        public string _role_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_name", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string role_name
        {
            get { return _role_name ?? ""; }
            set { _role_name = value; }
        }

        /// <summary>
        /// The grade is a string rather than an int, so it is sent exactly as the caller formats it
        /// and no numeric range is enforced.
        /// </summary>
        public string _grade;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"grade", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string grade
        {
            get { return _grade ?? ""; }
            set { _grade = value; }
        }

        public string _callback_info;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"callback_info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string callback_info
        {
            get { return _callback_info ?? ""; }
            set { _callback_info = value; }
        }

        /// <summary>
        /// Like grade, amount is text; nothing here validates it, and an unset amount reads back as
        /// an empty string.
        /// </summary>
        public string _amount;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string amount
        {
            get { return _amount ?? ""; }
            set { _amount = value; }
        }

        public string _server_id;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"server_id", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string server_id
        {
            get { return _server_id ?? ""; }
            set { _server_id = value; }
        }

        /// <summary>
        /// The URL is carried verbatim; this class neither checks its form nor uses it.
        /// </summary>
        public string _notify_url;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"notify_url", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string notify_url
        {
            get { return _notify_url ?? ""; }
            set { _notify_url = value; }
        }

        /// <summary>
        /// Starts null; GetExtensionObject creates it only when asked with createIfMissing true,
        /// and it is where unknown fields go during deserialization.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
