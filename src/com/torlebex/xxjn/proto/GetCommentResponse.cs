/*
 * Protobuf-net response with one string and seven optional ints at tags 1 to 8. Each member pairs
 * a public backing field, nullable for the ints, with a property that substitutes a default. An
 * absent field therefore reads as 0 or an empty string, while its backing field remains null.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetCommentResponse")]
  public class GetCommentResponse : IExtensible
  {
    /// <summary>
    /// The getter turns null into "", so an absent URL and an empty one look the same. Check
    /// _comment_url for null to tell them apart.
    /// </summary>
    public string _comment_url;
    [ProtoMember(1, IsRequired = false, Name=@"comment_url", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string comment_url
    {
      get { return _comment_url ?? ""; }
      set { _comment_url = value; }
    }
    /// <summary>
    /// Ints use TwosComplement, a plain varint: small positives take one byte, while a negative
    /// such as -1 takes ten.
    /// </summary>
    public int? _gold;
    [ProtoMember(2, IsRequired = false, Name=@"gold", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gold
    {
      get { return _gold ?? default(int); }
      set { _gold = value; }
    }
    public int? _diamond;
    [ProtoMember(3, IsRequired = false, Name=@"diamond", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int diamond
    {
      get { return _diamond ?? default(int); }
      set { _diamond = value; }
    }
    /// <summary>
    /// Tags 4 to 7 form two parallel pairs, item_1 with item_num_1 and item_2 with item_num_2.
    /// Setting one member of a pair leaves the other unset, so it reads as 0.
    /// </summary>
    public int? _item_1;
    [ProtoMember(4, IsRequired = false, Name=@"item_1", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_1
    {
      get { return _item_1 ?? default(int); }
      set { _item_1 = value; }
    }
    public int? _item_num_1;
    [ProtoMember(5, IsRequired = false, Name=@"item_num_1", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_num_1
    {
      get { return _item_num_1 ?? default(int); }
      set { _item_num_1 = value; }
    }
    public int? _item_2;
    [ProtoMember(6, IsRequired = false, Name=@"item_2", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_2
    {
      get { return _item_2 ?? default(int); }
      set { _item_2 = value; }
    }
    public int? _item_num_2;
    [ProtoMember(7, IsRequired = false, Name=@"item_num_2", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int item_num_2
    {
      get { return _item_num_2 ?? default(int); }
      set { _item_num_2 = value; }
    }
    /// <summary>
    /// Being an int rather than a bool, is_open can carry any value; an unset field reads as 0.
    /// </summary>
    public int? _is_open;
    [ProtoMember(8, IsRequired = false, Name=@"is_open", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int is_open
    {
      get { return _is_open ?? default(int); }
      set { _is_open = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
