/*
 * Protobuf-net contracts for querying a set of activity entries: GetRechargeActStateRequest is an
 * empty body, and GetRechargeActStateResponse returns a repeated list of RechargeActivityItem,
 * each an entry_id, an is_open flag and start and end times, all optional 32-bit ints. Missing
 * fields read 0, and unknown fields are kept in extensionObject.
 */
namespace com.torlebex.xxjn.proto {

  using System;
  using Bps.Common.Net;

  using ProtoBuf;
  using System.Collections.Generic;

  //请求充值活动状态
  [Serializable, ProtoContract(Name = @"GetRechargeActStateRequest")]
  public class GetRechargeActStateRequest : ProtoBuf.IExtensible {
    public GetRechargeActStateRequest() { }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  //响应充值活动状态
  [Serializable, ProtoContract(Name = @"GetRechargeActStateResponse")]
  public class GetRechargeActStateResponse : ProtoBuf.IExtensible {
    public GetRechargeActStateResponse() { }

    /// <summary>
    /// The list is get-only and never null; protobuf-net appends each tag-1 element through the
    /// getter, so an absent field gives an empty list, and reading into a reused instance adds to
    /// its old entries.
    /// </summary>
    private readonly List<RechargeActivityItem> _entrys = new List<RechargeActivityItem>();
    [global::ProtoBuf.ProtoMember(1, Name = @"entrys", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RechargeActivityItem> entrys {
      get { return _entrys; }
    }
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  //充值活动子项
  [Serializable, ProtoContract(Name = @"RechargeActivityItem")]
  public class RechargeActivityItem : ProtoBuf.IExtensible {
    public RechargeActivityItem() { }

    public System.Nullable<int> _entry_id = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int entry_id {
      get { return _entry_id ?? default(int); }
      set { _entry_id = value; }
    }
    /// <summary>
    /// is_open is an int varint, not a bool: the wire carries whatever number the sender set, and
    /// an absent field and an explicit 0 both read 0.
    /// </summary>
    public System.Nullable<int> _is_open = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"is_open", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int is_open {
      get { return _is_open ?? default(int); }
      set { _is_open = value; }
    }
    /// <summary>
    /// start_time and end_time are signed 32-bit varints on tags 3 and 4; both read 0 when missing,
    /// so a 0 to 0 window is what an item with neither field decodes to.
    /// </summary>
    public System.Nullable<int> _start_time = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int start_time {
      get { return _start_time ?? default(int); }
      set { _start_time = value; }
    }
    public System.Nullable<int> _end_time = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int end_time {
      get { return _end_time ?? default(int); }
      set { _end_time = value; }
    }
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
