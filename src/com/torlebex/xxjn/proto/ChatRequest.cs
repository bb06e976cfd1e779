/*
 * Request with a ChatType in field 1, a message string in field 2 and an optional nested ChatRole
 * target in field 3. When unset, type defaults to CHAT_WORLD and message to an empty string.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"ChatRequest")]
  public class ChatRequest : IExtensible
  {
    /// <summary>
    /// Null until set, in which case reading type gives CHAT_WORLD.
    /// </summary>
    public ChatType? _type;
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ChatType.CHAT_WORLD)]
    public ChatType type
    {
      get { return _type ?? ChatType.CHAT_WORLD; }
      set { _type = value; }
    }
    /// <summary>
    /// Nullable reference; message substitutes an empty string for null.
    /// </summary>
    public string _message;
    [ProtoMember(2, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string message
    {
      get { return _message ?? ""; }
      set { _message = value; }
    }
    /// <summary>
    /// Unlike the other fields, toRole has no fallback. It returns null when no target was set or
    /// decoded, so callers must check for null before using it.
    /// </summary>
    private ChatRole _toRole = null;
    [ProtoMember(3, IsRequired = false, Name=@"toRole", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChatRole toRole
    {
      get { return _toRole; }
      set { _toRole = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
