/*
 * Defines a protobuf request pairing one optional 64-bit soulDbId at tag 1 with a repeated list of
 * 64-bit values at tag 2.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"OneKeyEquipRequest")]
    public class OneKeyEquipRequest : global::ProtoBuf.IExtensible
    {
        public long? _soulDbId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"soulDbId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long soulDbId
        {
            get { return _soulDbId ?? default(long); }
            set { _soulDbId = value; }
        }

        /// <summary>
        /// The list is created once and has no setter, so callers fill it with Add and
        /// deserialization appends into it. An empty list writes nothing, and without IsPacked each
        /// element goes out as its own tag-2 varint.
        /// </summary>
        private readonly List<long> _equip_db_id = new List<long>();
        [global::ProtoBuf.ProtoMember(2, Name = @"equip_db_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<long> equip_db_id => _equip_db_id;

        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
