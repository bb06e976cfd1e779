/*
 * Protobuf-net contracts for one request/response exchange: FirstRechargeGiftRequest has no fields
 * and serializes to an empty body, and FirstRechargeGiftResponse returns only an ActivityResult,
 * with unknown fields kept in extensionObject.
 */
namespace com.torlebex.xxjn.proto {
  using System;
  using Bps.Common.Net;

  using ProtoBuf;

  // 领取首充活动礼包-协议部分
  [Serializable, ProtoContract(Name = @"FirstRechargeGiftRequest")]
  public class FirstRechargeGiftRequest : ProtoBuf.IExtensible {
    public FirstRechargeGiftRequest() { }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  // 领取首充活动礼包-响应部分
  [Serializable, ProtoContract(Name = @"FirstRechargeGiftResponse")]
  public class FirstRechargeGiftResponse : ProtoBuf.IExtensible {
    public FirstRechargeGiftResponse() { }

    public System.Nullable<ActivityResult> _result = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result {
      // An absent tag 1 leaves _result null and reads as ACTIVITY_SUCCESS; since that is also the
      // DefaultValue, a success is not written, so an empty response body decodes as success.
      get { return (ActivityResult) (_result ?? ActivityResult.ACTIVITY_SUCCESS); }
      set { _result = value; }
    }
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
