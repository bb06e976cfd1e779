/*
 * One ranked union entry, used as the element type of the ranks lists: a name, an icon number, a
 * leader name, a count and a level at tags 1 to 5. Each field is optional, and the getters turn an
 * absent value into an empty string or 0. No rank position is stored, so any ordering comes only
 * from the entry's place in its list.
 */
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UnionRankData")]
    public class UnionRankData : global::ProtoBuf.IExtensible
    {
        public UnionRankData() {}
        
        /// <summary>
        /// The string reference itself marks whether the field was set. A union_name that is an
        /// empty string is omitted on write.
        /// </summary>
        public string _union_name;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"union_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string union_name
        {
            get { return _union_name ?? ""; }
            set { _union_name = value; }
        }
    
        public int? _icon;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int icon
        {
            get { return _icon ?? default(int); }
            set { _icon = value; }
        }
    
        public string _leader_name;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"leader_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string leader_name
        {
            get { return _leader_name ?? ""; }
            set { _leader_name = value; }
        }
    
        /// <summary>
        /// num is a plain varint at tag 4. A value of 130 encodes as the two bytes 0x82 0x01 after
        /// the key 0x20.
        /// </summary>
        public int? _num;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int num
        {
            get { return _num ?? default(int); }
            set { _num = value; }
        }
    
        public int? _level;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int level
        {
            get { return _level ?? default(int); }
            set { _level = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
