/*
 * Carries a single UnionResult at tag 1. An empty payload decodes to UNION_SUCCESS, because the
 * getter substitutes it for a null backing field.
 */
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BuyUnionStoreResponse")]
    public class BuyUnionStoreResponse : global::ProtoBuf.IExtensible
    {
        public BuyUnionStoreResponse() {}

        public UnionResult? _result;
        /// <summary>
        /// Enums travel as their integer value. A result equal to UNION_SUCCESS matches
        /// DefaultValue and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(UnionResult.UNION_SUCCESS)]
        public UnionResult result
        {
            get { return _result ?? UnionResult.UNION_SUCCESS; }
            set { _result = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
