/*
 * A protobuf request with a long id (field 1) and an int defRank (field 2). Both are optional and
 * read as 0 when unset.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetArenaEnemyRequest")]
  public class GetArenaEnemyRequest : IExtensible
  {
    /// <summary>
    /// id is 64-bit while defRank is 32-bit. A zero in either is omitted on write, so an all-zero
    /// request writes no field bytes apart from any retained extension data.
    /// </summary>
    public long? _id;
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long id
    {
      get { return _id ?? default(long); }
      set { _id = value; }
    }
    public int? _defRank;
    [ProtoMember(2, IsRequired = false, Name=@"defRank", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int defRank
    {
      get { return _defRank ?? default(int); }
      set { _defRank = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
