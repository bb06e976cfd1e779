/*
 * Message holding a ChatType, sending and target ChatRole objects, an integer tm, the message
 * text, a 64-bit union_id and an integer toRoleOnline, in fields 1 to 7. The scalar and string
 * getters fall back to defaults, but the two ChatRole properties return null when absent.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"ChatUnit")]
  public class ChatUnit : IExtensible
  {
    /// <summary>
    /// Null until set, in which case type reads CHAT_WORLD.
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
    /// No fallback here: fromRole is null unless a ChatRole was assigned or decoded.
    /// </summary>
    private ChatRole _fromRole = null;
    [ProtoMember(2, IsRequired = false, Name=@"fromRole", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChatRole fromRole
    {
      get { return _fromRole; }
      set { _fromRole = value; }
    }
    /// <summary>
    /// Nullable int; tm reads 0 when it is null.
    /// </summary>
    public int? _tm;
    [ProtoMember(3, IsRequired = false, Name=@"tm", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tm
    {
      get { return _tm ?? default(int); }
      set { _tm = value; }
    }
    /// <summary>
    /// Nullable; message yields an empty string instead of null.
    /// </summary>
    public string _message;
    [ProtoMember(4, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string message
    {
      get { return _message ?? ""; }
      set { _message = value; }
    }
    /// <summary>
    /// Returns null when field 5 is absent, just like fromRole, so check both for null before use.
    /// </summary>
    private ChatRole _toRole = null;
    [ProtoMember(5, IsRequired = false, Name=@"toRole", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ChatRole toRole
    {
      get { return _toRole; }
      set { _toRole = value; }
    }
    /// <summary>
    /// 64-bit varint; union_id reads 0 when unset.
    /// </summary>
    public long? _union_id;
    [ProtoMember(6, IsRequired = false, Name=@"union_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long union_id
    {
      get { return _union_id ?? default(long); }
      set { _union_id = value; }
    }
    /// <summary>
    /// Integer in field 7 that reads 0 when null, so an absent value and an explicit 0 look the
    /// same through toRoleOnline.
    /// </summary>
    public int? _toRoleOnline;
    [ProtoMember(7, IsRequired = false, Name=@"toRoleOnline", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int toRoleOnline
    {
      get { return _toRoleOnline ?? default(int); }
      set { _toRoleOnline = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
