/*
 * Protobuf-net request carrying a single integer id as varint field 1; an unset id reads as 0.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"CarnivalGetStrengthMaterialRewardRequest")]
  public class CarnivalGetStrengthMaterialRewardRequest : IExtensible
  {
    /// <summary>
    /// Nullable, so an explicit id of 0 can be told from no id at all; the id property alone cannot
    /// make that distinction.
    /// </summary>
    public int? _id;
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id ?? default(int); }
      set { _id = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
