using System;
using ProtoBuf;
//PACKAGE_BASIC
namespace PACKAGE_BASIC
{
  /// <summary>
  /// The User message of the basic package; GGameMsgProcess names it in an alias and reads no field of it.
  /// </summary>
  [Serializable, ProtoContract(Name=@"User")]
  public class User : IExtensible
  {
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
