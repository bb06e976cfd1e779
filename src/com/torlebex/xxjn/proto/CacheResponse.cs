/*
 * Defines a protobuf-net message that carries a repeated list of CacheUnit entries and three
 * optional integers under wire tags 1 to 4. Each optional integer is kept in a nullable backing
 * field, and its property reads 0 while that field is unset. Fields with unknown tags met while
 * reading are kept in an extension object.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
using System.ComponentModel;
namespace com.torlebex.xxjn.proto
{


	[global::ProtoBuf.ProtoContract(Name=@"CacheResponse")]
	[global::System.Serializable]
	public class CacheResponse : global::ProtoBuf.IExtensible
	{
        
		/// <summary>
		/// The list is created once and has no setter, so protobuf-net adds decoded elements into
		/// it. Each element is written under key (1&lt;&lt;3)|2 = 10, followed by its length.
		/// </summary>
		private readonly global::System.Collections.Generic.List<CacheUnit> _cache = new global::System.Collections.Generic.List<CacheUnit>();
		[global::ProtoBuf.ProtoMember(1, Name=@"cache", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<CacheUnit> cache
		{
			get { return _cache; }
		}
  
		/// <summary>
		/// Stays null until a value is read or assigned, so _tm.HasValue separates an absent field
		/// from a real 0.
		/// </summary>
		public int? _tm;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"tm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int tm
		{
			get { return _tm ?? default(int); }
			set { _tm = value; }
		}
  
		public int? _type;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int type
		{
			get { return _type ?? default(int); }
			set { _type = value; }
		}
  
		public int? _surplus_num;
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"surplus_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int surplus_num
		{
			get { return _surplus_num ?? default(int); }
			set { _surplus_num = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	

}
