/*
 * Protobuf-net message contract with one optional int field, item_id, on tag 1. The public
 * nullable field records whether a value was set. The item_id property hides that and reads 0 when
 * nothing was set.
 */
using System;
using com.torlebex.xxjn.proto;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name="AddMilitaryNumRequest")]
	public class AddMilitaryNumRequest : global::ProtoBuf.IExtensible
	{
		public AddMilitaryNumRequest() {}
		

		public int? _item_id;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name="item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int item_id
		{
			get { return _item_id ?? default(int); }
			set { _item_id = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
