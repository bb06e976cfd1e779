/*
 * Protobuf-net message with two counts and a Result code. Each field has a public nullable backing
 * value that stays null when the field was absent on decode. Its property getter substitutes a
 * default, so readers see 0 or SUCCESS instead of null.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, ProtoContract(Name=@"ClientLoadedResponse")]
	public class ClientLoadedResponse : global::ProtoBuf.IExtensible
	{
		public ClientLoadedResponse() { }
		
		public int? _cur_ready_role_num;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"cur_ready_role_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int cur_ready_role_num
		{
			get { return _cur_ready_role_num ?? default(int); }
			set { _cur_ready_role_num = value; }
		}
		public int? _max_role_num;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"max_role_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int max_role_num
		{
			get { return _max_role_num ?? default(int); }
			set { _max_role_num = value; }
		}
		/// <summary>
		/// An absent field 3 reads as Result.SUCCESS. A SUCCESS value equals the DefaultValue, so
		/// protobuf-net leaves it off the wire. As a result, a missing result always means success
		/// to the reader.
		/// </summary>
		public Result? _result;
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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
