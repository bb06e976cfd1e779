/*
 * Holds a store listing reply: a WealResult, a leftSeconds counter, a refreshNum counter and a
 * repeated list of StoreItem entries. The scalars are optional, default to WEAL_SUCCESS and 0, and
 * are skipped on write when they hold those defaults. The list has no setter, so protobuf-net
 * fills the existing instance. Tags 2 and 4 are not declared; if they arrive, they go to the
 * extension object.
 */
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetBlackStoreResponse")]
    public class GetBlackStoreResponse : global::ProtoBuf.IExtensible
    {
        public GetBlackStoreResponse() {}
        
        public WealResult? _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(WealResult.WEAL_SUCCESS)]
        public WealResult result
        {
            get { return _result ?? WealResult.WEAL_SUCCESS; }
            set { _result = value; }
        }
    
        /// <summary>
        /// This is tag 3, not 2, and the numbering must stay matched to the peer's schema. A count
        /// of 0 is not sent.
        /// </summary>
        public int? _leftSeconds;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leftSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int leftSeconds
        {
            get { return _leftSeconds ?? default(int); }
            set { _leftSeconds = value; }
        }
    
        /// <summary>
        /// The list is readonly and created up front, so it is never null. Decoding appends each
        /// tag 5 entry in stream order, and an empty list writes no bytes.
        /// </summary>
        private readonly global::System.Collections.Generic.List<StoreItem> _item = new global::System.Collections.Generic.List<StoreItem>();
        [global::ProtoBuf.ProtoMember(5, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<StoreItem> item
        {
            get { return _item; }
        }
  
        public int? _refreshNum;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"refreshNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int refreshNum
        {
            get { return _refreshNum ?? default(int); }
            set { _refreshNum = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
