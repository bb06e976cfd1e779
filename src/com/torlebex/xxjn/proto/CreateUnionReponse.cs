/*
 * A protobuf message holding a single UnionResult as field 1, written as a varint of the enum's
 * integer value.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"CreateUnionReponse")]
  public class CreateUnionReponse : IExtensible
  {
    public UnionResult? _result;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(UnionResult.UNION_SUCCESS)]
    public UnionResult result
    {
      // A message without field 1 yields UNION_SUCCESS here, so callers see an absent result and
      // an explicit success the same way.
      get { return _result ?? UnionResult.UNION_SUCCESS; }
      set { _result = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
