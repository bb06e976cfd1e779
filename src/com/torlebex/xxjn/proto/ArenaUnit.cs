/*
 * protobuf-net message describing one arena entrant, with eleven fields. Ten are optional scalars:
 * their properties read 0 or an empty string while the nullable backing field is null, so a
 * non-null backing field is the only sign that a value was set or decoded. Field 9 is a repeated
 * list of formation slots. The explicit IExtensible member keeps undeclared fields in
 * extensionObject.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"ArenaUnit")]
  public class ArenaUnit : IExtensible
  {
    /// <summary>
    /// A 64-bit varint; a negative value takes ten bytes on the wire.
    /// </summary>
    public long? _avatarId;
    [ProtoMember(1, IsRequired = false, Name=@"avatarId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long avatarId
    {
      get { return _avatarId ?? default(long); }
      set { _avatarId = value; }
    }
    public int? _headframe;
    [ProtoMember(2, IsRequired = false, Name=@"headframe", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int headframe
    {
      get { return _headframe ?? default(int); }
      set { _headframe = value; }
    }
    /// <summary>
    /// level is carried as a string, not a number, so it reads "" rather than 0 when absent; a
    /// caller that wants a number has to parse it.
    /// </summary>
    public string _level;
    [ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string level
    {
      get { return _level ?? ""; }
      set { _level = value; }
    }
    public string _name;
    [ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name ?? ""; }
      set { _name = value; }
    }
    public int? _rankNo;
    [ProtoMember(5, IsRequired = false, Name=@"rankNo", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankNo
    {
      get { return _rankNo ?? default(int); }
      set { _rankNo = value; }
    }
    /// <summary>
    /// battlePower is also a string, so numeric comparisons need parsing first, and an absent value
    /// reads as "".
    /// </summary>
    public string _battlePower;
    [ProtoMember(6, IsRequired = false, Name=@"battlePower", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string battlePower
    {
      get { return _battlePower ?? ""; }
      set { _battlePower = value; }
    }
    public int? _shipId;
    [ProtoMember(7, IsRequired = false, Name=@"shipId", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int shipId
    {
      get { return _shipId ?? default(int); }
      set { _shipId = value; }
    }
    public int? _ship_level;
    [ProtoMember(8, IsRequired = false, Name=@"ship_level", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ship_level
    {
      get { return _ship_level ?? default(int); }
      set { _ship_level = value; }
    }
    /// <summary>
    /// MatrixUnit here resolves through this namespace, not to the class nested in ReadyFightModel,
    /// which needs qualifying. The list is readonly and created with the object, so it is never
    /// null.
    /// </summary>
    private readonly List<MatrixUnit> _unit = new List<MatrixUnit>();
    [ProtoMember(9, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<MatrixUnit> unit
    {
      get { return _unit; }
    }
    /// <summary>
    /// Tag 10 follows the list's tag 9; protobuf matches fields by tag, not by their order in the
    /// class.
    /// </summary>
    public long? _id;
    [ProtoMember(10, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long id
    {
      get { return _id ?? default(long); }
      set { _id = value; }
    }
    public int? _title;
    [ProtoMember(11, IsRequired = false, Name=@"title", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int title
    {
      get { return _title ?? default(int); }
      set { _title = value; }
    }
    /// <summary>
    /// Holds fields not declared in this contract; Extensible.GetExtensionObject creates it only
    /// when createIfMissing is true.
    /// </summary>
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
