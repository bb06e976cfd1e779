/*
 * Reply message with an optional string at tag 1 and two optional ints at tags 2 and 3. Each
 * property turns a missing value into an empty string or 0.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name="GetLoginRewardInfoResponse")]
  public class GetLoginRewardInfoResponse : IExtensible
  {
    public GetLoginRewardInfoResponse() {}
    
    /// <summary>
    /// Null until it is set or received; received_ids returns an empty string for null, so callers
    /// never see null from the property.
    /// </summary>
    public string _received_ids;
    [ProtoMember(1, IsRequired = false, Name="received_ids", DataFormat = DataFormat.Default)]
    [DefaultValue("")]
    public string received_ids
    {
      get { return this._received_ids ?? ""; }
      set { this._received_ids = value; }
    }

    /// <summary>
    /// A null _state reads as 0 through state, so an unset state matches an explicit 0.
    /// </summary>
    public int? _state;
    [ProtoMember(2, IsRequired = false, Name="state", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int state
    {
      get { return this._state ?? default(int); }
      set { this._state = value; }
    }
    /// <summary>
    /// Like _state, null reads as 0 through login_day.
    /// </summary>
    public int? _login_day;
    [ProtoMember(3, IsRequired = false, Name="login_day", DataFormat = DataFormat.TwosComplement)]
    [DefaultValue(default(int))]
    public int login_day
    {
      get { return this._login_day ?? default(int); }
      set { this._login_day = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
  }
  
}
