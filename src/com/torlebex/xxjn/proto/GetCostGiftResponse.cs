/*
 * Defines a protobuf-net response carrying int start and end, two repeated message lists, and an
 * int cost_diamond, each keyed by its ProtoMember tag. Scalars sit in public nullable fields
 * behind non-nullable properties. An unset field therefore reads as 0, while the nullable still
 * shows whether it was ever assigned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetCostGiftResponse")]
    public class GetCostGiftResponse : global::ProtoBuf.IExtensible
    {
    
    
        /// <summary>
        /// The lists are readonly and created with the instance, so entrys and role_buy never
        /// return null. Deserializing into an existing instance appends to them rather than
        /// replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<CostGiftItem> _entrys = new global::System.Collections.Generic.List<CostGiftItem>();
        private readonly global::System.Collections.Generic.List<RoleBuy> _role_buy = new global::System.Collections.Generic.List<RoleBuy>();
    
        private global::ProtoBuf.IExtension extensionObject;
    
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int start
        {
            // If the field is absent on the wire, _start stays null and the getter yields 0.
            // Because DefaultValue is 0, a start of 0 is not written when serializing.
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
        public global::System.Collections.Generic.List<CostGiftItem> entrys
        {
            get { return _entrys; }
        }
    
    
        [global::ProtoBuf.ProtoMember(4, Name=@"role_buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleBuy> role_buy
        {
            get { return _role_buy; }
        }
    
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"cost_diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cost_diamond
        {
            get { return _cost_diamond ?? default(int); }
            set { _cost_diamond = value; }
        }
      
        /// <summary>
        /// Assigning through a property sets these fields. After assigning 0 the field holds 0, not
        /// null, even though nothing is written for it.
        /// </summary>
        public int? _start;
        public int? _end;
        public int? _cost_diamond;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }     
    }
    
}
