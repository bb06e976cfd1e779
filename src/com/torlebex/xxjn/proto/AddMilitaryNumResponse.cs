/*
 * Protobuf-net message contract with two optional int fields, military_num on tag 1 and
 * last_military_time on tag 2. Each one is kept in a public nullable field, so an unset value can
 * be told apart from 0. The matching property returns 0 when the field is unset, and any
 * assignment, even of 0, marks the field as set.
 */
using System;
using com.torlebex.xxjn.proto;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="AddMilitaryNumResponse")]
	public class AddMilitaryNumResponse : global::ProtoBuf.IExtensible
	{
		public AddMilitaryNumResponse() {}
		

		public int? _military_num;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="military_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int military_num
		{
			get { return _military_num ?? default(int); }
			set { _military_num = value; }
		}
		public int? _last_military_time;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name="last_military_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int last_military_time
		{
			get { return _last_military_time ?? default(int); }
			set { _last_military_time = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		/// <summary>
		/// Holds unknown fields met while reading, and is created on demand only when
		/// createIfMissing is true.
		/// </summary>
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
