/*
 * Has the same shape as the black store request: one optional integer, pos, at tag 1. It reads as
 * 0 when unset and is omitted on write when it is 0.
 */
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BuyUnionStoreRequest")]
    public class BuyUnionStoreRequest : global::ProtoBuf.IExtensible
    {
        public BuyUnionStoreRequest() {}
        
        /// <summary>
        /// A negative pos is encoded as a ten-byte varint, because the format is TwosComplement
        /// rather than ZigZag.
        /// </summary>
        public int? _pos;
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
