/*
 * Names the numeric result codes that protobuf-net reads and writes for any member typed Errcode.
 * The number on the wire is the contract, and the identifier is only a local label. SUCCESS holds
 * 0, the other codes climb from 1 to 211 with no member between 141 and 159, and UNKNOWN_ERR sits
 * apart at 999. Nothing here carries behaviour; every meaning comes from the code that sets or
 * tests these values.
 */
using ProtoBuf;

namespace com.torlebex.xxjn.proto
{
  /// <summary>
  /// ProtoContract with a Name makes protobuf-net treat this as a schema enum called Errcode. A
  /// field of this type is written as a varint of the member's value, so SERVER_BUSY goes out as
  /// the single byte 0x01, and every code from 0 to 127 costs one byte.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"Errcode")]
  public enum Errcode
  {
          
    /// <summary>
    /// UNKNOWN_ERR is declared first but holds the largest value, and C# ignores declaration order
    /// here. default(Errcode) and a fresh field of this type are 0, which is SUCCESS, not this
    /// member. Enum.GetValues sorts by value, so it lists SUCCESS first and UNKNOWN_ERR last. On
    /// the wire 999 takes two varint bytes: 999 &amp; 0x7F is 0x67, which becomes 0xE7 with the
    /// continuation bit set, and 999 &gt;&gt; 7 is 7, giving E7 07.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"UNKNOWN_ERR", Value=999)]
    UNKNOWN_ERR = 999,
            
    /// <summary>
    /// Zero is the value named SUCCESS. A variable or field of this type that was never assigned
    /// also reads as 0, so it looks exactly like this member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SUCCESS", Value=0)]
    SUCCESS = 0,
            
