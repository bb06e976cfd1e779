/*
 * Defines a protobuf-net response with int start and end plus three repeated fields of
 * TimeBuyItem, RoleNum and MultiNum, tagged 1 to 5. Repeated fields live in readonly lists owned
 * by the instance. Scalars live in public nullable fields that the properties unwrap to 0 when
 * unset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTimeBuyResponse")]
    public class GetTimeBuyResponse : global::ProtoBuf.IExtensible
    {
    
    
        /// <summary>
        /// Each list is created once and never replaced, and protobuf-net adds decoded elements to
        /// it. Reusing an instance for a second decode therefore leaves the earlier elements in
        /// place.
        /// </summary>
        private readonly global::System.Collections.Generic.List<TimeBuyItem> _entrys = new global::System.Collections.Generic.List<TimeBuyItem>();
        private readonly global::System.Collections.Generic.List<RoleNum> _role_num = new global::System.Collections.Generic.List<RoleNum>();
        private readonly global::System.Collections.Generic.List<MultiNum> _multi_num = new global::System.Collections.Generic.List<MultiNum>();
    
        private global::ProtoBuf.IExtension extensionObject;
    
    
        /// <summary>
        /// TwosComplement writes the int as a varint, so a negative start takes ten bytes while
        /// small positive ones take one or two.
        /// </summary>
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
        public global::System.Collections.Generic.List<TimeBuyItem> entrys
        {
            get { return _entrys; }
        }
    
    
        [global::ProtoBuf.ProtoMember(4, Name=@"role_num", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleNum> role_num
        {
            get { return _role_num; }
        }
    
    
        [global::ProtoBuf.ProtoMember(5, Name=@"multi_num", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MultiNum> multi_num
        {
            get { return _multi_num; }
        }
    
        /// <summary>
        /// Null here means the tag was absent or never assigned. Reading start or end still gives 0
        /// in that case.
        /// </summary>
        public int? _start;
        public int? _end;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }     
    }
    
}
