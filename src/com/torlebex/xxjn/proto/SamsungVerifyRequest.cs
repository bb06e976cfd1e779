/*
 * Carries one required string, tag 1, in a protobuf-net message.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SamsungVerifyRequest")]
	public class SamsungVerifyRequest : global::ProtoBuf.IExtensible
	{
        /// <summary>
        /// The field is private with no fallback, so id returns null until assigned, unlike the
        /// optional messages that substitute an empty string.
        /// </summary>
        private string _id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string id
        {
            get { return _id; }
            set { _id = value;}
        }

        private ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
