/*
 * A protobuf response with ten fields: seven integers (battlePower, rankNo, title, atkNum, atkCd,
 * recoveryTime, type), a highestNo string, a nested SaveDefMatrixRequest as defMatrix, and a
 * repeated list of ArenaUnit. Scalars fall back to 0 or "" when unset, the nested message stays
 * null, and the list is never null. Zero, empty and null values are not written, so a response may
 * carry only its units.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetArenaMainResponse")]
  public class GetArenaMainResponse : IExtensible
  {
    public int? _battlePower;
    [ProtoMember(1, IsRequired = false, Name=@"battlePower", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battlePower
    {
      get { return _battlePower ?? default(int); }
      set { _battlePower = value; }
    }
    public int? _rankNo;
    [ProtoMember(2, IsRequired = false, Name=@"rankNo", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rankNo
    {
      get { return _rankNo ?? default(int); }
      set { _rankNo = value; }
    }
    public int? _title;
    [ProtoMember(3, IsRequired = false, Name=@"title", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int title
    {
      get { return _title ?? default(int); }
      set { _title = value; }
    }
    /// <summary>
    /// highestNo is a string, not an int, so it is written as length-prefixed UTF-8 text. Setting
    /// it to null stores null, but it reads back as "".
    /// </summary>
    public string _highestNo;
    [ProtoMember(4, IsRequired = false, Name=@"highestNo", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string highestNo
    {
      get { return _highestNo ?? ""; }
      set { _highestNo = value; }
    }
    public int? _atkNum;
    [ProtoMember(5, IsRequired = false, Name=@"atkNum", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int atkNum
    {
      get { return _atkNum ?? default(int); }
      set { _atkNum = value; }
    }
    /// <summary>
    /// defMatrix reuses the SaveDefMatrixRequest message type as a nested field. The getter returns
    /// null when the field is missing, so check it before reading its members.
    /// </summary>
    private SaveDefMatrixRequest _defMatrix = null;
    [ProtoMember(6, IsRequired = false, Name=@"defMatrix", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SaveDefMatrixRequest defMatrix
    {
      get { return _defMatrix; }
      set { _defMatrix = value; }
    }
    public int? _atkCd;
    [ProtoMember(7, IsRequired = false, Name=@"atkCd", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int atkCd
    {
      get { return _atkCd ?? default(int); }
      set { _atkCd = value; }
    }
    public int? _recoveryTime;
    [ProtoMember(8, IsRequired = false, Name=@"recoveryTime", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int recoveryTime
    {
      get { return _recoveryTime ?? default(int); }
      set { _recoveryTime = value; }
    }
    /// <summary>
    /// Field 9 repeats one ArenaUnit per tag, and decoding appends to this list, so reusing an
    /// instance for a second read keeps the earlier units.
    /// </summary>
    private readonly List<ArenaUnit> _unit = new List<ArenaUnit>();
    [ProtoMember(9, Name=@"unit", DataFormat = DataFormat.Default)]
    public List<ArenaUnit> unit
    {
      get { return _unit; }
    }
    /// <summary>
    /// type is field 10 and declared last, but the wire uses field numbers, not declaration order.
    /// </summary>
    public int? _type;
    [ProtoMember(10, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type ?? default(int); }
      set { _type = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
