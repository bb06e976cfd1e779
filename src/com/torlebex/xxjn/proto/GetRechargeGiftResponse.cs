/*
 * Defines a protobuf-net response holding int start and end, repeated RechargeGiftItem entries,
 * repeated RoleBuy entries and a float recharge_rmb. Each scalar is stored in a public nullable
 * field, where null means never set or not received. The property hides that and returns zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetRechargeGiftResponse")]
    public class GetRechargeGiftResponse : global::ProtoBuf.IExtensible
    {
    
    
        /// <summary>
        /// These are getter-only readonly lists, so callers fill them with Add, never by
        /// assignment. A message with no entries decodes to an empty list rather than null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RechargeGiftItem> _entrys = new global::System.Collections.Generic.List<RechargeGiftItem>();
        private readonly global::System.Collections.Generic.List<RoleBuy> _role_buy = new global::System.Collections.Generic.List<RoleBuy>();
    
        private global::ProtoBuf.IExtension extensionObject;
    
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int start
        {
            get { return _start ?? default(int); }
            set { _start = value; }
        }

    
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end
        {
            get { return _end ?? default(int); }
            set { _end = value; }
        }

    
        [global::ProtoBuf.ProtoMember(3, Name=@"entrys", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RechargeGiftItem> entrys
        {
            get { return _entrys; }
        }
    
    
        [global::ProtoBuf.ProtoMember(4, Name=@"role_buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleBuy> role_buy
        {
            get { return _role_buy; }
        }
    
        /// <summary>
        /// FixedSize encodes the float as four bytes on the wire. A value of 0.0 equals the
        /// DefaultValue and is omitted, so the receiver reads it back as 0 with _recharge_rmb left
        /// null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"recharge_rmb", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float recharge_rmb
        {
            get { return _recharge_rmb ?? default(float); }
            set { _recharge_rmb = value; }
        }
      
        /// <summary>
        /// Null means the tag was absent or never assigned, yet the properties still read 0.
        /// Setting one back to null is only possible here, not through a property.
        /// </summary>
        public int? _start;
        public int? _end;
        public float? _recharge_rmb;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }     
    }
    
}
