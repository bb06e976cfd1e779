/*
 * Reply type whose only field is a UnionResult at tag 1. An unset result reads as UNION_SUCCESS
 * and is dropped from the output when written.
 */
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ExitUnionReponse")]
    public class ExitUnionReponse : global::ProtoBuf.IExtensible
    {
        public ExitUnionReponse() {}
        
        /// <summary>
        /// This field is public, so callers can test _result.HasValue and tell a field that arrived
        /// from the default the getter returns.
        /// </summary>
        public UnionResult? _result;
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