    /// <summary>
    /// From here the values run 1, 2, 3 and onward without a gap up to 140. The Value in each
    /// ProtoEnum attribute should stay equal to the C# constant beside it, so that the
    /// attribute-driven mapping and a plain numeric cast agree.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SERVER_BUSY", Value=1)]
    SERVER_BUSY = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"VERSION_LOWER", Value=2)]
    VERSION_LOWER = 2,
            
    /// <summary>
    /// The Name strings repeat the identifiers character for character. Renaming a member while
    /// keeping its number leaves binary messages unchanged, but it changes the name protobuf-net
    /// uses for that value in a schema it generates.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"USER_NOT_EXSIT", Value=3)]
    USER_NOT_EXSIT = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"USER_PWD_INVALID", Value=4)]
    USER_PWD_INVALID = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"USER_HAD_EXSIT", Value=5)]
    USER_HAD_EXSIT = 5,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_NOT_EXSIT", Value=6)]
    ROLE_NOT_EXSIT = 6,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_NICKNAME_EXIST", Value=7)]
    ROLE_NICKNAME_EXIST = 7,
            
    /// <summary>
    /// ROLE_ENERGY_NOT_ENOUGH (8) and ROLE_ENERGY_FULL (9) are separate numbers, so a check for one
    /// does not catch the other. The ROLE_ prefix shared by 6 through 15 is only a naming pattern;
    /// the enum does not group these codes.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_ENERGY_NOT_ENOUGH", Value=8)]
    ROLE_ENERGY_NOT_ENOUGH = 8,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_ENERGY_FULL", Value=9)]
    ROLE_ENERGY_FULL = 9,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_DIAMOND_NOT_ENOUGH", Value=10)]
    ROLE_DIAMOND_NOT_ENOUGH = 10,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_ELEM_NOT_ENOUGH", Value=11)]
    ROLE_ELEM_NOT_ENOUGH = 11,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_JADE_NOT_ENOUGH", Value=12)]
    ROLE_JADE_NOT_ENOUGH = 12,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_VIP_LV_NOT_ENOUGH", Value=13)]
    ROLE_VIP_LV_NOT_ENOUGH = 13,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_LEVEL_NOT_ENOUGH", Value=14)]
    ROLE_LEVEL_NOT_ENOUGH = 14,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_GOLD_NOT_ENOUGH", Value=15)]
    ROLE_GOLD_NOT_ENOUGH = 15,
            
    /// <summary>
    /// Codes 16 to 19 begin with ARENA_, but more ARENA_ codes appear at 73 to 77. A range test
    /// such as value &gt;= 16 &amp;&amp; value &lt;= 19 therefore does not cover every ARENA_
    /// member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ARENA_BE_ATKING", Value=16)]
    ARENA_BE_ATKING = 16,
            
    /// <summary>
    /// ARENA_ATK_NUM_NOT_ENOUGH (17) and ARENA_ATK_NUM_ENOUGH (74) differ only by NOT_. A
    /// name-substring match on "ATK_NUM_ENOUGH" hits both, so compare enum values instead.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ARENA_ATK_NUM_NOT_ENOUGH", Value=17)]
    ARENA_ATK_NUM_NOT_ENOUGH = 17,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARENA_BUY_ATK_NUM_NOT_ENOUGH", Value=18)]
    ARENA_BUY_ATK_NUM_NOT_ENOUGH = 18,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARENA_SCORE_NOT_ENOUGH", Value=19)]
    ARENA_SCORE_NOT_ENOUGH = 19,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BAG_KEY_TREASURE_NOT_ENOUGH", Value=20)]
    BAG_KEY_TREASURE_NOT_ENOUGH = 20,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BAG_EQUIP_FRAG_NOT_ENOUGH", Value=21)]
    BAG_EQUIP_FRAG_NOT_ENOUGH = 21,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BAG_CANNT_USE", Value=22)]
    BAG_CANNT_USE = 22,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BAG_CANNT_SELL", Value=23)]
    BAG_CANNT_SELL = 23,
            
    /// <summary>
    /// ECTYPE_ members are split across 24 to 27, 72 and 78, so they are not one contiguous block
    /// either.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ECTYPE_PRE_NOT_PASS", Value=24)]
    ECTYPE_PRE_NOT_PASS = 24,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ECTYPE_NOT_OPEN", Value=25)]
    ECTYPE_NOT_OPEN = 25,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ECTYPE_DAY_ATK_NUM_NOT_ENOUGH", Value=26)]
    ECTYPE_DAY_ATK_NUM_NOT_ENOUGH = 26,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ECTYPE_STAR_NOT_ENOUGH", Value=27)]
    ECTYPE_STAR_NOT_ENOUGH = 27,
            
    [global::ProtoBuf.ProtoEnum(Name=@"RECHARGE_MONTH_CARD_VALID", Value=28)]
    RECHARGE_MONTH_CARD_VALID = 28,
            
    /// <summary>
    /// SOUL_BEYOND_ROLER_LEVEL_1 and SOUL_BEYOND_ROLER_LEVEL_2 hold 29 and 30. The trailing digit
    /// belongs to the name only and does not encode the value.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_BEYOND_ROLER_LEVEL_1", Value=29)]
    SOUL_BEYOND_ROLER_LEVEL_1 = 29,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_BEYOND_ROLER_LEVEL_2", Value=30)]
    SOUL_BEYOND_ROLER_LEVEL_2 = 30,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_REMOULD_FORBID", Value=31)]
    SOUL_REMOULD_FORBID = 31,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_REMOULD_STRENG_NOT_ENOUGH", Value=32)]
    SOUL_REMOULD_STRENG_NOT_ENOUGH = 32,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_REMOULD_MATERIAL_NOT_ENOUGH", Value=33)]
    SOUL_REMOULD_MATERIAL_NOT_ENOUGH = 33,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_MAX_STRENG_LEVEL", Value=34)]
    SOUL_MAX_STRENG_LEVEL = 34,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_STRENG_MATERIAL_NOT_ENOUGH", Value=35)]
    SOUL_STRENG_MATERIAL_NOT_ENOUGH = 35,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_ENERGY_STAR_NOT_ENOUGH", Value=36)]
    SOUL_ENERGY_STAR_NOT_ENOUGH = 36,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_GRID_NOT_ENOUGH", Value=37)]
    SOUL_GRID_NOT_ENOUGH = 37,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_FRAG_NOT_ENOUGH", Value=38)]
    SOUL_FRAG_NOT_ENOUGH = 38,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_CANNT_RESTORE", Value=39)]
    SOUL_CANNT_RESTORE = 39,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_MATRIX_REPEAT_SOUL", Value=40)]
    SOUL_MATRIX_REPEAT_SOUL = 40,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_MATRIX_BEYOND_NUM", Value=41)]
    SOUL_MATRIX_BEYOND_NUM = 41,
            
    [global::ProtoBuf.ProtoEnum(Name=@"STORE_NUM_NOT_ENOUGH", Value=42)]
    STORE_NUM_NOT_ENOUGH = 42,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ILLEGAL_NUM", Value=43)]
    ILLEGAL_NUM = 43,
            
    [global::ProtoBuf.ProtoEnum(Name=@"REWARD_ALREADY_RECED", Value=44)]
    REWARD_ALREADY_RECED = 44,
            
    /// <summary>
    /// EVENT_ATK_NUM_ENOUGH (45) has no NOT_ in its name and is a different member from
    /// EVENT_BUY_ATK_NUM_FULL at 195.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"EVENT_ATK_NUM_ENOUGH", Value=45)]
    EVENT_ATK_NUM_ENOUGH = 45,
            
    [global::ProtoBuf.ProtoEnum(Name=@"EVENT_NOT_OPEN", Value=46)]
    EVENT_NOT_OPEN = 46,
            
    /// <summary>
    /// NUMBER_MAX is an ordinary code with value 47, not the highest member. The largest value
    /// present is 999, and the running sequence ends at 211, so this member is no upper bound for
    /// loops or array sizes.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"NUMBER_MAX", Value=47)]
    NUMBER_MAX = 47,
            
    [global::ProtoBuf.ProtoEnum(Name=@"RESOUCE_GOLD_BUY_NUM_NOT_ENOUGH", Value=48)]
    RESOUCE_GOLD_BUY_NUM_NOT_ENOUGH = 48,
            
    [global::ProtoBuf.ProtoEnum(Name=@"RESOUCE_ENERGY_BUY_NUM_NOT_ENOUGH", Value=49)]
    RESOUCE_ENERGY_BUY_NUM_NOT_ENOUGH = 49,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SHIP_SKILL_BEYOND_LEVEL", Value=50)]
    SHIP_SKILL_BEYOND_LEVEL = 50,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SHIP_SKILL_PLAN_NOT_ENOUGH", Value=51)]
    SHIP_SKILL_PLAN_NOT_ENOUGH = 51,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SHIP_MAX_LEVEL", Value=52)]
    SHIP_MAX_LEVEL = 52,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SHIP_CREATE_PLAN_NOT_ENOUGH", Value=53)]
    SHIP_CREATE_PLAN_NOT_ENOUGH = 53,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TASK_NOT_COMPLETE", Value=54)]
    TASK_NOT_COMPLETE = 54,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TOWER_SOUL_NOT_IN_BATTLED", Value=55)]
    TOWER_SOUL_NOT_IN_BATTLED = 55,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TOWER_NODE_NOT_PASS", Value=56)]
    TOWER_NODE_NOT_PASS = 56,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TOWER_RESET_NUM_NOT_ENOUGH", Value=57)]
    TOWER_RESET_NUM_NOT_ENOUGH = 57,
            
    /// <summary>
    /// SIGN_IN_IS_FULL (58) and SIGN_IN_ALREADY (59) sit together, while the SIGN_IN_BU_ pair lies
    /// far away at 173 and 174.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SIGN_IN_IS_FULL", Value=58)]
    SIGN_IN_IS_FULL = 58,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SIGN_IN_ALREADY", Value=59)]
    SIGN_IN_ALREADY = 59,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BLACK_STORE_REFRESH_NUM_NOT_ENOUGH", Value=60)]
    BLACK_STORE_REFRESH_NUM_NOT_ENOUGH = 60,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GROW_FUND_ALREADY_BUY", Value=61)]
    GROW_FUND_ALREADY_BUY = 61,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CDKEY_NOT_VALID", Value=62)]
    CDKEY_NOT_VALID = 62,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SHIPSKILL_NOT_OPEN", Value=63)]
    SHIPSKILL_NOT_OPEN = 63,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_ON_MATRIX_CANNT_DELETE", Value=64)]
    SOUL_ON_MATRIX_CANNT_DELETE = 64,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SHIP_UNIQUE", Value=65)]
    SHIP_UNIQUE = 65,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_NICKNAME_ILLEGAL", Value=66)]
    ROLE_NICKNAME_ILLEGAL = 66,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_HAS_EXIST", Value=67)]
    SOUL_HAS_EXIST = 67,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_STRENG_LEVEL_NOT_ENOUGH", Value=68)]
    SOUL_STRENG_LEVEL_NOT_ENOUGH = 68,
            
    [global::ProtoBuf.ProtoEnum(Name=@"WEAL_ENERGY_RECED", Value=69)]
    WEAL_ENERGY_RECED = 69,
            
    [global::ProtoBuf.ProtoEnum(Name=@"WEAL_ENERGY_CANNT_REC", Value=70)]
    WEAL_ENERGY_CANNT_REC = 70,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TASK_NOT_OPEN", Value=71)]
    TASK_NOT_OPEN = 71,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ECTYPE_RESET_NUM_NOT_ENOUGH", Value=72)]
    ECTYPE_RESET_NUM_NOT_ENOUGH = 72,
            
    /// <summary>
    /// ARENA_ATK_CD (73) is a prefix of ARENA_ATK_CD_OVERDATE (77), so a StartsWith test on the
    /// member name would match both.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"ARENA_ATK_CD", Value=73)]
    ARENA_ATK_CD = 73,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARENA_ATK_NUM_ENOUGH", Value=74)]
    ARENA_ATK_NUM_ENOUGH = 74,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARENA_RANK_REFRESH", Value=75)]
    ARENA_RANK_REFRESH = 75,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARENA_RPT_NOT_EXIST", Value=76)]
    ARENA_RPT_NOT_EXIST = 76,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ARENA_ATK_CD_OVERDATE", Value=77)]
    ARENA_ATK_CD_OVERDATE = 77,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ECTYPE_SWEEP_CARD_NOT_ENOUGH", Value=78)]
    ECTYPE_SWEEP_CARD_NOT_ENOUGH = 78,
            
    /// <summary>
    /// USER_TOKEN_INVALID at 79 is apart from USER_NOT_EXSIT at 3 and USER_PWD_INVALID at 4, so the
    /// USER_ codes are not contiguous.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"USER_TOKEN_INVALID", Value=79)]
    USER_TOKEN_INVALID = 79,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_FASHION_UNCLOCK_NOT_MATCH", Value=80)]
    SOUL_FASHION_UNCLOCK_NOT_MATCH = 80,
            
    [global::ProtoBuf.ProtoEnum(Name=@"DIAL_NUM_NOT_ENOUGH", Value=81)]
    DIAL_NUM_NOT_ENOUGH = 81,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ACTIVITY_NOT_VALID", Value=82)]
    ACTIVITY_NOT_VALID = 82,
            
    /// <summary>
    /// WORLDBOSS_ codes 83 to 90 have no underscore between the two words, whereas
    /// WORLD_BOSS_STATE_ERROR (167) and WORLD_BOSS_ATTACK_NUM_REACH_MAX (206) do. A prefix search
    /// on either spelling finds only part of the set.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"WORLDBOSS_REVIVE_CD", Value=83)]
    WORLDBOSS_REVIVE_CD = 83,
            
    [global::ProtoBuf.ProtoEnum(Name=@"WORLDBOSS_MORALE_FULL", Value=84)]
    WORLDBOSS_MORALE_FULL = 84,
            
    [global::ProtoBuf.ProtoEnum(Name=@"WORLDBOSS_PEEK_NUM_NOT_ENOUGH", Value=85)]
    WORLDBOSS_PEEK_NUM_NOT_ENOUGH = 85,
            
    [global::ProtoBuf.ProtoEnum(Name=@"WORLDBOSS_PEEK_BUY_NUM_NOT_ENOUGH", Value=86)]
    WORLDBOSS_PEEK_BUY_NUM_NOT_ENOUGH = 86,
            
    [global::ProtoBuf.ProtoEnum(Name=@"WORLDBOSS_AUTO_REVIVE", Value=87)]
    WORLDBOSS_AUTO_REVIVE = 87,
            
    [global::ProtoBuf.ProtoEnum(Name=@"WORLDBOSS_AUTO_AI", Value=88)]
    WORLDBOSS_AUTO_AI = 88,
            
    [global::ProtoBuf.ProtoEnum(Name=@"WORLDBOSS_KILL_POINT_NOT_ENOUGH", Value=89)]
    WORLDBOSS_KILL_POINT_NOT_ENOUGH = 89,
            
    [global::ProtoBuf.ProtoEnum(Name=@"WORLDBOSS_NO_REVIVE_CD", Value=90)]
    WORLDBOSS_NO_REVIVE_CD = 90,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_HEADFRAME_NOT_UNLOCK", Value=91)]
    ROLE_HEADFRAME_NOT_UNLOCK = 91,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SYSTEM_NOT_OPEN", Value=92)]
    SYSTEM_NOT_OPEN = 92,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ACT_NUM_NOT_ENOUGH", Value=93)]
    ACT_NUM_NOT_ENOUGH = 93,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_ITEM_NOT_ENOUGH", Value=94)]
    ROLE_ITEM_NOT_ENOUGH = 94,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ACT_NOT_START", Value=95)]
    ACT_NOT_START = 95,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ACT_RECHARGE_NOT_ENOUGH", Value=96)]
    ACT_RECHARGE_NOT_ENOUGH = 96,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_COST_NOT_ENOUGH", Value=97)]
    ROLE_COST_NOT_ENOUGH = 97,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ACT_FUND_BACK_CANNT_BOUGHT", Value=98)]
    ACT_FUND_BACK_CANNT_BOUGHT = 98,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ACT_FUND_BACK_CANNT_REC", Value=99)]
    ACT_FUND_BACK_CANNT_REC = 99,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MANU_NUM_NOT_ENOUGH", Value=100)]
    MANU_NUM_NOT_ENOUGH = 100,
            
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_CAN_NOT_USE", Value=101)]
    EQUIP_CAN_NOT_USE = 101,
            
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_LEVEL_ERR", Value=102)]
    EQUIP_LEVEL_ERR = 102,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ACTCODE_ERR", Value=103)]
    ACTCODE_ERR = 103,
            
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_NOT_LV_UP", Value=104)]
    EQUIP_NOT_LV_UP = 104,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_GUNDAM_METAL_NOT_ENOUGH", Value=105)]
    ROLE_GUNDAM_METAL_NOT_ENOUGH = 105,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SYSTEM_TIME_UNLIKE", Value=106)]
    SYSTEM_TIME_UNLIKE = 106,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_NICKNAME_EXIST", Value=107)]
    UNION_NICKNAME_EXIST = 107,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_NICKNAME_LONG", Value=108)]
    UNION_NICKNAME_LONG = 108,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_EMBLEM_NOT_EXIST_OR_NOT_UNLOCK", Value=109)]
    UNION_EMBLEM_NOT_EXIST_OR_NOT_UNLOCK = 109,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_APPLY_MAX_NUM", Value=110)]
    UNION_APPLY_MAX_NUM = 110,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_MESSAGE_OUT_DATE", Value=111)]
    UNION_MESSAGE_OUT_DATE = 111,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_MEMBER_FULL", Value=112)]
    UNION_MEMBER_FULL = 112,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_NOT_EXIST", Value=113)]
    UNION_NOT_EXIST = 113,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_INVITE_NO_FIND", Value=114)]
    UNION_INVITE_NO_FIND = 114,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_INVITE_HAD_UNION", Value=115)]
    UNION_INVITE_HAD_UNION = 115,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_INVITE_NO_FOR_SELF", Value=116)]
    UNION_INVITE_NO_FOR_SELF = 116,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_JOB_MAX_NUM_FUHUIZHANG", Value=117)]
    UNION_JOB_MAX_NUM_FUHUIZHANG = 117,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_JOB_MAX_NUM_JINGYING", Value=118)]
    UNION_JOB_MAX_NUM_JINGYING = 118,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_NO_ACHIEVE_LIMIT_LEVEL", Value=119)]
    UNION_NO_ACHIEVE_LIMIT_LEVEL = 119,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_NOTICE_LONG", Value=120)]
    UNION_NOTICE_LONG = 120,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_SELF_HAD_UNION", Value=121)]
    UNION_SELF_HAD_UNION = 121,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_SELF_NO_HAD_UNION", Value=122)]
    UNION_SELF_NO_HAD_UNION = 122,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_NOT_EXIST", Value=123)]
    SOUL_NOT_EXIST = 123,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_SKILL_UP_ERROR", Value=124)]
    SOUL_SKILL_UP_ERROR = 124,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_LEVEL_NOT_ENOUGH", Value=125)]
    SOUL_LEVEL_NOT_ENOUGH = 125,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_HAD_GOLD_DONATE", Value=126)]
    UNION_HAD_GOLD_DONATE = 126,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_HAD_DIAMOND_DONATE", Value=127)]
    UNION_HAD_DIAMOND_DONATE = 127,
            
    /// <summary>
    /// SOUL_ON_EXPEDITION is the first member whose value needs two varint bytes. 128 is written as
    /// 0x80 0x01: the low seven bits are zero with the continuation bit set, followed by 128
    /// &gt;&gt; 7, which is 1.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_ON_EXPEDITION", Value=128)]
    SOUL_ON_EXPEDITION = 128,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_ALL_IS_EXPEDITION", Value=129)]
    SOUL_ALL_IS_EXPEDITION = 129,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_NOT_EXIST_MATRIX", Value=130)]
    SOUL_NOT_EXIST_MATRIX = 130,
            
    [global::ProtoBuf.ProtoEnum(Name=@"EXPEDITION_DONOT_REACH_COMPLETE_TIME", Value=131)]
    EXPEDITION_DONOT_REACH_COMPLETE_TIME = 131,
            
    /// <summary>
    /// MILITARY_ codes fill 132 through 140. MILITARY_MILITARY_POINT_NOT_ENOUGH at 139 sits among
    /// the MILITARY_FORCES_WAR_ERR_ members by value.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"MILITARY_FORCES_WAR_ERR_TEAM_ID", Value=132)]
    MILITARY_FORCES_WAR_ERR_TEAM_ID = 132,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MILITARY_FORCES_WAR_ERR_SHIP_PK", Value=133)]
    MILITARY_FORCES_WAR_ERR_SHIP_PK = 133,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MILITARY_FORCES_WAR_ERR_SHIP_COUNT", Value=134)]
    MILITARY_FORCES_WAR_ERR_SHIP_COUNT = 134,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MILITARY_FORCES_WAR_ERR_SHIP_BELONG_ALIVE", Value=135)]
    MILITARY_FORCES_WAR_ERR_SHIP_BELONG_ALIVE = 135,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MILITARY_FORCES_WAR_ERR_ATK_TYPE", Value=136)]
    MILITARY_FORCES_WAR_ERR_ATK_TYPE = 136,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MILITARY_FORCES_WAR_ERR_ATK_ROLE", Value=137)]
    MILITARY_FORCES_WAR_ERR_ATK_ROLE = 137,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MILITARY_FORCES_WAR_ERR_BATTLE_NOT_START", Value=138)]
    MILITARY_FORCES_WAR_ERR_BATTLE_NOT_START = 138,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MILITARY_MILITARY_POINT_NOT_ENOUGH", Value=139)]
    MILITARY_MILITARY_POINT_NOT_ENOUGH = 139,
            
    [global::ProtoBuf.ProtoEnum(Name=@"MILITARY_FORCES_WAR_ERR_NOT_FOUND_GROUP_DATA", Value=140)]
    MILITARY_FORCES_WAR_ERR_NOT_FOUND_GROUP_DATA = 140,
            
    /// <summary>
    /// Numbering jumps here from 140 to 160, and no member holds 141 through 159. A received number
    /// in that range still casts to Errcode, but Enum.IsDefined returns false for it, and ToString
    /// yields the bare digits, such as "150", instead of a name.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_NOT_IN_SAME_UNION", Value=160)]
    UNION_NOT_IN_SAME_UNION = 160,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_NOT_ENOUGH_JOB", Value=161)]
    UNION_NOT_ENOUGH_JOB = 161,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_HAVE_OTHER_PEOPLE_CANNOT_DISMISS", Value=162)]
    UNION_HAVE_OTHER_PEOPLE_CANNOT_DISMISS = 162,
            
    [global::ProtoBuf.ProtoEnum(Name=@"TOWER_FRIEND_HAD_CHEER", Value=163)]
    TOWER_FRIEND_HAD_CHEER = 163,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CAN_NOT_REWARD", Value=164)]
    CAN_NOT_REWARD = 164,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_FORBIDDEN", Value=165)]
    ROLE_FORBIDDEN = 165,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_MUTE", Value=166)]
    ROLE_MUTE = 166,
            
    [global::ProtoBuf.ProtoEnum(Name=@"WORLD_BOSS_STATE_ERROR", Value=167)]
    WORLD_BOSS_STATE_ERROR = 167,
            
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_LIMIT_SOUL_LEVEL", Value=168)]
    EQUIP_LIMIT_SOUL_LEVEL = 168,
            
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_LIMIT_SOUL_TYPE", Value=169)]
    EQUIP_LIMIT_SOUL_TYPE = 169,
            
    /// <summary>
    /// CHAT_SELF_NO_HAD_UNION (170) and UNION_SELF_NO_HAD_UNION (122) end alike but are distinct
    /// numbers, so code testing one never sees the other.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CHAT_SELF_NO_HAD_UNION", Value=170)]
    CHAT_SELF_NO_HAD_UNION = 170,
            
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_ONE_KEY_EQUIP_HAVE_NOT_CAN_USE_EQUIP", Value=171)]
    EQUIP_ONE_KEY_EQUIP_HAVE_NOT_CAN_USE_EQUIP = 171,
            
    [global::ProtoBuf.ProtoEnum(Name=@"EQUIP_ONE_KEY_STRENGTHEN_HAVE_NOT_CAN_USE_EQUIP", Value=172)]
    EQUIP_ONE_KEY_STRENGTHEN_HAVE_NOT_CAN_USE_EQUIP = 172,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SIGN_IN_BU_DAYS_NOT_ENOUGH", Value=173)]
    SIGN_IN_BU_DAYS_NOT_ENOUGH = 173,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SIGN_IN_BU_NOT_SIGN_IN", Value=174)]
    SIGN_IN_BU_NOT_SIGN_IN = 174,
            
    [global::ProtoBuf.ProtoEnum(Name=@"FIST_NUM_NOT_ENOUGH", Value=175)]
    FIST_NUM_NOT_ENOUGH = 175,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_FIST_NOT_ENOUGH", Value=176)]
    ROLE_FIST_NOT_ENOUGH = 176,
            
    [global::ProtoBuf.ProtoEnum(Name=@"FIST_ACT_CLOSE", Value=177)]
    FIST_ACT_CLOSE = 177,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_ON_ARENA_DEFENCE", Value=178)]
    SOUL_ON_ARENA_DEFENCE = 178,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_ON_GUILD_RES_DEFENCE", Value=179)]
    SOUL_ON_GUILD_RES_DEFENCE = 179,
            
    /// <summary>
    /// UNION_MAX_NUM (180) and UNION_APPLY_MAX_NUM (110) share a suffix but are unrelated values.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_MAX_NUM", Value=180)]
    UNION_MAX_NUM = 180,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ADD_GUILD_RES_DEFENCE_FAIL", Value=181)]
    ADD_GUILD_RES_DEFENCE_FAIL = 181,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CANCEL_GUILD_RES_DEFENCE_FAIL", Value=182)]
    CANCEL_GUILD_RES_DEFENCE_FAIL = 182,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_NOT_COMPLETE_GUILD_RES_DEFENCE", Value=183)]
    SOUL_NOT_COMPLETE_GUILD_RES_DEFENCE = 183,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GUILD_IN_RES_WAR", Value=184)]
    GUILD_IN_RES_WAR = 184,
            
    [global::ProtoBuf.ProtoEnum(Name=@"JOIN_GUILD_RES_WAR_FAIL", Value=185)]
    JOIN_GUILD_RES_WAR_FAIL = 185,
            
    [global::ProtoBuf.ProtoEnum(Name=@"START_GUILD_WAR_FAIL", Value=186)]
    START_GUILD_WAR_FAIL = 186,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GUILD_WAR_PUT_SOUL_FAIL", Value=187)]
    GUILD_WAR_PUT_SOUL_FAIL = 187,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_REFACTOR_NUM_NOT_ENOUGH", Value=188)]
    SOUL_REFACTOR_NUM_NOT_ENOUGH = 188,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_COMMON_FRAGMENT_NOT_ENOUGH", Value=189)]
    SOUL_COMMON_FRAGMENT_NOT_ENOUGH = 189,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_REFACTOR_HAVE_NOT_DATA", Value=190)]
    SOUL_REFACTOR_HAVE_NOT_DATA = 190,
            
    [global::ProtoBuf.ProtoEnum(Name=@"ROLE_UNION_MONEY_NOT_ENOUGH", Value=191)]
    ROLE_UNION_MONEY_NOT_ENOUGH = 191,
            
    [global::ProtoBuf.ProtoEnum(Name=@"UNION_INVITE_ROLE_LEVEL_NOT_ENOUGH", Value=192)]
    UNION_INVITE_ROLE_LEVEL_NOT_ENOUGH = 192,
            
    [global::ProtoBuf.ProtoEnum(Name=@"EVENT_BOX_ALREADY_RECEIVED", Value=193)]
    EVENT_BOX_ALREADY_RECEIVED = 193,
            
    [global::ProtoBuf.ProtoEnum(Name=@"EVENT_BOX_OPINT_NOT_ENOUGH", Value=194)]
    EVENT_BOX_OPINT_NOT_ENOUGH = 194,
            
    [global::ProtoBuf.ProtoEnum(Name=@"EVENT_BUY_ATK_NUM_FULL", Value=195)]
    EVENT_BUY_ATK_NUM_FULL = 195,
            
    [global::ProtoBuf.ProtoEnum(Name=@"PL185_ACCOUNT_VERIFY_ERR", Value=196)]
    PL185_ACCOUNT_VERIFY_ERR = 196,
            
    [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_REWARD_NOT_OPEN", Value=197)]
    LOGIN_REWARD_NOT_OPEN = 197,
            
    [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_REWARD_ALREADY_RECEIVE", Value=198)]
    LOGIN_REWARD_ALREADY_RECEIVE = 198,
            
    [global::ProtoBuf.ProtoEnum(Name=@"LOGIN_REWARD_LOGIN_DAY_NOT_ENOUGH", Value=199)]
    LOGIN_REWARD_LOGIN_DAY_NOT_ENOUGH = 199,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SDK_1_LOGIN_VERIFY_ERR", Value=200)]
    SDK_1_LOGIN_VERIFY_ERR = 200,
            
    [global::ProtoBuf.ProtoEnum(Name=@"GOOGLE_OR_FB_IS_BINDING_ERR", Value=201)]
    GOOGLE_OR_FB_IS_BINDING_ERR = 201,
            
    [global::ProtoBuf.ProtoEnum(Name=@"RECHARGE_VERIFY_FAIL", Value=202)]
    RECHARGE_VERIFY_FAIL = 202,
            
    /// <summary>
    /// RECHARGE_ codes are 28, 202, 203 and 204. The last three are consecutive, so a range check
    /// from 202 to 204 covers them, but it misses RECHARGE_MONTH_CARD_VALID at 28.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"RECHARGE_REPEAT_ORDERS", Value=203)]
    RECHARGE_REPEAT_ORDERS = 203,
            
    [global::ProtoBuf.ProtoEnum(Name=@"RECHARGE_AMOUNT_MISMATCH", Value=204)]
    RECHARGE_AMOUNT_MISMATCH = 204,
            
    [global::ProtoBuf.ProtoEnum(Name=@"QUICK_LOGIN_PARAMS_NUM_ERR", Value=205)]
    QUICK_LOGIN_PARAMS_NUM_ERR = 205,
            
    [global::ProtoBuf.ProtoEnum(Name=@"WORLD_BOSS_ATTACK_NUM_REACH_MAX", Value=206)]
    WORLD_BOSS_ATTACK_NUM_REACH_MAX = 206,
            
    [global::ProtoBuf.ProtoEnum(Name=@"EVENT_BUY_DOUBLE_DROP_TODAY_REACH_MAX_NUM", Value=207)]
    EVENT_BUY_DOUBLE_DROP_TODAY_REACH_MAX_NUM = 207,
            
    [global::ProtoBuf.ProtoEnum(Name=@"SOUL_CAN_NOT_STRENGTHENING", Value=208)]
    SOUL_CAN_NOT_STRENGTHENING = 208,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CHAT_OPEN_VIP_LEVEL_NOT_ENOUGH", Value=209)]
    CHAT_OPEN_VIP_LEVEL_NOT_ENOUGH = 209,
            
    /// <summary>
    /// CDKEY_ members are 62, 210 and 211, with CDKEY_NOT_VALID far from the other two.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CDKEY_RECEIVED", Value=210)]
    CDKEY_RECEIVED = 210,
            
    /// <summary>
    /// CDKEY_NOT_ACHIEVED ends the list without a trailing comma, so adding a member below it needs
    /// a comma here first. Numbers not yet taken are 141 to 159, 212 to 998 and above 999. Picking
    /// from these keeps every code distinct, since C# itself would accept a duplicate value.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"CDKEY_NOT_ACHIEVED", Value=211)]
    CDKEY_NOT_ACHIEVED = 211
  }
  
}
