/*
 * Carries one optional RechargeResult, tag 1, varint-encoded, in a protobuf-net message.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IosRechargeResponse")]
	public class IosRechargeResponse : global::ProtoBuf.IExtensible
	{
        public IosRechargeResponse() {}

        /// <summary>
        /// A missing result is indistinguishable from success through the property, since the
        /// getter falls back to RECHARGE_SUCCESS; check _result for null to detect that a value
        /// never arrived.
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
