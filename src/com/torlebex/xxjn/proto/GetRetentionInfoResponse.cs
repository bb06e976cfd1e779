/*
 * protobuf-net message with five fields: haveKiller and result as optional integers, myrank as an
 * optional nested WbRankUnit, and ranks and rewardHp as repeated fields.
 */
using System;
using ProtoBuf;
using System.Collections.Generic;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"GetRetentionInfoResponse")]
  public class GetRetentionInfoResponse : IExtensible
  {
    public int? _haveKiller;
    [ProtoMember(1, IsRequired = false, Name=@"haveKiller", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int haveKiller
    {
      // An absent haveKiller reads as 0.
      get { return _haveKiller ?? default(int); }
      set { _haveKiller = value; }
    }
    private WbRankUnit _myrank = null;
    [ProtoMember(2, IsRequired = false, Name=@"myrank", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public WbRankUnit myrank
    {
      // myrank stays null when the field is absent.
      get { return _myrank; }
      set { _myrank = value; }
    }
    /// <summary>
    /// Repeated fields use getter-only lists created up front, so deserialization appends into them
    /// and they are empty, never null, when nothing was sent.
    /// </summary>
    private readonly List<WbRankUnit> _ranks = new List<WbRankUnit>();
    [ProtoMember(3, Name=@"ranks", DataFormat = DataFormat.Default)]
    public List<WbRankUnit> ranks
    {
      get { return _ranks; }
    }
    
    /// <summary>
    /// rewardHp entries are encoded as plain varint integers under tag 4.
    /// </summary>
    private readonly List<int> _rewardHp = new List<int>();
    [ProtoMember(4, Name=@"rewardHp", DataFormat = DataFormat.TwosComplement)]
    public List<int> rewardHp
    {
      get { return _rewardHp; }
    }
  
    public WorldbossResult? _result;
    [ProtoMember(5, IsRequired = false, Name=@"result", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(WorldbossResult.WORLDBOSS_SUCCESS)]
    public WorldbossResult result
    {
      // An absent result reads as WORLDBOSS_SUCCESS.
      get { return _result ?? WorldbossResult.WORLDBOSS_SUCCESS; }
      set { _result = value; }
    }
    private IExtension extensionObject;
    

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
  
}
