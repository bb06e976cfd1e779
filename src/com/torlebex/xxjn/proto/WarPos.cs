/*
 * Protobuf-net message pairing an int idx (field 1) with an int soul_pid (field 2), both optional
 * and read as 0 when unset.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"WarPos")]
  public class WarPos : IExtensible
  {
    /// <summary>
    /// idx and soul_pid are independent fields. An unset idx reads as 0, the same as a real index
    /// 0, and only a null _idx tells them apart.
    /// </summary>
    public int? _idx;
    [ProtoMember(1, IsRequired = false, Name=@"idx", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int idx
    {
      get { return _idx ?? default(int); }
      set { _idx = value; }
    }
    public int? _soul_pid;
    [ProtoMember(2, IsRequired = false, Name=@"soul_pid", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int soul_pid
    {
      get { return _soul_pid ?? default(int); }
      set { _soul_pid = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
