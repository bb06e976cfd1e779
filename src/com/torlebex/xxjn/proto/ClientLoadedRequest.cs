/*
 * Empty protobuf-net message with no fields of its own; any fields it receives are kept in its
 * extension object, created on demand, so they survive re-serialization.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, ProtoContract(Name=@"ClientLoadedRequest")]
	public class ClientLoadedRequest : global::ProtoBuf.IExtensible
	{
		public ClientLoadedRequest() {}
		
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
