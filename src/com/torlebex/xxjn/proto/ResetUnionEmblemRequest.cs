/*
 * Request with no fields, so an empty object serializes to zero bytes. Fields that arrive with
 * unknown tags are kept in the extension object.
 */
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResetUnionEmblemRequest")]
    public class ResetUnionEmblemRequest : global::ProtoBuf.IExtensible
    {
        public ResetUnionEmblemRequest() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
