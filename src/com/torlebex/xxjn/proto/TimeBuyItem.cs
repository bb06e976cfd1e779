/*
 * Defines one protobuf-net entry with thirteen int fields tagged 1 to 13: id, day, cost,
 * start_time, end_time, three item id and count pairs, single_num and multi_num. Each property
 * wraps a public nullable field and returns 0 when it is null. DefaultValue 0 keeps zeros off the
 * wire, so 0 and absent are indistinguishable after a round trip.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"TimeBuyItem")]
    public class TimeBuyItem : global::ProtoBuf.IExtensible
    {
    
    
    
        /// <summary>
        /// Stores fields with undeclared tags so they survive a decode and re-encode.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
    
    
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int id
        {
            // Reading id on a fresh instance gives 0, while _id stays null until the setter or the
            // decoder assigns it.
            get { return _id ?? default(int); }
            set { _id = value; }
        }

    
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int day
        {
            get { return _day ?? default(int); }
            set { _day = value; }
        }

    
        /// <summary>
        /// Unlike RechargeGiftItem.cost, this cost is an int in varint form, so fractional values
        /// cannot be carried.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int cost
        {
            get { return _cost ?? default(int); }
            set { _cost = value; }
        }

    
        /// <summary>
        /// start_time and end_time are plain ints in varint form, so each is limited to roughly
        /// plus or minus 2.1 billion. A negative value costs ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"start_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int start_time
        {
            get { return _start_time ?? default(int); }
            set { _start_time = value; }
        }

    
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"end_time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int end_time
        {
            get { return _end_time ?? default(int); }
            set { _end_time = value; }
        }

    
        /// <summary>
        /// Three item id and count pairs follow on tags 6 to 11, item_1 with item_num_1 and so on.
        /// Each half is optional on its own.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"item_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_1
        {
            get { return _item_1 ?? default(int); }
            set { _item_1 = value; }
        }

    
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"item_num_1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_num_1
        {
            get { return _item_num_1 ?? default(int); }
            set { _item_num_1 = value; }
        }

    
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"item_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_2
        {
            get { return _item_2 ?? default(int); }
            set { _item_2 = value; }
        }

    
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"item_num_2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_num_2
        {
            get { return _item_num_2 ?? default(int); }
            set { _item_num_2 = value; }
        }

    
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"item_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_3
        {
            get { return _item_3 ?? default(int); }
            set { _item_3 = value; }
        }

    
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"item_num_3", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int item_num_3
        {
            get { return _item_num_3 ?? default(int); }
            set { _item_num_3 = value; }
        }

    
        /// <summary>
        /// single_num uses tag 12 here, the same tag single_num uses in TimeBuyItemResponse.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"single_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int single_num
        {
            get { return _single_num ?? default(int); }
            set { _single_num = value; }
        }

    
        /// <summary>
        /// multi_num here is a single int, whereas GetTimeBuyResponse and TimeBuyItemResponse carry
        /// multi_num as a repeated MultiNum list.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"multi_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int multi_num
        {
            get { return _multi_num ?? default(int); }
            set { _multi_num = value; }
        }
      
        /// <summary>
        /// Null in any of these fields marks a value never set or not present in the decoded bytes.
        /// Assigning 0 through a property makes it non-null, yet nothing is written for it.
        /// </summary>
        public int? _id;
        public int? _day;
        public int? _cost;
        public int? _start_time;
        public int? _end_time;
        public int? _item_1;
        public int? _item_num_1;
        public int? _item_2;
        public int? _item_num_2;
        public int? _item_3;
        public int? _item_num_3;
        public int? _single_num;
        public int? _multi_num;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
          { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }     
    }
    
}
