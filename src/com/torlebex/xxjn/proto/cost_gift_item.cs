/*
 * Three protobuf-net message contracts: CostGiftItem is one entry of ten optional ints,
 * CostGiftItemRequest carries a single 64-bit entry_id, and CostGiftItemResponse returns an
 * ActivityResult plus one nested RoleBuy. Each scalar is a public nullable field, null until set
 * or read from the wire, behind a property that reports 0 or ACTIVITY_SUCCESS when nothing was
 * set. Fields a receiver does not declare are kept in extensionObject so they survive a read and
 * re-write.
 */
namespace com.torlebex.xxjn.proto {
  using System;
  using Bps.Common.Net;

  using ProtoBuf;

  //兑换礼包
  [Serializable, ProtoContract(Name = @"CostGiftItem")]
  public class CostGiftItem : ProtoBuf.IExtensible {
    public CostGiftItem() { }

    /// <summary>
    /// The public nullable field lets callers tell "never set" (_id.HasValue is false) from an
    /// explicit value, while the id property reads both null and 0 as 0.
    /// </summary>
    public System.Nullable<int> _id = null;
    /// <summary>
    /// Tag 1 is the field's identity on the wire and Name is only the schema label, so renaming the
    /// property is harmless but renumbering breaks peers; TwosComplement is a plain varint, so a
    /// negative id costs ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int id {
      // DefaultValue is 0 and the field is optional, so protobuf-net does not write a 0: setting
      // id = 0 makes _id non-null here, but after a round trip the receiver's _id is still null,
      // and both sides read 0.
      get { return _id ?? default(int); }
      set { _id = value; }
    }
    public System.Nullable<int> _cost = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int cost {
      get { return _cost ?? default(int); }
      set { _cost = value; }
    }
    public System.Nullable<int> _gold = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int gold {
      get { return _gold ?? default(int); }
      set { _gold = value; }
    }
    public System.Nullable<int> _diamond = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int diamond {
      get { return _diamond ?? default(int); }
      set { _diamond = value; }
    }
    /// <summary>
    /// Items are three fixed slots, item_1/item_num_1 through item_3/item_num_3 on tags 5 to 10,
    /// not a list; an unused slot reads 0, and a fourth would need new tags.
    /// </summary>
    public System.Nullable<int> _item_1 = null;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"item_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int item_1 {
      get { return _item_1 ?? default(int); }
      set { _item_1 = value; }
    }
    public System.Nullable<int> _item_num_1 = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"item_num_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int item_num_1 {
      get { return _item_num_1 ?? default(int); }
      set { _item_num_1 = value; }
    }
    public System.Nullable<int> _item_2 = null;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"item_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int item_2 {
      get { return _item_2 ?? default(int); }
      set { _item_2 = value; }
    }
    public System.Nullable<int> _item_num_2 = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"item_num_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int item_num_2 {
      get { return _item_num_2 ?? default(int); }
      set { _item_num_2 = value; }
    }
    public System.Nullable<int> _item_3 = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"item_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int item_3 {
      get { return _item_3 ?? default(int); }
      set { _item_3 = value; }
    }
    public System.Nullable<int> _item_num_3 = null;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"item_num_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(int))]
    public int item_num_3 {
      get { return _item_num_3 ?? default(int); }
      set { _item_num_3 = value; }
    }
    /// <summary>
    /// Stores wire fields with tags this class does not declare; it is created only when
    /// GetExtensionObject is called with createIfMissing true.
    /// </summary>
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  // 兑换物品请求
  [Serializable, ProtoContract(Name = @"CostGiftItemRequest")]
  public class CostGiftItemRequest : ProtoBuf.IExtensible {
    public CostGiftItemRequest() { }

    public System.Nullable<long> _entry_id = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(default(long))]
    public long entry_id {
      get { return _entry_id ?? default(long); }
      set { _entry_id = value; }
    }
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  // 兑换物品响应
  [Serializable, ProtoContract(Name = @"CostGiftItemResponse")]
  public class CostGiftItemResponse : ProtoBuf.IExtensible {
    public CostGiftItemResponse() { }

    public System.Nullable<ActivityResult> _result = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [System.ComponentModel.DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
    public ActivityResult result {
      // With tag 1 absent, _result stays null and result reports ACTIVITY_SUCCESS; a success set
      // here is not written either, so a receiver cannot tell "sent success" from "sent nothing".
      get { return (ActivityResult) (_result ?? ActivityResult.ACTIVITY_SUCCESS); }
      set { _result = value; }
    }

    /// <summary>
    /// Unlike the scalars, this nested message needs no Nullable wrapper: it stays null when tag 2
    /// is absent, and DataFormat.Default embeds it as a length-delimited submessage.
    /// </summary>
    private RoleBuy _role_buy = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"role_buy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [System.ComponentModel.DefaultValue(null)]
    public RoleBuy role_buy {
      get { return _role_buy; }
      set { _role_buy = value; }
    }
    private ProtoBuf.IExtension extensionObject;

    ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

  }

}
