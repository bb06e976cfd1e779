/*
 * A protobuf response listing ActContinuousRechargeEntry messages, two repeated integer lists
 * named has_reward and can_reward, and a cur_day integer. The lists are never null and are filled
 * in place when read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetActContinuousRechargeResponse")]
  public class GetActContinuousRechargeResponse : IExtensible
  {
    private readonly List<ActContinuousRechargeEntry> _entries = new List<ActContinuousRechargeEntry>();
    [ProtoMember(1, Name=@"entries", DataFormat = DataFormat.Default)]
    public List<ActContinuousRechargeEntry> entries
    {
      get { return _entries; }
    }
    /// <summary>
    /// Repeated ints are written with one tag per element, not packed, so a list of 3 values costs
    /// three tags plus their varints.
    /// </summary>
    private readonly List<int> _has_reward = new List<int>();
    [ProtoMember(2, Name=@"has_reward", DataFormat = DataFormat.TwosComplement)]
    public List<int> has_reward
    {
      get { return _has_reward; }
    }
    private readonly List<int> _can_reward = new List<int>();
    [ProtoMember(3, Name=@"can_reward", DataFormat = DataFormat.TwosComplement)]
    public List<int> can_reward
    {
      get { return _can_reward; }
    }
    /// <summary>
    /// cur_day reads as 0 when absent, so a sent 0 cannot be told apart from a missing field.
    /// </summary>
    public int? _cur_day;
    [ProtoMember(4, IsRequired = false, Name=@"cur_day", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cur_day
    {
      get { return _cur_day ?? default(int); }
      set { _cur_day = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
