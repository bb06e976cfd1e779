/*
 * protobuf-net message with two optional integers, state (tag 1) and leftSecs (tag 2), each backed
 * by a nullable field.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetWBStateAndTimeResponse")]
  public class GetWBStateAndTimeResponse : IExtensible
  {
    public int? _state;
    [ProtoMember(1, IsRequired = false, Name=@"state", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int state
    {
      // An unsent state reads as 0, which the property cannot tell apart from a sent 0; _state is
      // null only when the field is unset.
      get { return _state ?? default(int); }
      set { _state = value; }
    }
    public int? _leftSecs;
    [ProtoMember(2, IsRequired = false, Name=@"leftSecs", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int leftSecs
    {
      // leftSecs likewise reads as 0 when absent.
      get { return _leftSecs ?? default(int); }
      set { _leftSecs = value; }
    }
    private IExtension extensionObject;
    

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
