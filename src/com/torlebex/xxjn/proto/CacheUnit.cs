/*
 * Bundles an int optType with ten optional sub-messages at fields 2 to 11, each of a different
 * Cache type, in one protobuf-net contract. Each sub-message property starts null and stays null
 * unless set or read from the wire, so a consumer reads optType and checks which payload fields
 * are non-null. The class itself ties no optType value to any payload and does not stop several
 * payloads from being set at once; whatever is sent is carried as is.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"CacheUnit")]
  public class CacheUnit : IExtensible
  {
    /// <summary>
    /// Reads 0 when unset; what each value stands for is not defined in this class.
    /// </summary>
    public int? _optType;
    [ProtoMember(1, IsRequired = false, Name=@"optType", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int optType
    {
      get { return _optType ?? default(int); }
      set { _optType = value; }
    }
    /// <summary>
    /// Each sub-message is written length-prefixed as a nested message; an unset one is left out of
    /// the output, and one read from the wire fills its null field with a new instance.
    /// </summary>
    private CacheSoul _soul = null;
    [ProtoMember(2, IsRequired = false, Name=@"soul", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CacheSoul soul
    {
      get { return _soul; }
      set { _soul = value; }
    }
    private CacheItem _item = null;
    [ProtoMember(3, IsRequired = false, Name=@"item", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CacheItem item
    {
      get { return _item; }
      set { _item = value; }
    }
    private CacheEctype _ectype = null;
    [ProtoMember(4, IsRequired = false, Name=@"ectype", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CacheEctype ectype
    {
      get { return _ectype; }
      set { _ectype = value; }
    }
    private CacheExpedition _expedition = null;
    [ProtoMember(5, IsRequired = false, Name=@"expedition", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CacheExpedition expedition
    {
      get { return _expedition; }
      set { _expedition = value; }
    }
    private CacheRoler _roler = null;
    [ProtoMember(6, IsRequired = false, Name=@"roler", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CacheRoler roler
    {
      get { return _roler; }
      set { _roler = value; }
    }
    private CacheShip _ship = null;
    [ProtoMember(7, IsRequired = false, Name=@"ship", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CacheShip ship
    {
      get { return _ship; }
      set { _ship = value; }
    }
    private CacheShipskill _shipskill = null;
    [ProtoMember(8, IsRequired = false, Name=@"shipskill", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CacheShipskill shipskill
    {
      get { return _shipskill; }
      set { _shipskill = value; }
    }
    private CacheShipEquipItem _shipEquipItem = null;
    [ProtoMember(9, IsRequired = false, Name=@"shipEquipItem", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CacheShipEquipItem shipEquipItem
    {
      get { return _shipEquipItem; }
      set { _shipEquipItem = value; }
    }
    private CacheReddot _reddot = null;
    [ProtoMember(10, IsRequired = false, Name=@"reddot", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CacheReddot reddot
    {
      get { return _reddot; }
      set { _reddot = value; }
    }
    private CacheTaskCompleteTip _taskCompleteTip = null;
    [ProtoMember(11, IsRequired = false, Name=@"taskCompleteTip", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CacheTaskCompleteTip taskCompleteTip
    {
      get { return _taskCompleteTip; }
      set { _taskCompleteTip = value; }
    }
    /// <summary>
    /// Holds fields whose numbers the contract does not declare, for example any numbered 12 or
    /// above, so they survive reading and re-writing this object.
    /// </summary>
    private IExtension extensionObject;

    /// <summary>
    /// Extensible.GetExtensionObject allocates the storage only when createIfMissing is true and
    /// none exists yet, so a unit with no unknown fields carries no extra object.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
