/*
 * Declares a protobuf-net message with no fields of its own; its only state is the extension
 * object, created on demand, which keeps any fields it receives.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVIPFirstRequest")]
	public class GetVIPFirstRequest : global::ProtoBuf.IExtensible
	{
        private ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
