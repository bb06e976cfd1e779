/*
 * Protobuf-net message contracts for two request/response exchanges. GetPaymentActStateRequest and
 * GetDailyRechargeGiftRequest are empty bodies; their responses carry two int flags, or a
 * start/end pair, a list of DailyRechargeItem rows, a list of RoleBuy records and a float total.
 * DailyRechargeItem is a flat row of optional fields: an id, a day, a float price, diamond counts,
 * gold, four item slots, two equip slots and four string ids. Each scalar sits in a public
 * nullable field whose property reports 0, 0f or "" when nothing was set, and unknown fields are
 * kept in extensionObject.
 */
namespace com.torlebex.xxjn.proto {

  using System;
  using Bps.Common.Net;

  using ProtoBuf;
  using System.Collections.Generic;

  //请求状态
  [Serializable, ProtoContract(Name = @"GetPaymentActStateRequest")]
  public class GetPaymentActStateRequest : ProtoBuf.IExtensible {
    /// <summary>
    /// No members: a fresh instance serializes to zero bytes, and only unknown fields held in
    /// extensionObject would ever be written.
    /// </summary>
    public GetPaymentActStateRequest() { }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  //请求状态
  [Serializable, ProtoContract(Name = @"GetPaymentActStateResponse")]
  public class GetPaymentActStateResponse : ProtoBuf.IExtensible {
    public GetPaymentActStateResponse() { }

    /// <summary>
    /// daily_recharge_gift and overflow_gift are plain ints on tags 1 and 2, not bools; a peer that
    /// sends 0 and one that sends nothing both read as 0, because a 0 matches DefaultValue and is
    /// not written.
    /// </summary>
    public System.Nullable<int> _daily_recharge_gift = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"daily_recharge_gift", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int daily_recharge_gift {
      get { return _daily_recharge_gift ?? default(int); }
      set { _daily_recharge_gift = value; }
    }
    public System.Nullable<int> _overflow_gift = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"overflow_gift", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int overflow_gift {
      get { return _overflow_gift ?? default(int); }
      set { _overflow_gift = value; }
    }
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  // 领水晶-协议部分
  [Serializable, ProtoContract(Name = @"GetDailyRechargeGiftRequest")]
  public class GetDailyRechargeGiftRequest : ProtoBuf.IExtensible {
    /// <summary>
    /// Like GetPaymentActStateRequest, this body has no fields of its own.
    /// </summary>
    public GetDailyRechargeGiftRequest() { }

    private ProtoBuf.IExtension extensionObject;
    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

  // 领水晶-响应部分
  [Serializable, ProtoContract(Name = @"GetDailyRechargeGiftResponse")]
  public class GetDailyRechargeGiftResponse : ProtoBuf.IExtensible {
    public GetDailyRechargeGiftResponse() { }

    /// <summary>
    /// start and end are signed 32-bit varints on tags 1 and 2; a missing one reads 0, so start ==
    /// end == 0 is exactly what a response with neither field decodes to.
    /// </summary>
    public System.Nullable<int> _start = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int start {
      get { return _start ?? default(int); }
      set { _start = value; }
    }
    public System.Nullable<int> _end = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int end {
      get { return _end ?? default(int); }
      set { _end = value; }
    }
    /// <summary>
    /// Get-only and readonly, so the list is never null; protobuf-net fills it through the getter,
    /// appending each tag-3 element, and deserializing into an instance that already holds rows
    /// adds to them rather than replacing them.
    /// </summary>
    private readonly List<DailyRechargeItem> _entrys = new List<DailyRechargeItem>();
    /// <summary>
    /// Repeated fields take no IsRequired or DefaultValue: an empty list writes nothing, and an
    /// absent field leaves the list empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, Name = @"entrys", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<DailyRechargeItem> entrys {
      get { return _entrys; }
    }

