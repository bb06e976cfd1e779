/*
 * Defines a protobuf-net response with an ActivityResult, a single_num int and a repeated MultiNum
 * list. The members are declared in the tag order 1, 12, 5. Only the tag numbers matter on the
 * wire, so reordering declarations leaves the encoding unchanged, while changing a number changes
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TimeBuyItemResponse")]
    public class TimeBuyItemResponse : global::ProtoBuf.IExtensible
    {
    
    
        private readonly global::System.Collections.Generic.List<MultiNum> _multi_num = new global::System.Collections.Generic.List<MultiNum>();
    
        private global::ProtoBuf.IExtension extensionObject;
    
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
        public ActivityResult result
        {
            // An unset or absent result reads as ACTIVITY_SUCCESS, and an explicit success is
            // omitted when encoding.
            get { return _result ?? ActivityResult.ACTIVITY_SUCCESS; }
            set { _result = value; }
        }

    
    
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"single_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int single_num
        {
            get { return _single_num ?? default(int); }
            set { _single_num = value; }
        }

    
        /// <summary>
        /// This readonly list is owned by the instance, so it is never null, and decoding appends
        /// to it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, Name=@"multi_num", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MultiNum> multi_num
        {
            get { return _multi_num; }
        }
    
        public ActivityResult? _result;
        public int? _single_num;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }     
    }
    
}
