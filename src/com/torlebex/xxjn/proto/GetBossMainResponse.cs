/*
 * Protobuf-net response message mixing repeated fields, optional ints and one nested WbExtra
 * message at tags 1 to 7. Optional ints use nullable backing fields, so an unset value reads as 0.
 * The nested message stays null when absent, and the lists are created up front and filled during
 * deserialization.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetBossMainResponse")]
  public class GetBossMainResponse : IExtensible
  {
    /// <summary>
    /// Repeated message field: each WbRoleUnit is written as its own length-delimited entry under
    /// tag 1, and the readonly list is never null.
    /// </summary>
    private readonly List<WbRoleUnit> _roles = new List<WbRoleUnit>();
    [ProtoMember(1, Name=@"roles", DataFormat = DataFormat.Default)]
    public List<WbRoleUnit> roles
    {
      get { return _roles; }
    }
    public int? _killPoint;
    [ProtoMember(2, IsRequired = false, Name=@"killPoint", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int killPoint
    {
      get { return _killPoint ?? default(int); }
      set { _killPoint = value; }
    }
    /// <summary>
    /// Unlike the scalar properties, extra has no fallback. When tag 3 is absent it stays null, so
    /// callers must check it before use.
    /// </summary>
    private WbExtra _extra = null;
    [ProtoMember(3, IsRequired = false, Name=@"extra", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public WbExtra extra
    {
      get { return _extra; }
      set { _extra = value; }
    }
    public int? _morale;
    [ProtoMember(4, IsRequired = false, Name=@"morale", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int morale
    {
      get { return _morale ?? default(int); }
      set { _morale = value; }
    }
    public int? _reviveCd;
    [ProtoMember(5, IsRequired = false, Name=@"reviveCd", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reviveCd
    {
      get { return _reviveCd ?? default(int); }
      set { _reviveCd = value; }
    }
    public int? _freePeekNum;
    [ProtoMember(6, IsRequired = false, Name=@"freePeekNum", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int freePeekNum
    {
      get { return _freePeekNum ?? default(int); }
      set { _freePeekNum = value; }
    }
    /// <summary>
    /// Repeated int field with no packing set, so each element is written as a separate tag-7
    /// varint. An empty list writes nothing.
    /// </summary>
    private readonly List<int> _specialSoulId = new List<int>();
    [ProtoMember(7, Name=@"specialSoulId", DataFormat = DataFormat.TwosComplement)]
    public List<int> specialSoulId
    {
      get { return _specialSoulId; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
