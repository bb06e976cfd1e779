/*
 * Returns a list of SimpleUnionUnit entries at tag 1 and a UnionResult at tag 2. Unlike the other
 * union replies here, result is not at tag 1.
 */
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetRandomUnionListReponse")]
    public class GetRandomUnionListReponse : global::ProtoBuf.IExtensible
    {
        public GetRandomUnionListReponse() {}
        
        /// <summary>
        /// Never null. Protobuf-net adds each decoded unit to this same list, so merging a second
        /// payload into one instance appends to the entries already present.
        /// </summary>
        private readonly global::System.Collections.Generic.List<SimpleUnionUnit> _unit = new global::System.Collections.Generic.List<SimpleUnionUnit>();
        [global::ProtoBuf.ProtoMember(1, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<SimpleUnionUnit> unit
        {
            get { return _unit; }
        }
    
        public UnionResult? _result;
        /// <summary>
        /// An unset result reads as UNION_SUCCESS and is omitted when written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(UnionResult.UNION_SUCCESS)]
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
