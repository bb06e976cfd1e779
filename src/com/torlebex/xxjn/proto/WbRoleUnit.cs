/*
 * A role as carried in world-boss data: an id (long), an opt code, an avatar id, a name, and a
 * repeated list of ints called rank. Absent scalars read as 0 or "". Those are also the declared
 * defaults, so protobuf-net skips writing them. A real 0 and an unset field therefore look the
 * same to the receiver.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"WbRoleUnit")]
  public class WbRoleUnit : IExtensible
  {
    public long? _rid;
    [ProtoMember(1, IsRequired = false, Name=@"rid", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long rid
    {
      get { return _rid ?? default(long); }
      set { _rid = value; }
    }
    public int? _opt;
    [ProtoMember(2, IsRequired = false, Name=@"opt", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int opt
    {
      get { return _opt ?? default(int); }
      set { _opt = value; }
    }
    public int? _avatarId;
    [ProtoMember(3, IsRequired = false, Name=@"avatarId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int avatarId
    {
      get { return _avatarId ?? default(int); }
      set { _avatarId = value; }
    }
    public string _name;
    [ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    /// <summary>
    /// Repeated and not packed: each int goes out as its own tagged varint. Deserialising into an
    /// existing object appends to what is already in the list.
    /// </summary>
    private readonly List<int> _rank = new List<int>();
    [ProtoMember(5, Name=@"rank", DataFormat = DataFormat.TwosComplement)]
    public List<int> rank
    {
      get { return _rank; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
