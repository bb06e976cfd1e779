/*
 * Defines a protobuf-net response pairing an ActivityResult under tag 1 with an optional RoleBuy
 * message under tag 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RechargeGiftItemResponse")]
    public class RechargeGiftItemResponse : global::ProtoBuf.IExtensible
    {
    
    
        private RoleBuy _role_buy = null;
        private global::ProtoBuf.IExtension extensionObject;
    
    
        /// <summary>
        /// An absent result reads as ACTIVITY_SUCCESS, and an explicit ACTIVITY_SUCCESS matches the
        /// DefaultValue and is not written, so the receiver cannot tell the two apart. Any other
        /// value is sent as its enum number in varint form.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
        public ActivityResult result
        {
            get { return _result ?? ActivityResult.ACTIVITY_SUCCESS; }
            set { _result = value; }
        }

    
        /// <summary>
        /// Stays null unless a role_buy was set or received, so callers must check it before use.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"role_buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public RoleBuy role_buy
        {
            get { return _role_buy; }
            set { _role_buy = value; }
        }
      
        public ActivityResult? _result;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }     
    }
    
}
