/*
 * Message holding the integers energy, gold, diamond, jade and arenaScore (fields 1 to 5) and
 * goldMulti (field 7), with a repeated ItemDrop list in field 6. Missing scalars read as 0 and the
 * list starts empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"CommonReward")]
  public class CommonReward : IExtensible
  {
    /// <summary>
    /// Null until set, in which case energy reads 0.
    /// </summary>
    public int? _energy;
    [ProtoMember(1, IsRequired = false, Name=@"energy", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int energy
    {
      get { return _energy ?? default(int); }
      set { _energy = value; }
    }
    /// <summary>
    /// Public and nullable, so an explicit gold of 0 can be told from an omitted one.
    /// </summary>
    public int? _gold;
    [ProtoMember(2, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gold
    {
      get { return _gold ?? default(int); }
      set { _gold = value; }
    }
    /// <summary>
    /// Follows the same null-to-0 rule; negative values are legal for int but cost ten bytes each
    /// as varints.
    /// </summary>
    public int? _diamond;
    [ProtoMember(3, IsRequired = false, Name=@"diamond", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int diamond
    {
      get { return _diamond ?? default(int); }
      set { _diamond = value; }
    }
    /// <summary>
    /// Nullable int behind jade; null reads 0.
    /// </summary>
    public int? _jade;
    [ProtoMember(4, IsRequired = false, Name=@"jade", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int jade
    {
      get { return _jade ?? default(int); }
      set { _jade = value; }
    }
    /// <summary>
    /// Nullable int behind arenaScore; null reads 0.
    /// </summary>
    public int? _arenaScore;
    [ProtoMember(5, IsRequired = false, Name=@"arenaScore", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int arenaScore
    {
      get { return _arenaScore ?? default(int); }
      set { _arenaScore = value; }
    }
    /// <summary>
    /// Getter-only list in field 6, placed between fields 5 and 7 by number. It is never null, and
    /// decoding appends each ItemDrop to it.
    /// </summary>
    private readonly List<ItemDrop> _item = new List<ItemDrop>();
    [ProtoMember(6, Name=@"item", DataFormat = DataFormat.Default)]
    public List<ItemDrop> item
    {
      get { return _item; }
    }
    /// <summary>
    /// Field 7, declared after the field 6 list; goldMulti reads 0 when this is null.
    /// </summary>
    public int? _goldMulti;
    [ProtoMember(7, IsRequired = false, Name=@"goldMulti", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int goldMulti
    {
      get { return _goldMulti ?? default(int); }
      set { _goldMulti = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
