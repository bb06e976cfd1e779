/*
 * Carries a string type, a repeated TopnUnit list and an optional integer next_refresh_time under
 * protobuf tags 1, 2 and 3. Unknown fields are kept in an extension object.
 */
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetTopnResponse")]
	public class GetTopnResponse : global::ProtoBuf.IExtensible
	{
		public GetTopnResponse() {}
		
		/// <summary>
		/// Null when unset, and type then reads as an empty string instead.
		/// </summary>
		public string _type;
		[global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string type
		{
			get { return _type ?? ""; }
			set { _type = value; }
		}
		
		/// <summary>
		/// Readonly and never null, and deserialisation fills it in place, so a reply without units
		/// gives an empty list.
		/// </summary>
		private readonly global::System.Collections.Generic.List<com.torlebex.xxjn.proto.TopnUnit> _unit = new global::System.Collections.Generic.List<com.torlebex.xxjn.proto.TopnUnit>();
		[global::ProtoBuf.ProtoMember(2, Name=@"unit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public global::System.Collections.Generic.List<com.torlebex.xxjn.proto.TopnUnit> unit
		{
			get { return _unit; }
		}
	
		/// <summary>
		/// An unset value reads as 0 through next_refresh_time, while _next_refresh_time is null in
		/// that case.
		/// </summary>
		public int? _next_refresh_time;
		[global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"next_refresh_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int next_refresh_time
		{
			get { return _next_refresh_time ?? default(int); }
			set { _next_refresh_time = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			=> global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
	}
	
}
