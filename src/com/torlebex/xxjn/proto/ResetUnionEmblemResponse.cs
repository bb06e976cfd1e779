/*
 * Reply holding a single UnionResult at tag 1. A payload with no bytes decodes to UNION_SUCCESS,
 * because the getter fills in for a null field.
 */
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ResetUnionEmblemResponse")]
    public class ResetUnionEmblemResponse : global::ProtoBuf.IExtensible
    {
        public ResetUnionEmblemResponse() {}
        
        public UnionResult? _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(UnionResult.UNION_SUCCESS)]
        public UnionResult result
        {
            get { return _result ?? UnionResult.UNION_SUCCESS; }
            set { _result = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Storage for unknown fields is allocated lazily, only when protobuf-net asks with
        /// createIfMissing true.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
