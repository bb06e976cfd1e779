/*
 * Request with a 64-bit rsId in field 1 and an integer headframe in field 2; each reads as 0 when
 * its backing field is null.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"ChangeAvatarRequest")]
  public class ChangeAvatarRequest : IExtensible
  {
    /// <summary>
    /// Varint-encoded long: the full 64-bit range is preserved, and negative values take ten bytes.
    /// </summary>
    public long? _rsId;
    [ProtoMember(1, IsRequired = false, Name=@"rsId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long rsId
    {
      get { return _rsId ?? default(long); }
      set { _rsId = value; }
    }
    /// <summary>
    /// Null until set; headframe reads 0 whether the value is unset or absent.
    /// </summary>
    public int? _headframe;
    [ProtoMember(2, IsRequired = false, Name=@"headframe", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int headframe
    {
      get { return _headframe ?? default(int); }
      set { _headframe = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
