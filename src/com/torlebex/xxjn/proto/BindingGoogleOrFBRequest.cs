/*
 * Protobuf-net message with an int binding_type at field 1 and a string binding_id at field 2,
 * both optional.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"BindingGoogleOrFBRequest")]
  public class BindingGoogleOrFBRequest : IExtensible
  {
    /// <summary>
    /// No range check is made; any int, negative ones included, is stored and sent.
    /// </summary>
    public int? _binding_type;
    [ProtoMember(1, IsRequired = false, Name=@"binding_type", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int binding_type
    {
      get { return _binding_type ?? default(int); }
      set { _binding_type = value; }
    }
    public string _binding_id;
    [ProtoMember(2, IsRequired = false, Name=@"binding_id", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string binding_id
    {
      // A null backing field reads as "", so an unset id and an empty one look alike through the
      // property.
      get { return _binding_id ?? ""; }
      set { _binding_id = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
