/*
 * Union-store counterpart of the black store request: one optional integer, type, at tag 1. It
 * reads as 0 when unset and is not written when 0.
 */
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetUnionStoreRequest")]
    public class GetUnionStoreRequest : global::ProtoBuf.IExtensible
    {
        public GetUnionStoreRequest() {}
        
        /// <summary>
        /// A null here shows that the field never arrived, which the type getter masks by returning
        /// 0.
        /// </summary>
        public int? _type;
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
