/*
 * Carries one page of union list results: an optional page number, sent as a varint, and a
 * repeated list of union entries, each written as its own nested message.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetUnionListReponse")]
  public class GetUnionListReponse : IExtensible
  {
    public int? _page;
    [ProtoMember(1, IsRequired = false, Name=@"page", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int page
    {
      get { return _page ?? default(int); }
      set { _page = value; }
    }
    /// <summary>
    /// The field is read-only, so the list instance never changes; deserializing appends decoded
    /// entries to it, and an empty list writes nothing to the wire.
    /// </summary>
    private readonly List<SimpleUnionUnit> _unit = new List<SimpleUnionUnit>();
    [ProtoMember(2, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<SimpleUnionUnit> unit
    {
      get { return _unit; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
