/*
 * Returns a single optional RechargeResult, tag 1, varint-encoded, in a protobuf-net message
 * without an explicit constructor.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SamsungVerifyResponse")]
	public class SamsungVerifyResponse : global::ProtoBuf.IExtensible
	{
        /// <summary>
        /// With no result set or received, the getter yields RECHARGE_SUCCESS, so a bare message
        /// reads as success unless _result is checked for null.
        /// </summary>
        public RechargeResult? _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(RechargeResult.RECHARGE_SUCCESS)]
        public RechargeResult result
        {
            get { return _result ?? RechargeResult.RECHARGE_SUCCESS; }
            set { _result = value; }
        }

        private ProtoBuf.IExtension extensionObject;
		IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
			{ return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
