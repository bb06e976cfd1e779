/*
 * Defines a protobuf response carrying a ShipResult at tag 1 rather than a SoulResult.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DressShipEquipResponse")]
    public class DressShipEquipResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The getter returns SHIP_SUCCESS when this field is null or tag 1 was absent.
        /// SHIP_SUCCESS is also the default, so it is never written, and an empty message reads as
        /// success.
        /// </summary>
        public global::com.torlebex.xxjn.proto.ShipResult? _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ShipResult.SHIP_SUCCESS)]
        public ShipResult result
        {
            get { return _result ?? ShipResult.SHIP_SUCCESS; }
            set { _result = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
