/*
 * Returns one optional RechargeResult, tag 1, as a varint in a protobuf-net message with unknown
 * fields kept aside.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"QQRechargeResponse")]
	public class QQRechargeResponse : global::ProtoBuf.IExtensible
	{
        public QQRechargeResponse() {}

        /// <summary>
        /// If the result never arrived the getter still answers RECHARGE_SUCCESS; test _result for
        /// null to tell that case apart.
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
