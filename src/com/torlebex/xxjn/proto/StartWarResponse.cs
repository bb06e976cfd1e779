/*
 * Protobuf-net reply whose only content is an optional Result code in field 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, ProtoContract(Name=@"StartWarResponse")]
	public class StartWarResponse : global::ProtoBuf.IExtensible
	{
		public StartWarResponse() { }
		
		/// <summary>
		/// Decoding leaves this null if field 1 is missing, and the property then returns SUCCESS.
		/// Setting SUCCESS also sends no field, since it equals the DefaultValue.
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
