/*
 * Response message with three optional ints: a result code (field 1) and the values intimacy_lv
 * and intimacy (fields 2 and 3). Each reads as 0 when unset.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"UnLockIntimacyLvResponse")]
  public class UnLockIntimacyLvResponse : IExtensible
  {
    /// <summary>
    /// result is a plain int here, not an enum, so an absent result reads as 0 and the reading code
    /// decides what 0 stands for.
    /// </summary>
    public int? _result;
    [ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result ?? default(int); }
      set { _result = value; }
    }
    /// <summary>
    /// intimacy_lv and intimacy are separate fields; nothing in this class keeps them consistent
    /// with each other.
    /// </summary>
    public int? _intimacy_lv;
    [ProtoMember(2, IsRequired = false, Name=@"intimacy_lv", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int intimacy_lv
    {
      get { return _intimacy_lv ?? default(int); }
      set { _intimacy_lv = value; }
    }
    public int? _intimacy;
    [ProtoMember(3, IsRequired = false, Name=@"intimacy", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int intimacy
    {
      get { return _intimacy ?? default(int); }
      set { _intimacy = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
