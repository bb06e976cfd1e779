/*
 * Defines a protobuf-net message with no declared fields; anything received is kept only in the
 * extension object, created on request, so it can be read or written back.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetFistInfoRequest")]
	public class GetFistInfoRequest : global::ProtoBuf.IExtensible
	{
        private ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
