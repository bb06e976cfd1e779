/*
 * Holds a player id and a repeated list of RoleUnit entries.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"PlayerUnit")]
  public class PlayerUnit : IExtensible
  {
    /// <summary>
    /// A 64-bit varint; unset reads as 0L, and 0L is not written.
    /// </summary>
    public long? _playerId;
    [ProtoMember(1, IsRequired = false, Name=@"playerId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long playerId
    {
      get { return _playerId ?? default(long); }
      set { _playerId = value; }
    }
    /// <summary>
    /// Read-only, so decoding appends each RoleUnit to this fixed list.
    /// </summary>
    private readonly List<RoleUnit> _roler_lst = new List<RoleUnit>();
    [ProtoMember(2, Name=@"roler_lst", DataFormat = DataFormat.Default)]
    public List<RoleUnit> roler_lst
    {
      get { return _roler_lst; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
