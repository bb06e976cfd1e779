/*
 * Message carrying a 64-bit rid and avatarId, an integer headFrame, the strings name and level, an
 * integer state and a repeated SimpleSoulUnit list, in fields 1 to 7. Scalars read as 0, strings
 * as empty, and the list is never null.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"CheerFriendInfoUnit")]
  public class CheerFriendInfoUnit : IExtensible
  {
    /// <summary>
    /// Null until set, in which case rid reads 0.
    /// </summary>
    public long? _rid;
    [ProtoMember(1, IsRequired = false, Name=@"rid", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long rid
    {
      get { return _rid ?? default(long); }
      set { _rid = value; }
    }
    /// <summary>
    /// 64-bit and varint-encoded; avatarId maps null to 0.
    /// </summary>
    public long? _avatarId;
    [ProtoMember(2, IsRequired = false, Name=@"avatarId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long avatarId
    {
      get { return _avatarId ?? default(long); }
      set { _avatarId = value; }
    }
    /// <summary>
    /// Nullable int behind headFrame; null reads 0.
    /// </summary>
    public int? _headFrame;
    [ProtoMember(3, IsRequired = false, Name=@"headFrame", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int headFrame
    {
      get { return _headFrame ?? default(int); }
      set { _headFrame = value; }
    }
    /// <summary>
    /// Nullable; name returns an empty string for null.
    /// </summary>
    public string _name;
    [ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    /// <summary>
    /// level is carried as a string, not a number, so it reads empty rather than 0 when absent.
    /// </summary>
    public string _level;
    [ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string level
    {
      get { return _level ?? ""; }
      set { _level = value; }
    }
    /// <summary>
    /// Integer in field 6; state reads 0 when null, which makes an absent state and an explicit 0
    /// identical through the property.
    /// </summary>
    public int? _state;
    [ProtoMember(6, IsRequired = false, Name=@"state", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int state
    {
      get { return _state ?? default(int); }
      set { _state = value; }
    }
    /// <summary>
    /// Readonly and pre-built, so soulUnit is empty rather than null when field 7 is missing;
    /// decoding appends to it.
    /// </summary>
    private readonly List<SimpleSoulUnit> _soulUnit = new List<SimpleSoulUnit>();
    [ProtoMember(7, Name=@"soulUnit", DataFormat = DataFormat.Default)]
    public List<SimpleSoulUnit> soulUnit
    {
      get { return _soulUnit; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
