/*
 * Has the same layout as the level rank reply: a repeated UnionRankData list at tag 1, self_
 * fields at tags 2 to 7 and a UnionResult at tag 8, so the two types read each other's bytes
 * identically. Absent scalars read as empty strings, 0 or UNION_SUCCESS, and are skipped on write
 * when they equal those defaults.
 */
namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UnionStealCrystalRankResponse")]
    public class UnionStealCrystalRankResponse : global::ProtoBuf.IExtensible
    {
        public UnionStealCrystalRankResponse() {}
        
        /// <summary>
        /// The list is created once and is readonly. Decoding appends each UnionRankData in stream
        /// order, and an empty list adds nothing to the output.
        /// </summary>
        private readonly global::System.Collections.Generic.List<UnionRankData> _ranks = new global::System.Collections.Generic.List<UnionRankData>();
        [global::ProtoBuf.ProtoMember(1, Name=@"ranks", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<UnionRankData> ranks
        {
            get { return _ranks; }
        }
    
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
    
        /// <summary>
        /// A null backing field reads as empty, so an absent leader name and an empty one look the
        /// same through the getter.
        /// </summary>
        public string _self_leader_name;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"self_leader_name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string self_leader_name
        {
            get { return _self_leader_name ?? ""; }
            set { _self_leader_name = value; }
        }
    
        /// <summary>
        /// self_num is tag 5, so a count of 300 goes out as the key 0x28 followed by 0xAC 0x02.
        /// </summary>
        public int? _self_num;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"self_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int self_num
        {
            get { return _self_num ?? default(int); }
            set { _self_num = value; }
        }
    
        public int? _self_rank;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"self_rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int self_rank
        {
            get { return _self_rank ?? default(int); }
            set { _self_rank = value; }
        }
    
        /// <summary>
        /// This level belongs to the self_ fields, separate from the level each list entry carries,
        /// and reads as 0 when absent.
        /// </summary>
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
        /// Tag 8 must stay in sync with the peer. A UNION_SUCCESS result is not written, so an
        /// empty payload also decodes as success.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(UnionResult.UNION_SUCCESS)]
        public UnionResult result
        {
            get { return _result ?? UnionResult.UNION_SUCCESS; }
            set { _result = value; }
        }
    
        /// <summary>
        /// Unknown tags, such as any number above 8, are kept here instead of being discarded.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    
}
