/*
 * Carries a StoreResult, two optional integers and a repeated StoreItem list under protobuf tags
 * 1, 3, 4 and 5. The scalar getters fall back to defaults when their nullable fields are unset,
 * and the list exists from construction and is filled in place.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetMarsStoreResponse")]
	public class GetMarsStoreResponse : global::ProtoBuf.IExtensible
	{
		public GetMarsStoreResponse() {}
		
		/// <summary>
		/// An absent result reads as STORE_SUCCESS, so a reply carrying only items still counts as
		/// success unless _result is inspected.
		/// </summary>
		public com.torlebex.xxjn.proto.StoreResult? _result;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(com.torlebex.xxjn.proto.StoreResult.STORE_SUCCESS)]
		public com.torlebex.xxjn.proto.StoreResult result
		{
			get { return _result ?? com.torlebex.xxjn.proto.StoreResult.STORE_SUCCESS; }
			set { _result = value; }
		}
		
		/// <summary>
		/// Tag 2 has no member in this class, so a tag-2 field arriving on the wire is held by the
		/// extension object instead.
		/// </summary>
		public int? _leftSeconds;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"leftSeconds", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int leftSeconds
		{
			get { return _leftSeconds ?? default(int); }
			set { _leftSeconds = value; }
		}
		
		public int? _refreshNum;
		[global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"refreshNum", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int refreshNum
		{
			get { return _refreshNum ?? default(int); }
			set { _refreshNum = value; }
		}
		
		/// <summary>
		/// Readonly and never null, and there is no setter, so protobuf-net and callers add
		/// StoreItem entries to this same list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<com.torlebex.xxjn.proto.StoreItem> _item = new global::System.Collections.Generic.List<com.torlebex.xxjn.proto.StoreItem>();
		[global::ProtoBuf.ProtoMember(5, Name=@"item", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.torlebex.xxjn.proto.StoreItem> item
		{
			get { return _item; }
		}
	
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
