/*
 * Protobuf-net response message with two optional scalars and a repeated StoreItem list at tags 1
 * to 3. Nullable backing fields let an unset scalar read as zero while still showing that nothing
 * was sent. Fields not declared here are held in the extension slot.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetArenaStoreResponse")]
  public class GetArenaStoreResponse : IExtensible
  {
    public int? _refreshNum;
    [ProtoMember(1, IsRequired = false, Name=@"refreshNum", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int refreshNum
    {
      get { return _refreshNum ?? default(int); }
      set { _refreshNum = value; }
    }
    public float? _leftSeconds;
    /// <summary>
    /// FixedSize stores the float as four bytes whatever its value, so 0.5 and 3600 take the same
    /// space.
    /// </summary>
    [ProtoMember(2, IsRequired = false, Name=@"leftSeconds", DataFormat = DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float leftSeconds
    {
      get { return _leftSeconds ?? default(float); }
      set { _leftSeconds = value; }
    }
    /// <summary>
    /// Getter-only list that deserialization appends into, so it is never null and is filled in
    /// place.
    /// </summary>
    private readonly List<StoreItem> _item = new List<StoreItem>();
    [ProtoMember(3, Name=@"item", DataFormat = DataFormat.Default)]
    public List<StoreItem> item
    {
      get { return _item; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
