/*
 * Defines a protobuf response with six optional fields: a SoulResult at tag 1 followed by five
 * 32-bit integers at tags 2 to 6. Each field uses a nullable backing field whose getter falls back
 * to the declared default.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UpEquipLvResponse")]
    public class UpEquipLvResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A null field or a missing tag 1 reads as SOUL_SUCCESS. SOUL_SUCCESS is also left
        /// unwritten, so an empty message decodes as success.
        /// </summary>
        public global::com.torlebex.xxjn.proto.SoulResult? _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(SoulResult.SOUL_SUCCESS)]
        public SoulResult result
        {
            get { return _result ?? SoulResult.SOUL_SUCCESS; }
            set { _result = value; }
        }

        /// <summary>
        /// This and the four integer fields after it read 0 when null and are skipped when 0,
        /// because 0 is each one's default. A receiver cannot tell a sent 0 from an unset field.
        /// </summary>
        public int? _crit;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"crit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int crit
        {
            get { return _crit ?? default(int); }
            set { _crit = value; }
        }

        /// <summary>
        /// oldLv and newLv are independent fields, and nothing here relates them. For example,
        /// oldLv 3 with newLv unset reads back as oldLv 3 and newLv 0.
        /// </summary>
        public int? _oldLv;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"oldLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int oldLv
        {
            get { return _oldLv ?? default(int); }
            set { _oldLv = value; }
        }

        public int? _newLv;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"newLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int newLv
        {
            get { return _newLv ?? default(int); }
            set { _newLv = value; }
        }

        /// <summary>
        /// Written as a varint of the two's-complement value: 300 takes two bytes, while a negative
        /// cost would take ten.
        /// </summary>
        public int? _cost;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cost
        {
            get { return _cost ?? default(int); }
            set { _cost = value; }
        }

        /// <summary>
        /// This is a separate integer from the SoulResult at tag 1, and nothing in this class ties
        /// the two together. An unset errorId reads as 0.
        /// </summary>
        public int? _errorId;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"errorId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int errorId
        {
            get { return _errorId ?? default(int); }
            set { _errorId = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
