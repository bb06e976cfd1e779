/*
 * Request with no fields, so it encodes to zero bytes. Any unknown fields it receives are held in
 * the extension object, so re-encoding it keeps them.
 */
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UnionLevelRankRequest")]
    public class UnionLevelRankRequest : global::ProtoBuf.IExtensible
    {
        public UnionLevelRankRequest() {}

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
