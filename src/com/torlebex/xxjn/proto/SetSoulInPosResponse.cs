/*
 * Protobuf-net reply with a single optional Result in field 1 and an extension object for unknown
 * fields.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, ProtoContract(Name=@"SetSoulInPosResponse")]
	public class SetSoulInPosResponse : global::ProtoBuf.IExtensible
	{
		public SetSoulInPosResponse() { }
		
		/// <summary>
		/// Stays null when the field is missing; the getter then reports SUCCESS, so any reply
		/// without field 1 counts as success.
		/// </summary>
		public Result? _result;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(Result.SUCCESS)]
		public Result result
		{
			get { return _result ?? Result.SUCCESS; }
			set { _result = value; }
		}
		private global::ProtoBuf.IExtension extensionObject;
		global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		  { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
}
