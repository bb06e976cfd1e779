/*
 * Request with no fields, so an instance encodes to zero bytes. Any fields it receives are kept in
 * the extension object, and re-encoding it writes them back.
 */
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UnionStealCrystalRankRequest")]
    public class UnionStealCrystalRankRequest : global::ProtoBuf.IExtensible
    {
        public UnionStealCrystalRankRequest() {}
        
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
