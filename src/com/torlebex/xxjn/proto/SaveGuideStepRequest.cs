/*
 * Request message with two optional int fields, guideStep (field 1) and guideSkip (field 2). Each
 * has a nullable backing field that its property turns into 0 when unset.
 */
using System;
using ProtoBuf;
//com.torlebex.xxjn.proto
namespace com.torlebex.xxjn.proto
{
  [Serializable, ProtoContract(Name=@"SaveGuideStepRequest")]
  public class SaveGuideStepRequest : IExtensible
  {
    public int? _guideStep;
    [ProtoMember(1, IsRequired = false, Name=@"guideStep", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guideStep
    {
      get { return _guideStep ?? default(int); }
      set { _guideStep = value; }
    }
    /// <summary>
    /// Because the getter maps null to 0, a sender that never sets guideSkip and one that sets it
    /// to 0 look the same through the property. Check _guideSkip to tell them apart.
    /// </summary>
    public int? _guideSkip;
    [ProtoMember(2, IsRequired = false, Name=@"guideSkip", DataFormat = DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guideSkip
    {
      get { return _guideSkip ?? default(int); }
      set { _guideSkip = value; }
    }
    private IExtension extensionObject;

    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }

}
