/*
 * Protobuf-net reply holding one Result code in field 1; unknown incoming fields are retained by
 * the extension object.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, ProtoContract(Name=@"LeaveWarResponse")]
	public class LeaveWarResponse : global::ProtoBuf.IExtensible
	{
		public LeaveWarResponse() { }
		
		/// <summary>
		/// Null until set or decoded; the getter maps null to SUCCESS, so an empty message reads as
		/// a successful result.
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
