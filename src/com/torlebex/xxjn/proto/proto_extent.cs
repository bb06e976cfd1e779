/*
 * Defines protobuf-net message contracts for lifelong status, upgrade gift entries, a diamond
 * dial, double-reward chapters and intimacy items. Each class only holds data: protobuf-net fills
 * it when reading and walks it by field number when writing. Optional scalars keep a public
 * nullable backing field behind a non-null property, so an unset field reads as its default and a
 * value equal to that default is not written. Repeated members are get-only lists created with the
 * object, and the deserializer appends into them. Every class implements IExtensible, so fields it
 * does not declare survive a read-then-write round trip.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
    /// <summary>
    /// Message with no declared fields. When serialized it is empty unless extension data was
    /// captured from an earlier read.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetlifeLongStatusRequest")]
    public class GetlifeLongStatusRequest : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Holds fields read from the wire that match no declared member. protobuf-net creates it
        /// on demand through GetExtensionObject and writes its contents back out on serialization,
        /// so unknown fields are not lost when a message is forwarded.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        public GetlifeLongStatusRequest() { }

        /// <summary>
        /// Explicit interface implementation, so it can only be reached through an IExtensible
        /// reference. With createIfMissing false it returns whatever is stored, possibly null,
        /// without allocating; with true it creates the store on first use.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"GetlifeLongStatusResponse")]
    public class GetlifeLongStatusResponse : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        public GetlifeLongStatusResponse() { }


        /// <summary>
        /// Public nullable backing field: null means the field never arrived and was never set. The
        /// int property below turns null into 0 and so cannot show this, so check HasValue here
        /// when an absent value and a zero must be told apart.
        /// </summary>
        public int? _lifelonRec;
        /// <summary>
        /// Field 1 is a varint. Because of DefaultValue(0), protobuf-net skips the member when its
        /// property reads 0, so setting lifelonRec = 0 sends nothing and the receiver sees it as
        /// absent. Negative values are allowed but take ten bytes as two's-complement varints.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"lifelonRec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int lifelonRec
        {
            get { return _lifelonRec ?? default(int); }
            set { _lifelonRec = value; }
        }
        /// <summary>
        /// Same nullable pattern as _lifelonRec. Field 2 is independent of field 1, so either can
        /// arrive without the other.
        /// </summary>
        public int? _lifelong_card_status;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"lifelong_card_status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int lifelong_card_status
        {
            get { return _lifelong_card_status ?? default(int); }
            set { _lifelong_card_status = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Pairs an entry_id with a lifelonRec value, both optional. An instance with neither set
    /// serializes to zero bytes and reads back with both properties at 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"lifeLongItem")]
    public class lifeLongItem : global::ProtoBuf.IExtensible
    {
        private global::ProtoBuf.IExtension extensionObject;
        public lifeLongItem() { }


        public int? _entry_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int entry_id
        {
            get { return _entry_id ?? default(int); }
            set { _entry_id = value; }
        }
        public int? _lifelonRec;
        /// <summary>
        /// Tag numbers are per message: lifelonRec is field 2 here but field 1 in
        /// GetlifeLongStatusResponse. Keep each number as it is, because the wire carries only the
        /// number and not the name.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"lifelonRec", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int lifelonRec
        {
            get { return _lifelonRec ?? default(int); }
            set { _lifelonRec = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Fields 1 to 7 are required and stored in plain private fields, so they are written every
    /// time, even when 0. Fields 8 to 16 are optional and use the nullable-field pattern, so they
    /// are omitted when they hold their default.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"OneUpgradeGifg")]
    public class OneUpgradeGifg : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The required scalars have no "was it set" state, so a freshly constructed instance
        /// serializes type, stage, totalStage, modelID and icon as 0.
        /// </summary>
        private int _type;
        /// <summary>
        /// Readonly and created here because the itemList property has no setter, so protobuf-net
        /// can only add decoded ItemDrop entries into this instance. Reading into an object that
        /// already holds items appends to them and does not replace them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemDrop> _itemList = new global::System.Collections.Generic.List<ItemDrop>();
        private int _stage;
        private int _totalStage;
        private int _modelID;
        private int _icon;
        private string _name;
        /// <summary>
        /// des and discountColorFlag are nullable strings: null means absent, and their properties
        /// map it to "".
        /// </summary>
        public string _des;
        /// <summary>
        /// The nullable ints gold through discountRate stay null until set or read from the wire.
        /// Assigning null directly makes the matching property read 0 and drops the field from the
        /// next write.
        /// </summary>
        public int? _gold;
    
        public int? _diamond;
        public int? _entry_id;
        public int? _start_tm;
        public int? _end_tm;
        public int? _cost;
        public int? _discountRate;
        public string _discountColorFlag;

        private global::ProtoBuf.IExtension extensionObject;
        public OneUpgradeGifg() {}

        /// <summary>
        /// Field 1. IsRequired makes protobuf-net write it unconditionally, so a value of 0 still
        /// appears on the wire, unlike the optional fields from 8 onward.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Field 2 is a repeated embedded message, written as one length-delimited entry per
        /// ItemDrop in list order. An empty list writes nothing, and the getter never returns null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemDrop> itemList
        {
            get { return _itemList; }
        }

        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int stage
        {
            get { return _stage; }
            set { _stage = value; }
        }
        /// <summary>
        /// stage and totalStage are separate required fields. This class enforces no relation
        /// between them, such as stage staying at or below totalStage.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name = @"totalStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int totalStage
        {
            get { return _totalStage; }
            set { _totalStage = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"modelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int modelID
        {
            get { return _modelID; }
            set { _modelID = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int icon
        {
            get { return _icon; }
            set { _icon = value; }
        }
        /// <summary>
        /// Field 7 is a length-prefixed UTF-8 string and, being required, is included in every
        /// write.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// With DefaultValue(""), an empty des is left out when written. An absent des reads back
        /// as "" through the getter while _des stays null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"des", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string des
        {
            get { return _des ?? ""; }
            set { _des = value; }
        }
        /// <summary>
        /// gold and diamond are independent optional varints: for example, gold = 50 and diamond =
        /// 0 writes only field 9.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int gold
        {
            get { return _gold ?? default(int); }
            set { _gold = value; }
        }
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int diamond
        {
            get { return _diamond ?? default(int); }
            set { _diamond = value; }
        }
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"entry_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int entry_id
        {
            get { return _entry_id ?? default(int); }
            set { _entry_id = value; }
        }
        /// <summary>
        /// start_tm and end_tm are plain ints passed through unchanged. This class neither converts
        /// them nor checks that start comes before end.
        /// </summary>
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"start_tm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int start_tm
        {
            get { return _start_tm ?? default(int); }
            set { _start_tm = value; }
        }
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"end_tm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int end_tm
        {
            get { return _end_tm ?? default(int); }
            set { _end_tm = value; }
        }
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int cost
        {
            get { return _cost ?? default(int); }
            set { _cost = value; }
        }
        /// <summary>
        /// discountRate is carried as a raw int with no scaling or range check here; 0 is omitted
        /// like the other optional numbers.
        /// </summary>
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"discountRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int discountRate
        {
            get { return _discountRate ?? default(int); }
            set { _discountRate = value; }
        }
        /// <summary>
        /// Field 16 is the highest number in this message. Any new member needs a number unused
        /// here, and both ends of the connection must agree on it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"discountColorFlag", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValue("")]
        public string discountColorFlag
        {
            get { return _discountColorFlag ?? ""; }
            set { _discountColorFlag = value; }
        }
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Carries a result code and a list of OneUpgradeGifg entries. An empty list is valid and
    /// writes nothing for field 2.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SC_UpgradeGiftActivity")]
    public class SC_UpgradeGiftActivity : global::ProtoBuf.IExtensible
    {
        public SC_UpgradeGiftActivity() { }


        public ActivityResult? _result;
        /// <summary>
        /// Enum sent as a varint. Because the default is ACTIVITY_SUCCESS, a success result is not
        /// written, and a message without field 1 reads back as ACTIVITY_SUCCESS. Use
        /// _result.HasValue to see whether field 1 actually arrived.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(ActivityResult.ACTIVITY_SUCCESS)]
        public ActivityResult result
        {
            get { return _result ?? ActivityResult.ACTIVITY_SUCCESS; }
            set { _result = value; }
        }
        /// <summary>
        /// Readonly list filled by appending during deserialization. To send a different set of
        /// entries, clear or edit this instance, because the property cannot be reassigned.
        /// </summary>
        private readonly global::System.Collections.Generic.List<OneUpgradeGifg> _list = new global::System.Collections.Generic.List<OneUpgradeGifg>();
        [global::ProtoBuf.ProtoMember(2, Name = @"list", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<OneUpgradeGifg> list
        {
            get { return _list; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Four repeated fields followed by required score and time fields and optional itemID,
    /// oneConsume and tenConsume, all carried with no checks or derived values.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SC_DiamondDialInfo")]
    public class SC_DiamondDialInfo : global::ProtoBuf.IExtensible
    {
        public SC_DiamondDialInfo() { }

        private readonly global::System.Collections.Generic.List<ItemDrop> _itemList = new global::System.Collections.Generic.List<ItemDrop>();
        [global::ProtoBuf.ProtoMember(1, Name = @"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemDrop> itemList
        {
            get { return _itemList; }
        }

        /// <summary>
        /// scoreItems, scoreNums and scoreItemStates are separate repeated fields. Nothing in this
        /// class keeps their lengths equal, so any pairing by index is left to the code that reads
        /// them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ItemDrop> _scoreItems = new global::System.Collections.Generic.List<ItemDrop>();
        [global::ProtoBuf.ProtoMember(2, Name = @"scoreItems", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemDrop> scoreItems
        {
            get { return _scoreItems; }
        }

        private readonly global::System.Collections.Generic.List<int> _scoreNums = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// No IsPacked is set, so each element is written as its own field-3 varint: three values
        /// cost three tags. Element order is kept.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, Name = @"scoreNums", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> scoreNums
        {
            get { return _scoreNums; }
        }

        private readonly global::System.Collections.Generic.List<int> _scoreItemStates = new global::System.Collections.Generic.List<int>();
        [global::ProtoBuf.ProtoMember(4, Name = @"scoreItemStates", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> scoreItemStates
        {
            get { return _scoreItemStates; }
        }

        /// <summary>
        /// Required, so score is always written, even when 0.
        /// </summary>
        private int _score;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"score", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int score
        {
            get { return _score; }
            set { _score = value; }
        }

        /// <summary>
        /// beginTime and endTime are required raw ints. They are always sent and are not converted
        /// or compared here.
        /// </summary>
        private int _beginTime;
        [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name = @"beginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int beginTime
        {
            get { return _beginTime; }
            set { _beginTime = value; }
        }

        private int _endTime;
        [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name = @"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        public int? _itemID;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int itemID
        {
            get { return _itemID ?? default(int); }
            set { _itemID = value; }
        }

        /// <summary>
        /// oneConsume and tenConsume are optional: a value of 0 is not sent and reads back as 0,
        /// with the nullable field left null.
        /// </summary>
        public int? _oneConsume;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"oneConsume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int oneConsume
        {
            get { return _oneConsume ?? default(int); }
            set { _oneConsume = value; }
        }

        public int? _tenConsume;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"tenConsume", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int tenConsume
        {
            get { return _tenConsume ?? default(int); }
            set { _tenConsume = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Holds a single required num, so even num = 0 is written as field 1.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CS_DiamondDial")]
    public class CS_DiamondDial : global::ProtoBuf.IExtensible
    {
        public CS_DiamondDial() { }

        private int _num;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int num
        {
            get { return _num; }
            set { _num = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
   
    /// <summary>
    /// itemList and pos are separate repeated fields 1 and 2, each decoded by appending. This class
    /// does not tie their lengths together.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SC_DiamondDial")]
    public class SC_DiamondDial : global::ProtoBuf.IExtensible
    {
        public SC_DiamondDial() { }

        private readonly global::System.Collections.Generic.List<ItemDrop> _itemList = new global::System.Collections.Generic.List<ItemDrop>();
        [global::ProtoBuf.ProtoMember(1, Name = @"itemList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ItemDrop> itemList
        {
            get { return _itemList; }
        }

        private readonly global::System.Collections.Generic.List<int> _pos = new global::System.Collections.Generic.List<int>();
        /// <summary>
        /// Unpacked repeated ints: each pos value is its own field-2 varint.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public global::System.Collections.Generic.List<int> pos
        {
            get { return _pos; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Here pos is a single optional int, not a list as in SC_DiamondDial. Setting pos = 0 sends
    /// nothing, and the receiver reads 0 whether it was sent or not.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"CS_DiamondDialScoreGet")]
    public class CS_DiamondDialScoreGet : global::ProtoBuf.IExtensible
    {
        public CS_DiamondDialScoreGet() { }

        public int? _pos;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"pos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int pos
        {
            get { return _pos ?? default(int); }
            set { _pos = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }



    /// <summary>
    /// Wraps a repeated field 1 of DoubleChapterList entries. With no entries the message
    /// serializes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SC_DoubleRewardChapter")]
    public class SC_DoubleRewardChapter : global::ProtoBuf.IExtensible
    {
        public SC_DoubleRewardChapter() { }


        private readonly global::System.Collections.Generic.List<DoubleChapterList> _ChapterList = new global::System.Collections.Generic.List<DoubleChapterList>();
        [global::ProtoBuf.ProtoMember(1, Name = @"ChapterList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DoubleChapterList> ChapterList
        {
            get { return _ChapterList; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Each instance holds one entry, not a list: a required times, beginTime, endTime and Chapter,
    /// plus an optional dropsType.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"DoubleChapterList")]
    public class DoubleChapterList : global::ProtoBuf.IExtensible
    {
        public DoubleChapterList() { }

        private int _times;
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name = @"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int times
        {
            get { return _times; }
            set { _times = value; }
        }
        private int _beginTime;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name = @"beginTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int beginTime
        {
            get { return _beginTime; }
            set { _beginTime = value; }
        }
        private int _endTime;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name = @"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int endTime
        {
            get { return _endTime; }
            set { _endTime = value; }
        }

        /// <summary>
        /// dropsType is optional field 4 and sits between required fields 3 and 5. protobuf-net
        /// orders members by field number, not by declaration order, so moving code around does not
        /// change the wire layout.
        /// </summary>
        public int? _dropsType;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"dropsType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int dropsType
        {
            get { return _dropsType ?? default(int); }
            set { _dropsType = value; }
        }
        /// <summary>
        /// Chapter is field 5 and required. If dropsType is absent, the message goes from field 3
        /// straight to field 5.
        /// </summary>
        private int _Chapter;
        [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name = @"Chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int Chapter
        {
            get { return _Chapter; }
            set { _Chapter = value; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
    /// <summary>
    /// Element type of AppointmentInfoResponse.intimacysoulinfo. All six fields are optional, so
    /// any of them reads as 0 when missing and is left out when it is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"IntimacySoulInfo")]
    public class IntimacySoulInfo : global::ProtoBuf.IExtensible
    {
        public IntimacySoulInfo() { }

        public int? _soul_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"soul_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int soul_id
        {
            get { return _soul_id ?? default(int); }
            set { _soul_id = value; }
        }

        /// <summary>
        /// intimacy and intimacy_lv are separate fields, and this class does not derive one from
        /// the other.
        /// </summary>
        public int? _intimacy;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"intimacy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int intimacy
        {
            get { return _intimacy ?? default(int); }
            set { _intimacy = value; }
        }

        public int? _intimacy_lv;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"intimacy_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int intimacy_lv
        {
            get { return _intimacy_lv ?? default(int); }
            set { _intimacy_lv = value; }
        }

        public int? _start_tm;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"start_tm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int start_tm
        {
            get { return _start_tm ?? default(int); }
            set { _start_tm = value; }
        }

        public int? _end_tm;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"end_tm", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int end_tm
        {
            get { return _end_tm ?? default(int); }
            set { _end_tm = value; }
        }

        /// <summary>
        /// open_type is carried as a raw int; the class attaches no meaning to particular values.
        /// </summary>
        public int? _open_type;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"open_type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int open_type
        {
            get { return _open_type ?? default(int); }
            set { _open_type = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Request with no declared fields, empty on the wire unless extension data was captured from
    /// an earlier read.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AppointmentInfoRequest")]
    public class AppointmentInfoRequest : global::ProtoBuf.IExtensible
    {
        public AppointmentInfoRequest() { }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Here result is a plain int with default 0, not the ActivityResult enum used by
    /// SC_UpgradeGiftActivity, so a 0 result is omitted and an absent one reads as 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"AppointmentInfoResponse")]
    public class AppointmentInfoResponse : global::ProtoBuf.IExtensible
    {
        public AppointmentInfoResponse() { }

        public int? _result;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result ?? default(int); }
            set { _result = value; }
        }
        /// <summary>
        /// Readonly repeated field 2. Each IntimacySoulInfo is decoded and appended in arrival
        /// order, and the getter never returns null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<IntimacySoulInfo> _intimacysoulinfo = new global::System.Collections.Generic.List<IntimacySoulInfo>();
        [global::ProtoBuf.ProtoMember(2, Name = @"intimacysoulinfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<IntimacySoulInfo> intimacysoulinfo
        {
            get { return _intimacysoulinfo; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Three optional ints. For example, item_id = 7, item_num = 0, soul_id = 2 writes only fields
    /// 1 and 3, and the receiver reads item_num as 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UseIntimacyItemRequest")]
    public class UseIntimacyItemRequest : global::ProtoBuf.IExtensible
    {
        public UseIntimacyItemRequest() { }

        public int? _item_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int item_id
        {
            get { return _item_id ?? default(int); }
            set { _item_id = value; }
        }

        public int? _item_num;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"item_num", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int item_num
        {
            get { return _item_num ?? default(int); }
            set { _item_num = value; }
        }
        public int? _soul_id;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"soul_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int soul_id
        {
            get { return _soul_id ?? default(int); }
            set { _soul_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Field numbers differ from UseIntimacyItemRequest: soul_id is field 2 here but field 3 there.
    /// Tags are matched per message, so each class must keep its own numbering.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UseIntimacyItemResponse")]
    public class UseIntimacyItemResponse : global::ProtoBuf.IExtensible
    {
        public UseIntimacyItemResponse() { }

        public int? _item_id;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"item_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int item_id
        {
            get { return _item_id ?? default(int); }
            set { _item_id = value; }
        }

        public int? _soul_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"soul_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int soul_id
        {
            get { return _soul_id ?? default(int); }
            set { _soul_id = value; }
        }

        /// <summary>
        /// result is field 3 and optional, so a 0 result is not written and cannot be told apart
        /// from a missing one except through _result.HasValue.
        /// </summary>
        public int? _result;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result ?? default(int); }
            set { _result = value; }
        }

        /// <summary>
        /// intimacy is returned as a raw int; the class does not compute it from item_id or any
        /// item count.
        /// </summary>
        public int? _intimacy;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"intimacy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int intimacy
        {
            get { return _intimacy ?? default(int); }
            set { _intimacy = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }

    /// <summary>
    /// intimacy_lv is field 1 and soul_id is field 2, both optional. A request naming soul 0 at
    /// level 0 therefore serializes to zero bytes.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"UnLockIntimacyLvRequest")]
    public class UnLockIntimacyLvRequest : global::ProtoBuf.IExtensible
    {
        public UnLockIntimacyLvRequest() { }

        public int? _intimacy_lv;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"intimacy_lv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int intimacy_lv
        {
            get { return _intimacy_lv ?? default(int); }
            set { _intimacy_lv = value; }
        }

        public int? _soul_id;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"soul_id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValue(default(int))]
        public int soul_id
        {
            get { return _soul_id ?? default(int); }
            set { _soul_id = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing); }
    }
}
