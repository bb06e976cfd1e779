/*
 * Declares a request message with no fields of its own, so a fresh instance encodes to an empty
 * protobuf body. Only unknown fields kept in its extension store would be written.
 */
using System;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetRechargeGiftRequest")]
    public class GetRechargeGiftRequest : global::ProtoBuf.IExtensible
    {
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }     
    }
    
}
