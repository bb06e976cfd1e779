/*
 * Decodes a ranking reply: a repeated UnionRankData list at tag 1, six optional self_ fields at
 * tags 2 to 7, and a UnionResult at tag 8. The self_ fields mirror UnionRankData's name, icon,
 * leader name, count and level, plus a self_rank that the list entries lack. Every scalar reads as
 * its default when absent (an empty string, 0 or UNION_SUCCESS) and is skipped on write when it
 * equals that default.
 */
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UnionLevelRankResponse")]
    public class UnionLevelRankResponse : global::ProtoBuf.IExtensible
    {
        public UnionLevelRankResponse() {}
        
        /// <summary>
        /// The list is never null and has no setter. Protobuf-net appends each tag 1 entry in
        /// stream order, so list order is the order in which the peer wrote the entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<UnionRankData> _ranks = new global::System.Collections.Generic.List<UnionRankData>();
        [global::ProtoBuf.ProtoMember(1, Name=@"ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UnionRankData> ranks
        {
            get { return _ranks; }
        }
    
        /// <summary>
        /// Strings use DataFormat.Default, a length-prefixed UTF-8 field, and a null backing field
        /// reads as empty.
        /// </summary>
        public string _self_union_name;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"self_union_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string self_union_name
        {
            get { return _self_union_name ?? ""; }
            set { _self_union_name = value; }
        }
    
        public int? _self_icon;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"self_icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int self_icon
        {
            get { return _self_icon ?? default(int); }
            set { _self_icon = value; }
        }
    
        public string _self_leader_name;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"self_leader_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string self_leader_name
        {
            get { return _self_leader_name ?? ""; }
            set { _self_leader_name = value; }
        }
    
        public int? _self_num;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"self_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int self_num
        {
            get { return _self_num ?? default(int); }
            set { _self_num = value; }
        }
    
        /// <summary>
        /// An absent rank reads as 0, which looks the same as a rank of 0 unless _self_rank is
        /// checked for null.
        /// </summary>
        public int? _self_rank;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"self_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int self_rank
        {
            get { return _self_rank ?? default(int); }
            set { _self_rank = value; }
        }
    
        public int? _self_level;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"self_level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int self_level
        {
            get { return _self_level ?? default(int); }
            set { _self_level = value; }
        }
    
        public UnionResult? _result;
        /// <summary>
        /// Result is at tag 8 here, while most other union replies put it at tag 1, so the tag must
        /// follow this message's own schema.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(UnionResult.UNION_SUCCESS)]
        public UnionResult result
        {
            get { return _result ?? UnionResult.UNION_SUCCESS; }
            set { _result = value; }
        }
    
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
