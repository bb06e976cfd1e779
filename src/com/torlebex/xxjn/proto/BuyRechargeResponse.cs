/*
 * Holds a single RechargeResult enum, tag 1, encoded as a varint, in a protobuf-net message whose
 * unknown fields are retained.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuyRechargeResponse")]
	public class BuyRechargeResponse : global::ProtoBuf.IExtensible
	{
        public BuyRechargeResponse() {}
        /// <summary>
        /// When no result was set or received, the getter reports RECHARGE_SUCCESS, so callers see
        /// success unless a value is actually present.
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
