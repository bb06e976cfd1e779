/*
 * Decodes a reply carrying a WealResult at tag 1 and an integer growFundBought at tag 13. Both are
 * optional: they read as WEAL_SUCCESS and 0 when absent, and are skipped on write when they equal
 * those defaults.
 */
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BuyGrowFundResponse")]
    public class BuyGrowFundResponse : global::ProtoBuf.IExtensible
    {
        public BuyGrowFundResponse() {}

        public WealResult? _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(WealResult.WEAL_SUCCESS)]
        public WealResult result
        {
            get { return _result ?? WealResult.WEAL_SUCCESS; }
            set { _result = value; }
        }
    
        public int? _growFundBought;
        /// <summary>
        /// Tag 13 must match the peer's schema. Its key is (13 &lt;&lt; 3) | 0 = 104, which still
        /// fits in one byte, and tags 2 to 12 are not declared in this contract.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"growFundBought", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int growFundBought
        {
            get { return _growFundBought ?? default(int); }
            set { _growFundBought = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
