/*
 * Wraps one optional integer, id, for protobuf-net. An unset id reads as 0 and, being equal to the
 * declared default, is not written, so sending id 0 looks the same as sending nothing.
 */
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"BuyGrowFundRequest")]
    public class BuyGrowFundRequest : global::ProtoBuf.IExtensible
    {
        public BuyGrowFundRequest() {}

        /// <summary>
        /// Unlike the id getter, a null here shows that field 1 was not present.
        /// </summary>
        public int? _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int id
        {
            get { return _id ?? default(int); }
            set { _id = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