    /// <summary>
    /// Here role_buy is a list on tag 4, whereas CostGiftItemResponse uses the same name for a
    /// single RoleBuy on tag 2, so code handling both must not mix them up.
    /// </summary>
    private readonly List<RoleBuy> _role_buy = new List<RoleBuy>();
    [global::ProtoBuf.ProtoMember(4, Name = @"role_buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public List<RoleBuy> role_buy {
      get { return _role_buy; }
    }
    /// <summary>
    /// FixedSize with a float means a 4-byte fixed32 on the wire; a float holds about seven
    /// significant digits, so 6 round-trips exactly while 0.1 is stored as the nearest float,
    /// 0.100000001.
    /// </summary>
    public System.Nullable<float> _recharge_rmb = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"recharge_rmb", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float recharge_rmb {
      get { return _recharge_rmb ?? default(float); }
      set { _recharge_rmb = value; }
    }
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  // 每日充值子项
  [Serializable, ProtoContract(Name = @"DailyRechargeItem")]
  public class DailyRechargeItem : ProtoBuf.IExtensible {
    public DailyRechargeItem() { }

    /// <summary>
    /// Tags 1 to 22 below map one to one onto the properties in order; a new field must take an
    /// unused tag such as 23, so peers built without it skip it or keep it in extensionObject
    /// instead of misreading it.
    /// </summary>
    public System.Nullable<int> _id = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int id {
      get { return _id ?? default(int); }
      set { _id = value; }
    }
    public System.Nullable<int> _day = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int day {
      get { return _day ?? default(int); }
      set { _day = value; }
    }
    /// <summary>
    /// rmb_cost is the same fixed32 float as recharge_rmb, with the same precision limits; an unset
    /// price reads 0f.
    /// </summary>
    public System.Nullable<float> _rmb_cost = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"rmb_cost", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [System.ComponentModel.DefaultValue(default(float))]
    public float rmb_cost {
      get { return _rmb_cost ?? default(float); }
      set { _rmb_cost = value; }
    }
    /// <summary>
    /// display_diamond (tag 4) and diamond (tag 6) are separate fields; nothing here ties one to
    /// the other, so each must be set on its own.
    /// </summary>
    public System.Nullable<int> _display_diamond = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"display_diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int display_diamond {
      get { return _display_diamond ?? default(int); }
      set { _display_diamond = value; }
    }
    public System.Nullable<int> _gold = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int gold {
      get { return _gold ?? default(int); }
      set { _gold = value; }
    }
    public System.Nullable<int> _diamond = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int diamond {
      get { return _diamond ?? default(int); }
      set { _diamond = value; }
    }
    /// <summary>
    /// Four item slots on tags 7 to 14 and two equip slots on tags 15 to 18, each an id and count
    /// pair; an empty slot reads 0 for both, and there is no list form, so more slots need new
    /// tags.
    /// </summary>
    public System.Nullable<int> _item_1 = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"item_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int item_1 {
      get { return _item_1 ?? default(int); }
      set { _item_1 = value; }
    }
    public System.Nullable<int> _item_num_1 = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"item_num_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int item_num_1 {
      get { return _item_num_1 ?? default(int); }
      set { _item_num_1 = value; }
    }
    public System.Nullable<int> _item_2 = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"item_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int item_2 {
      get { return _item_2 ?? default(int); }
      set { _item_2 = value; }
    }
    public System.Nullable<int> _item_num_2 = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"item_num_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int item_num_2 {
      get { return _item_num_2 ?? default(int); }
      set { _item_num_2 = value; }
    }
    public System.Nullable<int> _item_3 = null;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"item_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int item_3 {
      get { return _item_3 ?? default(int); }
      set { _item_3 = value; }
    }
    public System.Nullable<int> _item_num_3 = null;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"item_num_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int item_num_3 {
      get { return _item_num_3 ?? default(int); }
      set { _item_num_3 = value; }
    }
    public System.Nullable<int> _item_4 = null;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"item_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int item_4 {
      get { return _item_4 ?? default(int); }
      set { _item_4 = value; }
    }
    public System.Nullable<int> _item_num_4 = null;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"item_num_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int item_num_4 {
      get { return _item_num_4 ?? default(int); }
      set { _item_num_4 = value; }
    }
    public System.Nullable<int> _equip_1 = null;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"equip_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int equip_1 {
      get { return _equip_1 ?? default(int); }
      set { _equip_1 = value; }
    }
    public System.Nullable<int> _equip_num_1 = null;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"equip_num_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int equip_num_1 {
      get { return _equip_num_1 ?? default(int); }
      set { _equip_num_1 = value; }
    }
    public System.Nullable<int> _equip_2 = null;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"equip_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int equip_2 {
      get { return _equip_2 ?? default(int); }
      set { _equip_2 = value; }
    }
    public System.Nullable<int> _equip_num_2 = null;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"equip_num_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int equip_num_2 {
      get { return _equip_num_2 ?? default(int); }
      set { _equip_num_2 = value; }
    }
    /// <summary>
    /// The four string fields are length-delimited UTF-8 on tags 19 to 22; a null backing field
    /// reads as "", and because DefaultValue is "" an empty string is not written, so null and ""
    /// look the same to the receiver.
    /// </summary>
    public string _google_id = null;
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"google_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string google_id {
      get { return _google_id ?? ""; }
      set { _google_id = value; }
    }
    public string _adjustTrackToken = null;
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"adjustTrackToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string adjustTrackToken {
      get { return _adjustTrackToken ?? ""; }
      set { _adjustTrackToken = value; }
    }
    public string _ios_id = null;
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name = @"ios_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string ios_id {
      get { return _ios_id ?? ""; }
      set { _ios_id = value; }
    }
    public string _samsung_id = null;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name = @"samsung_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue("")]
    public string samsung_id {
      get { return _samsung_id ?? ""; }
      set { _samsung_id = value; }
    }
    /// <summary>
    /// As in each contract in this file, unknown tags read into an instance are stored here and
    /// written back on the next serialize; the object is created only when GetExtensionObject is
    /// asked with createIfMissing true.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

}
