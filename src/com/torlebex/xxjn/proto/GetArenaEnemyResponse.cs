/*
 * A protobuf response holding an ArenaResult and an optional nested BattleRole message named
 * defer.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetArenaEnemyResponse")]
  public class GetArenaEnemyResponse : IExtensible
  {
    public ArenaResult? _result;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ArenaResult.ARENA_SUCCESS)]
    public ArenaResult result
    {
      // An absent result reads as ARENA_SUCCESS.
      get { return _result ?? ArenaResult.ARENA_SUCCESS; }
      set { _result = value; }
    }
    /// <summary>
    /// defer stays null when field 2 is missing, and the getter has no fallback, so callers must
    /// null-check it before use. A null value is simply not written.
    /// </summary>
    private BattleRole _defer = null;
    [ProtoMember(2, IsRequired = false, Name=@"defer", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public BattleRole defer
    {
      get { return _defer; }
      set { _defer = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
