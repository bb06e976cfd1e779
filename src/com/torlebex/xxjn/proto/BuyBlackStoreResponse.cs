/*
 * Holds a reply with a single WealResult field. An absent result reads as WEAL_SUCCESS, so a reply
 * of zero bytes decodes as that value.
 */
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BuyBlackStoreResponse")]
    public class BuyBlackStoreResponse : global::ProtoBuf.IExtensible
    {
        public BuyBlackStoreResponse() {}
        
        public WealResult? _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(WealResult.WEAL_SUCCESS)]
        public WealResult result
        {
            get { return _result ?? WealResult.WEAL_SUCCESS; }
            set { _result = value; }
        }
    
        /// <summary>
        /// Unknown fields read from the stream are stored here by protobuf-net, which creates the
        /// store only when createIfMissing is true. Those fields are written back out when the
        /// object is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
