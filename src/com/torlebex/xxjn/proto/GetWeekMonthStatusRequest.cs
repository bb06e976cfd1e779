namespace com.torlebex.xxjn.proto {
  using System;
  using Bps.Common.Net;

  using ProtoBuf;

  // 周月卡激活状态请求参数
  [Serializable, ProtoContract(Name = @"GetWeekMonthStatusRequest")]
  public class GetWeekMonthStatusRequest : ProtoBuf.IExtensible {
    /// <summary>
    /// The status request carries no fields, so the message body alone identifies the query.
    /// </summary>
    public GetWeekMonthStatusRequest() { }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
