/*
 * Pairs an int quality (field 1) with an int soul_num (field 2) in a protobuf-net message. Both
 * are optional and read as 0 when unset.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"SoulQuality")]
  public class SoulQuality : IExtensible
  {
    public int? _quality;
    [ProtoMember(1, IsRequired = false, Name=@"quality", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int quality
    {
      get { return _quality ?? default(int); }
      set { _quality = value; }
    }
    /// <summary>
    /// A reader gets 0 both for a missing soul_num and for a sent 0; only _soul_num tells them
    /// apart.
    /// </summary>
    public int? _soul_num;
    [ProtoMember(2, IsRequired = false, Name=@"soul_num", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int soul_num
    {
      get { return _soul_num ?? default(int); }
      set { _soul_num = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
