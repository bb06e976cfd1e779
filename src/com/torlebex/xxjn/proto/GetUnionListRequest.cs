/*
 * Asks for one page of the union list; its only field is the page number.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetUnionListRequest")]
  public class GetUnionListRequest : IExtensible
  {
    /// <summary>
    /// Null means unset and the getter then reads 0; a page of 0 equals the declared default, so it
    /// is left off the wire and arrives back as unset.
    /// </summary>
    public int? _page;
    [ProtoMember(1, IsRequired = false, Name=@"page", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int page
    {
      get { return _page ?? default(int); }
      set { _page = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
