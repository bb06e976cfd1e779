/*
 * Defines a protobuf request with a 64-bit id at tag 1 and a 32-bit type at tag 2, both optional
 * two's-complement varints.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UpEquipLvRequest")]
    public class UpEquipLvRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Each field reads 0 when its backing field is null. A value of 0 is not serialized, so
        /// type 0 and an unset type send the same bytes.
        /// </summary>
        public long? _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long id
        {
            get { return _id ?? default(long); }
            set { _id = value; }
        }

        /// <summary>
        /// Assigning null here resets the field to unset; the type property itself always reads an
        /// int.
        /// </summary>
        public int? _type;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type ?? default(int); }
            set { _type = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
