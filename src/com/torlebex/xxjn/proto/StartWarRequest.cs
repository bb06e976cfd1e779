/*
 * Field-less protobuf-net message. With no extension data it encodes to zero bytes, and any fields
 * it does not declare are held in its lazily created extension object.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, ProtoContract(Name=@"StartWarRequest")]
	public class StartWarRequest : global::ProtoBuf.IExtensible
	{
		public StartWarRequest() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
