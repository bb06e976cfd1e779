/*
 * protobuf-net message pairing a long soulDbId (tag 1) with an int damage (tag 2), both optional
 * and backed by nullable fields.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"SoulDamageUnit")]
  public class SoulDamageUnit : IExtensible
  {
    public long? _soulDbId;
    [ProtoMember(1, IsRequired = false, Name=@"soulDbId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long soulDbId
    {
      // Either field reads as 0 when absent; check _soulDbId or _damage for null to tell an unset
      // field from a zero.
      get { return _soulDbId ?? default(long); }
      set { _soulDbId = value; }
    }
    public int? _damage;
    [ProtoMember(2, IsRequired = false, Name=@"damage", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int damage
    {
      get { return _damage ?? default(int); }
      set { _damage = value; }
    }
    private IExtension extensionObject;
    

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
