/*
 * A protobuf response holding a repeated list of ActSingleRechargeEntry messages and two repeated
 * integer lists, has_reward and can_reward, in fields 1 to 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetActSingleRechargeResponse")]
  public class GetActSingleRechargeResponse : IExtensible
  {
    /// <summary>
    /// Each list is allocated once and cannot be replaced through the property. Callers add or
    /// clear items, and decoding appends each element in wire order.
    /// </summary>
    private readonly List<ActSingleRechargeEntry> _entries = new List<ActSingleRechargeEntry>();
    [ProtoMember(1, Name=@"entries", DataFormat = DataFormat.Default)]
    public List<ActSingleRechargeEntry> entries
    {
      get { return _entries; }
    }
    /// <summary>
    /// Duplicates are kept: a list received as 4, 4 holds two entries.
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
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
