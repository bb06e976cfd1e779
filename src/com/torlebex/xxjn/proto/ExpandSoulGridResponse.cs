/*
 * Defines a protobuf response carrying a SoulResult at tag 1 and a 32-bit soulGrids count at tag
 * 2, both optional.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ExpandSoulGridResponse")]
    public class ExpandSoulGridResponse : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// A null field or a missing tag 1 reads as SOUL_SUCCESS. An explicit SOUL_SUCCESS equals
        /// the default and is not written.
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
        /// soulGrids reads 0 both when unset and when the sender set 0, because 0 is its default
        /// and is not sent. A reader cannot rely on 0 meaning the sender filled the field in.
        /// </summary>
        public int? _soulGrids;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"soulGrids", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int soulGrids
        {
            get { return _soulGrids ?? default(int); }
            set { _soulGrids = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
