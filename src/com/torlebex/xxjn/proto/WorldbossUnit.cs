/*
 * World-boss state message: boss HP and max HP, a role, a rid, a damage value, a killerRid, the
 * full rank list and the receiver's own rank entry. Scalars read as 0 when absent. The two
 * message-typed members, role and myrank, stay null when absent, so code reading them has to check
 * for null. ranks is always an existing list, and deserialisation appends to it.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"WorldbossUnit")]
  public class WorldbossUnit : IExtensible
  {
    public double? _bossHp;
    [ProtoMember(1, IsRequired = false, Name=@"bossHp", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(double))]
    public double bossHp
    {
      get { return _bossHp ?? default(double); }
      set { _bossHp = value; }
    }
    public float? _bossMaxHp;
    /// <summary>
    /// Unlike bossHp (a 64-bit double), this is a fixed 32-bit float: 4 bytes on the wire. Not
    /// every integer above 16777216 (2^24) can be held, so such a max HP comes back rounded to a
    /// nearby float.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"bossMaxHp", DataFormat = DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float bossMaxHp
    {
      get { return _bossMaxHp ?? default(float); }
      set { _bossMaxHp = value; }
    }
    /// <summary>
    /// When set, this is written as a nested length-prefixed message; null writes nothing and reads
    /// back as null.
    /// </summary>
    private WbRoleUnit _role = null;
    [ProtoMember(3, IsRequired = false, Name=@"role", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public WbRoleUnit role
    {
      get { return _role; }
      set { _role = value; }
    }
    public long? _rid;
    [ProtoMember(4, IsRequired = false, Name=@"rid", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long rid
    {
      get { return _rid ?? default(long); }
      set { _rid = value; }
    }
    public int? _damage;
    [ProtoMember(5, IsRequired = false, Name=@"damage", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int damage
    {
      get { return _damage ?? default(int); }
      set { _damage = value; }
    }
    public int? _killerRid;
    [ProtoMember(6, IsRequired = false, Name=@"killerRid", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int killerRid
    {
      get { return _killerRid ?? default(int); }
      set { _killerRid = value; }
    }
    /// <summary>
    /// Filled on deserialise by appending, so a reused instance needs clearing first.
    /// </summary>
    private readonly List<WbRankUnit> _ranks = new List<WbRankUnit>();
    [ProtoMember(7, Name=@"ranks", DataFormat = DataFormat.Default)]
    public List<WbRankUnit> ranks
    {
      get { return _ranks; }
    }
    private WbRankUnit _myrank = null;
    [ProtoMember(8, IsRequired = false, Name=@"myrank", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public WbRankUnit myrank
    {
      get { return _myrank; }
      set { _myrank = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
