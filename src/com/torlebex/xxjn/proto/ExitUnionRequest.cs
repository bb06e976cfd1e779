/*
 * Message with no declared fields, so an instance serializes to zero bytes. Anything that arrives
 * is held in the extension object, so re-sending the object keeps it.
 */
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ExitUnionRequest")]
    public class ExitUnionRequest : global::ProtoBuf.IExtensible
    {
        public ExitUnionRequest() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
