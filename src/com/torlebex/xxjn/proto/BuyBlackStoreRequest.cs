/*
 * Describes a protobuf-net message with one optional integer, pos. The nullable backing field
 * records whether pos was set, while the property reads 0 when it was not.
 */
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BuyBlackStoreRequest")]
    public class BuyBlackStoreRequest : global::ProtoBuf.IExtensible
    {
        public BuyBlackStoreRequest() {}
        
        public int? _pos;
        /// <summary>
        /// Field 1 is a plain varint, so pos = 3 goes out as bytes 0x08 0x03. A pos of 0 matches
        /// the declared default, so nothing is written for it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int pos
        {
            get { return _pos ?? default(int); }
            set { _pos = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
