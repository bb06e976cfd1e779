/*
 * Protobuf-net response with six optional ints at tags 1 to 6 and four optional strings at tags 7
 * to 10. Each property reads through a public nullable or reference backing field and returns 0 or
 * an empty string when the value is absent. The backing field is therefore the only way to tell
 * unset from a real zero or empty value. Fields not declared here survive a round trip through the
 * extension slot.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetTowerMainResponse")]
  public class GetTowerMainResponse : IExtensible
  {
    /// <summary>
    /// Written as a TwosComplement varint, 300 takes two bytes and a negative value takes ten.
    /// </summary>
    public int? _towerId;
    [ProtoMember(1, IsRequired = false, Name=@"towerId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int towerId
    {
      get { return _towerId ?? default(int); }
      set { _towerId = value; }
    }
    /// <summary>
    /// Check _passed for null when a 0 the sender supplied must be told apart from an absent field.
    /// </summary>
    public int? _passed;
    [ProtoMember(2, IsRequired = false, Name=@"passed", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int passed
    {
      get { return _passed ?? default(int); }
      set { _passed = value; }
    }
    public int? _towerResetNum;
    [ProtoMember(3, IsRequired = false, Name=@"towerResetNum", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int towerResetNum
    {
      get { return _towerResetNum ?? default(int); }
      set { _towerResetNum = value; }
    }
    public int? _difficulty;
    [ProtoMember(4, IsRequired = false, Name=@"difficulty", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int difficulty
    {
      get { return _difficulty ?? default(int); }
      set { _difficulty = value; }
    }
    /// <summary>
    /// Like the other ints, an unset canCodifyDifficulty reads as 0.
    /// </summary>
    public int? _canCodifyDifficulty;
    [ProtoMember(5, IsRequired = false, Name=@"canCodifyDifficulty", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int canCodifyDifficulty
    {
      get { return _canCodifyDifficulty ?? default(int); }
      set { _canCodifyDifficulty = value; }
    }
    public int? _cheerNum;
    [ProtoMember(6, IsRequired = false, Name=@"cheerNum", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int cheerNum
    {
      get { return _cheerNum ?? default(int); }
      set { _cheerNum = value; }
    }
    /// <summary>
    /// The string members are length-prefixed UTF-8 on the wire. A null backing field reads back as
    /// "", so battled never returns null.
    /// </summary>
    public string _battled;
    [ProtoMember(7, IsRequired = false, Name=@"battled", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string battled
    {
      get { return _battled ?? ""; }
      set { _battled = value; }
    }
    public string _downPropertyValue;
    [ProtoMember(8, IsRequired = false, Name=@"downPropertyValue", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string downPropertyValue
    {
      get { return _downPropertyValue ?? ""; }
      set { _downPropertyValue = value; }
    }
    public string _enemyBattled;
    [ProtoMember(9, IsRequired = false, Name=@"enemyBattled", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string enemyBattled
    {
      get { return _enemyBattled ?? ""; }
      set { _enemyBattled = value; }
    }
    /// <summary>
    /// Tag 10 is the highest in this message. New members must take tags not used here to stay
    /// compatible with existing senders.
    /// </summary>
    public string _treasureEvent;
    [ProtoMember(10, IsRequired = false, Name=@"treasureEvent", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string treasureEvent
    {
      get { return _treasureEvent ?? ""; }
      set { _treasureEvent = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
