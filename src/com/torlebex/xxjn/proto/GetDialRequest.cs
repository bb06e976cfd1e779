/*
 * protobuf-net contract for GetDialRequest, which carries one optional int field, type, at tag 1.
 * The nullable _type records whether the field was set, and the getter returns 0 when it was not;
 * extensionObject holds unknown fields for IExtensible.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.torlebex.xxjn.proto
{

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetDialRequest")]
    public class GetDialRequest : global::ProtoBuf.IExtensible
    {

        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type.GetValueOrDefault(); }
            set { _type = value; }
        }
        /// <summary>
        /// Null means unset; setting the type property to 0 still makes the field set.
        /// </summary>
        public int? _type;
        private global::ProtoBuf.IExtension extensionObject;

        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
