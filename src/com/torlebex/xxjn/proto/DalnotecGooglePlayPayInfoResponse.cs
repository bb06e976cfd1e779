/*
 * Returns one RechargeResult, tag 1, in a protobuf-net message, with unknown incoming fields
 * stored in the extension object.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
	[global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DalnotecGooglePlayPayInfoResponse")]
	public class DalnotecGooglePlayPayInfoResponse : global::ProtoBuf.IExtensible
	{
        public DalnotecGooglePlayPayInfoResponse() {}
        /// <summary>
        /// Null means the result was never set; the getter then yields RECHARGE_SUCCESS, matching
        /// the DefaultValue attribute, so only this field shows whether a value was really present.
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
