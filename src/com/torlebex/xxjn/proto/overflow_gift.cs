/*
 * Two request/response pairs as protobuf-net contracts. Both requests are empty bodies;
 * GetOverflowGiftStatusResponse returns one int entry_id and OverflowGiftResponse one
 * ActivityResult. Each scalar is a public nullable field whose property substitutes 0 or
 * ACTIVITY_SUCCESS when unset, and unknown fields are kept in extensionObject.
 */
namespace com.torlebex.xxjn.proto {
  using System;
  using Bps.Common.Net;

  using ProtoBuf;

  //请求参数
  [Serializable, ProtoContract(Name = @"GetOverflowGiftStatusRequest")]
  public class GetOverflowGiftStatusRequest : ProtoBuf.IExtensible {
    public GetOverflowGiftStatusRequest() { }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  /// <summary>
  /// Carries one 32-bit entry_id on tag 1, narrower than the 64-bit entry_id of
  /// CostGiftItemRequest; an absent id and an explicit 0 both read 0.
  /// </summary>
  [Serializable, ProtoContract(Name = @"GetOverflowGiftStatusResponse")]
  public class GetOverflowGiftStatusResponse : ProtoBuf.IExtensible {
    public GetOverflowGiftStatusResponse() { }

    public System.Nullable<int> _entry_id = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int entry_id {
      get { return _entry_id ?? default(int); }
      set { _entry_id = value; }
    }
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  //请求参数
  [Serializable, ProtoContract(Name = @"OverflowGiftRequest")]
  public class OverflowGiftRequest : ProtoBuf.IExtensible {
    public OverflowGiftRequest() { }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  [Serializable, ProtoContract(Name = @"OverflowGiftResponse")]
  public class OverflowGiftResponse : ProtoBuf.IExtensible {
    public OverflowGiftResponse() { }

    public System.Nullable<ActivityResult> _result = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result {
      // As in the other responses, an empty body decodes as ACTIVITY_SUCCESS because _result stays
      // null; only a non-success result makes tag 1 appear on the wire.
      get { return (ActivityResult) (_result ?? ActivityResult.ACTIVITY_SUCCESS); }
      set { _result = value; }
    }
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
