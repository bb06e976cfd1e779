/*
 * Sends an optional int, tag 1, and an optional string, tag 2, as a protobuf-net message; unset
 * values read as 0 and "" through the properties.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MatchFistRequest")]
	public class MatchFistRequest : global::ProtoBuf.IExtensible
	{
        public MatchFistRequest() {}
        /// <summary>
        /// A type of 0 and an unset type look the same through the property; only _type being null
        /// shows that no value was given.
        /// </summary>
        public int? _type;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type ?? default(int); }
            set { _type = value; }
        }

        public string _matrix;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"matrix", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string matrix
        {
            get { return _matrix ?? ""; }
            set { _matrix = value; }
        }

        private ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
