/*
 * Sends one optional integer, type, at tag 1. Unset reads as 0, and a value of 0 is not written,
 * so a receiver cannot tell type 0 from no type.
 */
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetBlackStoreRequest")]
    public class GetBlackStoreRequest : global::ProtoBuf.IExtensible
    {
        public GetBlackStoreRequest() {}
        
        public int? _type;
        /// <summary>
        /// TwosComplement is a plain varint, so type 2 becomes the bytes 0x08 0x02.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type ?? default(int); }
            set { _type = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
