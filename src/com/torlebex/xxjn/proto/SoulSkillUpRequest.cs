/*
 * Defines a protobuf request with a 64-bit soulId at tag 1 and a 32-bit skillIdx at tag 2, both
 * optional. This soulId is 64-bit, unlike the 32-bit soulId in CreateSoulRequest.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SoulSkillUpRequest")]
    public class SoulSkillUpRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Both fields read 0 when null and are not sent when 0, because 0 is each one's default.
        /// For example, a skillIdx of 0 yields a message with no tag 2 at all.
        /// </summary>
        public long? _soulId;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"soulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long soulId
        {
            get { return _soulId ?? default(long); }
            set { _soulId = value; }
        }

        /// <summary>
        /// Assigning null to this public field resets it to unset, but the skillIdx property itself
        /// cannot hold null.
        /// </summary>
        public int? _skillIdx;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"skillIdx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int skillIdx
        {
            get { return _skillIdx ?? default(int); }
            set { _skillIdx = value; }
        }

        private ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}
