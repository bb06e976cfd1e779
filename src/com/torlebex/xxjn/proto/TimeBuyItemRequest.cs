/*
 * Defines a protobuf-net request carrying one 64-bit entry_id under tag 1. The value is held in a
 * public nullable field behind a property that returns 0 when unset.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TimeBuyItemRequest")]
    public class TimeBuyItemRequest : global::ProtoBuf.IExtensible
    {
    
    
        private global::ProtoBuf.IExtension extensionObject;
    
    
        /// <summary>
        /// Encoded as a varint of up to ten bytes. An entry_id of 0 equals the DefaultValue, so it
        /// is not written and the receiver reads the absent field as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long entry_id
        {
            get { return _entry_id ?? default(long); }
            set { _entry_id = value; }
        }
      
        public long? _entry_id;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }     
    }
    
}
