/*
 * Replies with a float recharge total and two repeated lists, WeekMonthItem entries and RoleBuy
 * entries, each kept in a fixed list instance that decoding appends to.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetWeekMonthStatusResponse")]
  public class GetWeekMonthStatusResponse : IExtensible
  {
    /// <summary>
    /// FixedSize writes the float as four raw little-endian bytes after tag byte 0x0D, not as a
    /// varint; unset reads as 0 and a value of 0 is not written.
    /// </summary>
    public float? _recharge_rmb;
    [ProtoMember(1, IsRequired = false, Name=@"recharge_rmb", DataFormat = DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float recharge_rmb
    {
      get { return _recharge_rmb ?? default(float); }
      set { _recharge_rmb = value; }
    }
    private readonly List<WeekMonthItem> _entrys = new List<WeekMonthItem>();
    [ProtoMember(2, Name=@"entrys", DataFormat = DataFormat.Default)]
    public List<WeekMonthItem> entrys
    {
      get { return _entrys; }
    }
    /// <summary>
    /// This is the same RoleBuy element type as in GetVIPRechargeGiftStatusResponse, here under
    /// field 3 instead of field 1.
    /// </summary>
    private readonly List<RoleBuy> _role_buy = new List<RoleBuy>();
    [ProtoMember(3, Name=@"role_buy", DataFormat = DataFormat.Default)]
    public List<RoleBuy> role_buy
    {
      get { return _role_buy; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
