/*
 * Request message whose only content is a repeated list of SellItemUnit entries under field 1.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"SellItemRequest")]
  public class SellItemRequest : IExtensible
  {
    /// <summary>
    /// The list is created once and has no setter, so callers add entries to it and protobuf-net
    /// fills this same instance when decoding. An empty list writes no entries.
    /// </summary>
    private readonly List<SellItemUnit> _item = new List<SellItemUnit>();
    [ProtoMember(1, Name=@"item", DataFormat = DataFormat.Default)]
    public List<SellItemUnit> item
    {
      get { return _item; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
