/*
 * Holds one protobuf-net message with three optional int fields numbered 1 to 3. Each value lives
 * in a nullable backing field, and its property returns 0 while that field is still null.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"RoleItem")]
  public class RoleItem : IExtensible
  {
    /// <summary>
    /// Null means field 1 was never set or never decoded. The property hides this, so read
    /// _entry_id directly to tell an absent entry_id from an explicit 0.
    /// </summary>
    public int? _entry_id;
    [ProtoMember(1, IsRequired = false, Name=@"entry_id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int entry_id
    {
      get { return _entry_id ?? default(int); }
      set { _entry_id = value; }
    }
    public int? _num;
    [ProtoMember(2, IsRequired = false, Name=@"num", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int num
    {
      get { return _num ?? default(int); }
      set { _num = value; }
    }
    public int? _buy;
    [ProtoMember(3, IsRequired = false, Name=@"buy", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buy
    {
      get { return _buy ?? default(int); }
      set { _buy = value; }
    }
    private IExtension extensionObject;

    /// <summary>
    /// Extensible.GetExtensionObject creates the extension storage only when createIfMissing is
    /// true. protobuf-net keeps fields it has no member for there, so they can be written out again
    /// on the next serialization.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
