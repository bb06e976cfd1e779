/*
 * Defines one protobuf-net entry with eighteen tagged fields: an int id, a float cost, int gold
 * and diamond, five item id and count pairs, and two equip id and count pairs. Every scalar
 * follows one pattern: a public nullable backing field, a property that returns 0 when that field
 * is null, and a DefaultValue of 0 so zero is not written. Tags run 1 to 18 in declaration order.
 * Tags, not names or order, identify fields in the encoded bytes.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RechargeGiftItem")]
    public class RechargeGiftItem : global::ProtoBuf.IExtensible
    {
    
    
    
    
        /// <summary>
        /// This holder is created lazily for fields whose tags this class does not declare, so they
        /// survive a decode and re-encode round trip. GetExtensionObject at the end of the class
        /// reads or creates it.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
    
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            // Returns 0 both for an id of 0 and for an id that was never sent. Check _id against
            // null to tell the two apart.
            get { return _id ?? default(int); }
            set { _id = value; }
        }

    
        /// <summary>
        /// FixedSize makes cost a four-byte float on the wire. A value such as 6.5 is carried with
        /// float precision, and only exactly 0.0 is skipped on encode.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float cost
        {
            get { return _cost ?? default(float); }
            set { _cost = value; }
        }

    
        /// <summary>
        /// Varint encoded, so a gold of 300 takes two bytes after the tag, while 0 is left out
        /// entirely.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gold
        {
            get { return _gold ?? default(int); }
            set { _gold = value; }
        }

    
        /// <summary>
        /// Works the same as gold: a diamond of 0 and an absent diamond both read back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int diamond
        {
            get { return _diamond ?? default(int); }
            set { _diamond = value; }
        }

    
        /// <summary>
        /// item_1 pairs with item_num_1 at tag 6, and so on up to item_5 with item_num_5 at tag 14.
        /// The two halves of a pair are separate optional fields, so nothing here keeps one from
        /// being set without the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"item_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_1
        {
            get { return _item_1 ?? default(int); }
            set { _item_1 = value; }
        }

    
        /// <summary>
        /// An unset count reads as 0 even when item_1 holds a nonzero id.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"item_num_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_num_1
        {
            get { return _item_num_1 ?? default(int); }
            set { _item_num_1 = value; }
        }

    
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"item_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_2
        {
            get { return _item_2 ?? default(int); }
            set { _item_2 = value; }
        }

    
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"item_num_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_num_2
        {
            get { return _item_num_2 ?? default(int); }
            set { _item_num_2 = value; }
        }

    
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"item_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_3
        {
            get { return _item_3 ?? default(int); }
            set { _item_3 = value; }
        }

    
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"item_num_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_num_3
        {
            get { return _item_num_3 ?? default(int); }
            set { _item_num_3 = value; }
        }

    
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"item_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_4
        {
            get { return _item_4 ?? default(int); }
            set { _item_4 = value; }
        }

    
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"item_num_4", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_num_4
        {
            get { return _item_num_4 ?? default(int); }
            set { _item_num_4 = value; }
        }

    
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"item_5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_5
        {
            get { return _item_5 ?? default(int); }
            set { _item_5 = value; }
        }

    
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"item_num_5", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_num_5
        {
            get { return _item_num_5 ?? default(int); }
            set { _item_num_5 = value; }
        }

    
        /// <summary>
        /// equip_1 with equip_num_1 and equip_2 with equip_num_2 form two more id and count pairs
        /// on tags 15 to 18, built the same way as the item pairs.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"equip_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int equip_1
        {
            get { return _equip_1 ?? default(int); }
            set { _equip_1 = value; }
        }

    
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"equip_num_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int equip_num_1
        {
            get { return _equip_num_1 ?? default(int); }
            set { _equip_num_1 = value; }
        }

    
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"equip_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int equip_2
        {
            get { return _equip_2 ?? default(int); }
            set { _equip_2 = value; }
        }

    
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"equip_num_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int equip_num_2
        {
            get { return _equip_num_2 ?? default(int); }
            set { _equip_num_2 = value; }
        }
      
        /// <summary>
        /// There is one public nullable backing field per property, and the serializer reads and
        /// writes through the properties. Writing a value here directly has the same effect as the
        /// setter. Null, settable only here, is the only way to see that a field was absent.
        /// </summary>
        public int? _id;
        public float? _cost;
        public int? _gold;
        public int? _diamond;
        public int? _item_1;
        public int? _item_num_1;
        public int? _item_2;
        public int? _item_num_2;
        public int? _item_3;
        public int? _item_num_3;
        public int? _item_4;
        public int? _item_num_4;
        public int? _item_5;
        public int? _item_num_5;
        public int? _equip_1;
        public int? _equip_num_1;
        public int? _equip_2;
        public int? _equip_num_2;
        /// <summary>
        /// When createIfMissing is true, a store is created if none exists yet. When it is false,
        /// the current store is returned, which may be null.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }     
    }
    
}
