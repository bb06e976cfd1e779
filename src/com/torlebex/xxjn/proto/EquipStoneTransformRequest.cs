/*
 * A protobuf request with a long bid_before, an int id_after and an int num count, as fields 1 to
 * 3. Each is optional and written only when nonzero.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"EquipStoneTransformRequest")]
  public class EquipStoneTransformRequest : IExtensible
  {
    /// <summary>
    /// bid_before holds a 64-bit value and id_after a 32-bit one, so copying bid_before into
    /// id_after needs an explicit narrowing cast.
    /// </summary>
    public long? _bid_before;
    [ProtoMember(1, IsRequired = false, Name=@"bid_before", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long bid_before
    {
      get { return _bid_before ?? default(long); }
      set { _bid_before = value; }
    }
    public int? _id_after;
    [ProtoMember(2, IsRequired = false, Name=@"id_after", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id_after
    {
      get { return _id_after ?? default(int); }
      set { _id_after = value; }
    }
    /// <summary>
    /// num reads as 0 when the field is absent, so a request sent with num 0 looks the same as one
    /// sent without it.
    /// </summary>
    public int? _num;
    [ProtoMember(3, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num ?? default(int); }
      set { _num = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
