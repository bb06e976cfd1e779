/*
 * Describes a protobuf-net message of three optional string fields, tags 1 to 3, each kept in a
 * public nullable backing field behind a property that reads null as an empty string; unknown
 * fields read from the wire are held in the extension object.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AmCreateOrderRequest")]
	public class AmCreateOrderRequest : global::ProtoBuf.IExtensible
	{
        public AmCreateOrderRequest() {}

        /// <summary>
        /// Null here means never set; the property hides that by returning "", and since the
        /// DefaultValue is also "", null and empty look the same to protobuf-net.
        /// </summary>
        public string _user_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"user_id", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string user_id
        {
            get { return _user_id ?? ""; }
            set { _user_id = value; }
        }

        public string _subject;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"subject", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string subject
        {
            get { return _subject ?? ""; }
            set { _subject = value; }
        }

        public string _ext_info;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ext_info", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string ext_info
        {
            get { return _ext_info ?? ""; }
            set { _ext_info = value; }
        }

        private ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
