/*
 * Protobuf-net response with a TowerResult and a nested BattleRole at tags 1 and 2, plus an
 * extension slot.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetTowerEnemyResponse")]
  public class GetTowerEnemyResponse : IExtensible
  {
    /// <summary>
    /// When tag 1 is absent the property reports TOWER_SUCCESS; _result being null is the only sign
    /// that nothing was sent.
    /// </summary>
    public TowerResult? _result;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(TowerResult.TOWER_SUCCESS)]
    public TowerResult result
    {
      get { return _result ?? TowerResult.TOWER_SUCCESS; }
      set { _result = value; }
    }
    /// <summary>
    /// There is no fallback for defer: it stays null when tag 2 is missing.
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
