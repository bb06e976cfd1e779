/*
 * Serializes one record of optional ints, one long and one string through protobuf-net, under tags
 * 1 to 4, 7 and 9 to 28. Every member has the same shape: a public backing field that is null
 * until assigned, and a property that substitutes a default on read, 0 for numbers and an empty
 * string for the text member. When writing, protobuf-net reads the properties and leaves out any
 * whose value equals its DefaultValue. When reading, it calls setters only for tags present in the
 * input.
 */
using System;
using ProtoBuf;
namespace com.torlebex.xxjn.proto
{
        [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CacheSoul")]
        public  class CacheSoul : global::ProtoBuf.IExtensible
        {

            public CacheSoul() {}
            
            /// <summary>
            /// A long sent as a two's-complement varint. Values up to 127 fit in one byte, larger
            /// ones grow by a byte per seven bits, and any negative value takes ten bytes; for
            /// example, 1000 needs two bytes.
            /// </summary>
            public long? _id;
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(long))]
            public long id
            {
                get { return _id ?? default(long); }
                set { _id = value; }
            }

            public int? _soulId;
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"soulId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int soulId
            {
                get { return _soulId ?? default(int); }
                set { _soulId = value; }
            }

            public int? _level;
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level ?? default(int); }
                set { _level = value; }
            }

            /// <summary>
            /// Held as a 32-bit int, so arithmetic past int.MaxValue wraps to a negative number
            /// outside a checked context. Such a negative result is still written, costing ten
            /// bytes as a varint.
            /// </summary>
            public int? _exp;
            [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int exp
            {
                get { return _exp ?? default(int); }
                set { _exp = value; }
            }
  
            /// <summary>
            /// The only string member, sent as length-prefixed UTF-8 under tag 7. Null here means
            /// unset, and the property turns it into an empty string. Because the DefaultValue is
            /// also an empty string, assigning one produces no output, and after a round trip the
            /// field is null again.
            /// </summary>
            public string _equips;
            [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"equips", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue("")]
            public string equips
            {
                get { return _equips ?? ""; }
                set { _equips = value; }
            }

            /// <summary>
            /// Tag 8 is skipped between equips and this member, as are tags 5 and 6 before equips.
            /// Fields with those tags in the input are not lost; they are kept in the extension
            /// object.
            /// </summary>
            public int? _remould;
            [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"remould", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int remould
            {
                get { return _remould ?? default(int); }
                set { _remould = value; }
            }

            public int? _quality;
            [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"quality", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int quality
            {
                get { return _quality ?? default(int); }
                set { _quality = value; }
            }

            public int? _deads;
            [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"deads", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int deads
            {
                get { return _deads ?? default(int); }
                set { _deads = value; }
            }

            /// <summary>
            /// Setting through the property always stores a non-null value, even 0. Assign _fashion
            /// = null directly to return it to the unset state.
            /// </summary>
            public int? _fashion;
            [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"fashion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int fashion
            {
                get { return _fashion ?? default(int); }
                set { _fashion = value; }
            }

            /// <summary>
            /// The five skill_lv members under tags 13 to 17 are independent scalars rather than a
            /// repeated field, so each is set, read and written on its own. Code that walks them
            /// has to name all five, and a 0 in any slot is not sent.
            /// </summary>
            public int? _skill_lv_1;
            [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"skill_lv_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int skill_lv_1
            {
                get { return _skill_lv_1 ?? default(int); }
                set { _skill_lv_1 = value; }
            }

            public int? _skill_lv_2;
            [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"skill_lv_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int skill_lv_2
            {
                get { return _skill_lv_2 ?? default(int); }
                set { _skill_lv_2 = value; }
            }

            public int? _skill_lv_3;
            [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"skill_lv_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int skill_lv_3
            {
                get { return _skill_lv_3 ?? default(int); }
                set { _skill_lv_3 = value; }
            }

            public int? _skill_lv_4;
            [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"skill_lv_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int skill_lv_4
            {
                get { return _skill_lv_4 ?? default(int); }
                set { _skill_lv_4 = value; }
            }

            public int? _skill_lv_5;
            [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"skill_lv_5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int skill_lv_5
            {
                get { return _skill_lv_5 ?? default(int); }
                set { _skill_lv_5 = value; }
            }

            /// <summary>
            /// The default is 0, so a state stored as 0 is indistinguishable on the wire from one
            /// never assigned; both decode with _battleState null.
            /// </summary>
            public int? _battleState;
            [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"battleState", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int battleState
            {
                get { return _battleState ?? default(int); }
                set { _battleState = value; }
            }

            /// <summary>
            /// Tags 19 to 28 run without gaps, and each tag number maps to exactly one member. Any
            /// member added after strength needs a tag number not already listed in this class.
            /// </summary>
            public int? _refactor_num;
            [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"refactor_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int refactor_num
            {
                get { return _refactor_num ?? default(int); }
                set { _refactor_num = value; }
            }

            /// <summary>
            /// The four _prepared members under tags 20 to 23 and the four plain refactor members
            /// under tags 24 to 27 are separate fields. Nothing in this class copies one set into
            /// the other, so setting one set leaves the other unchanged, and both are serialized
            /// independently.
            /// </summary>
            public int? _refactor_hp_prepared;
            [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"refactor_hp_prepared", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int refactor_hp_prepared
            {
                get { return _refactor_hp_prepared ?? default(int); }
                set { _refactor_hp_prepared = value; }
            }

            public int? _refactor_atk_prepared;
            [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"refactor_atk_prepared", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int refactor_atk_prepared
            {
                get { return _refactor_atk_prepared ?? default(int); }
                set { _refactor_atk_prepared = value; }
            }

            public int? _refactor_def_prepared;
            [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"refactor_def_prepared", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int refactor_def_prepared
            {
                get { return _refactor_def_prepared ?? default(int); }
                set { _refactor_def_prepared = value; }
            }

            public int? _refactor_light_resist_prepared;
            [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"refactor_light_resist_prepared", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int refactor_light_resist_prepared
            {
                get { return _refactor_light_resist_prepared ?? default(int); }
                set { _refactor_light_resist_prepared = value; }
            }

            /// <summary>
            /// Like every int here, a negative value is allowed and is written as a ten-byte varint
            /// rather than a short one; for example, -1 costs ten bytes plus the tag.
            /// </summary>
            public int? _refactor_hp;
            [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"refactor_hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int refactor_hp
            {
                get { return _refactor_hp ?? default(int); }
                set { _refactor_hp = value; }
            }

            public int? _refactor_atk;
            [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"refactor_atk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int refactor_atk
            {
                get { return _refactor_atk ?? default(int); }
                set { _refactor_atk = value; }
            }

            public int? _refactor_def;
            [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"refactor_def", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int refactor_def
            {
                get { return _refactor_def ?? default(int); }
                set { _refactor_def = value; }
            }

            public int? _refactor_light_resist;
            [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"refactor_light_resist", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int refactor_light_resist
            {
                get { return _refactor_light_resist ?? default(int); }
                set { _refactor_light_resist = value; }
            }

            /// <summary>
            /// This is the highest tag in the class, at 28. Reading returns 0 when the tag was
            /// absent from the decoded data.
            /// </summary>
            public int? _strength;
            [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"strength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int strength
            {
                get { return _strength ?? default(int); }
                set { _strength = value; }
            }
            /// <summary>
            /// Starts null and is filled lazily by Extensible.GetExtensionObject through the ref
            /// argument. protobuf-net uses it to keep unknown tags such as 5, 6 and 8, so they are
            /// written back on the next serialization.
            /// </summary>
            private global::ProtoBuf.IExtension extensionObject;
            global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
                => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
}
