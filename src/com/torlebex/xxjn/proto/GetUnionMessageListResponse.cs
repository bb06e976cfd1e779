/*
 * Replies with a result code and a repeated list of message entries; each entry is encoded as its
 * own length-prefixed nested message under field 2.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetUnionMessageListResponse")]
  public class GetUnionMessageListResponse : IExtensible
  {
    /// <summary>
    /// When the reply has no field 1, the getter reports UNION_SUCCESS, so a missing result reads
    /// as success; the enum goes out as a varint of its numeric value.
    /// </summary>
    public UnionResult? _result;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(UnionResult.UNION_SUCCESS)]
    public UnionResult result
    {
      get { return _result ?? UnionResult.UNION_SUCCESS; }
      set { _result = value; }
    }
    private readonly List<MessageUnit> _unit = new List<MessageUnit>();
    [ProtoMember(2, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<MessageUnit> unit
    {
      get { return _unit; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
