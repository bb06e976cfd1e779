/*
 * Sends a single difficulty value.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"ResetTowerRequest")]
  public class ResetTowerRequest : IExtensible
  {
    /// <summary>
    /// Unset reads as 0; a difficulty of 0 is not written and comes back as unset.
    /// </summary>
    public int? _difficulty;
    [ProtoMember(1, IsRequired = false, Name=@"difficulty", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int difficulty
    {
      get { return _difficulty ?? default(int); }
      set { _difficulty = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
