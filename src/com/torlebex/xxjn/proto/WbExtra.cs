/*
 * Protobuf-net message holding a boss's current and maximum HP (both doubles) and a list of rank
 * entries. Unknown fields are kept through the IExtensible hook, so they survive a re-serialise.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"WbExtra")]
  public class WbExtra : IExtensible
  {
    /// <summary>
    /// Null means the field was absent on the wire; the property returns 0 then, and since 0 is the
    /// declared default protobuf-net does not write it.
    /// </summary>
    public double? _bossHp;
    [ProtoMember(1, IsRequired = false, Name=@"bossHp", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double bossHp
    {
      get { return _bossHp ?? default(double); }
      set { _bossHp = value; }
    }
    public double? _bossMaxHp;
    [ProtoMember(2, IsRequired = false, Name=@"bossMaxHp", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double bossMaxHp
    {
      get { return _bossMaxHp ?? default(double); }
      set { _bossMaxHp = value; }
    }
    /// <summary>
    /// Get-only and never null: deserialising appends each repeated entry to this list instead of
    /// replacing it.
    /// </summary>
    private readonly List<WbRankUnit> _ranks = new List<WbRankUnit>();
    [ProtoMember(3, Name=@"ranks", DataFormat = DataFormat.Default)]
    public List<WbRankUnit> ranks
    {
      get { return _ranks; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
