/*
 * Protobuf-net response with a ChatResult, a repeated ChatUnit list and an optional int at tags 1
 * to 3, plus an extension slot for undeclared fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetChatCacheResponse")]
  public class GetChatCacheResponse : IExtensible
  {
    /// <summary>
    /// An unset result reads as CHAT_SUCCESS, so a message lacking tag 1 looks successful. Test
    /// _result for null to tell the two cases apart.
    /// </summary>
    public ChatResult? _result;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ChatResult.CHAT_SUCCESS)]
    public ChatResult result
    {
      get { return _result ?? ChatResult.CHAT_SUCCESS; }
      set { _result = value; }
    }
    private readonly List<ChatUnit> _unit = new List<ChatUnit>();
    [ProtoMember(2, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<ChatUnit> unit
    {
      get { return _unit; }
    }
    /// <summary>
    /// The same holds here: when unset, the property reads as 0 and _last_offline_time is null.
    /// </summary>
    public int? _last_offline_time;
    [ProtoMember(3, IsRequired = false, Name=@"last_offline_time", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int last_offline_time
    {
      get { return _last_offline_time ?? default(int); }
      set { _last_offline_time = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
