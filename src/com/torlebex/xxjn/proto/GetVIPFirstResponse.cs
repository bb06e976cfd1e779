/*
 * Carries a repeated list of VIPFirstUnit entries, tag 1, as a protobuf-net message.
 */
using ProtoBuf;
using System.Collections.Generic;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GetVIPFirstResponse")]
	public class GetVIPFirstResponse : global::ProtoBuf.IExtensible
	{
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The list is readonly and exposed without a setter, so deserialization adds entries to
        /// this same instance, and an empty list sends no entries.
        /// </summary>
        private readonly List<VIPFirstUnit> _vipfirst = new List<VIPFirstUnit>();
		[global::ProtoBuf.ProtoMember(1, Name=@"vipfirst", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<VIPFirstUnit> vipfirst
		{
			get { return _vipfirst; }
		}

		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
