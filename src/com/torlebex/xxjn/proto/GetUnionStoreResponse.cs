/*
 * Decodes a union store reply made of a UnionResult, leftSeconds, refreshNum, a repeated StoreItem
 * list and union_level, at tags 1 and 3 to 6. Each scalar is a nullable backing field behind a
 * getter that supplies its default, so absent fields read as UNION_SUCCESS or 0. Tag 2 is not
 * declared, and a value carrying it goes to the extension object. The item list uses the same
 * StoreItem type and tag 5 as the black store reply.
 */
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetUnionStoreResponse")]
    public class GetUnionStoreResponse : global::ProtoBuf.IExtensible
    {
        public GetUnionStoreResponse() {}
        
        public UnionResult? _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(UnionResult.UNION_SUCCESS)]
        public UnionResult result
        {
            get { return _result ?? UnionResult.UNION_SUCCESS; }
            set { _result = value; }
        }
    
        public int? _leftSeconds;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leftSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int leftSeconds
        {
            get { return _leftSeconds ?? default(int); }
            set { _leftSeconds = value; }
        }
    
        public int? _refreshNum;
        /// <summary>
        /// This field is tag 4, while the black store reply uses tag 6 for a field of the same
        /// name. Decoding one message's bytes with the other's type would therefore misplace the
        /// fields.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"refreshNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int refreshNum
        {
            get { return _refreshNum ?? default(int); }
            set { _refreshNum = value; }
        }
    
        private readonly global::System.Collections.Generic.List<StoreItem> _item = new global::System.Collections.Generic.List<StoreItem>();
        [global::ProtoBuf.ProtoMember(5, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<StoreItem> item
        {
            get { return _item; }
        }
  
        /// <summary>
        /// union_level is tag 6, so its key byte is (6 &lt;&lt; 3) | 0 = 48. A level of 0 is not
        /// written.
        /// </summary>
        public int? _union_level;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"union_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int union_level
        {
            get { return _union_level ?? default(int); }
            set { _union_level = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
