/*
 * protobuf-net message holding a repeated integer prizeId under tag 2.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"PickPrizeResponse")]
  public class PickPrizeResponse : IExtensible
  {
    /// <summary>
    /// The list is created up front and exposed only through a getter, so deserialization fills it,
    /// and it is empty rather than null when nothing is sent.
    /// </summary>
    private readonly List<int> _prizeId = new List<int>();
    [ProtoMember(2, Name=@"prizeId", DataFormat = DataFormat.TwosComplement)]
    public List<int> prizeId
    {
      get { return _prizeId; }
    }
      
    private IExtension extensionObject;
    

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
