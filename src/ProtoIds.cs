// Reply codes under the other names the panels listen on (each the request code + 2000, as in PacketTid),
// and the client-side net events.

public enum ALL_GAME_EVENT
{
    FB_ShareParam = 2363,
}

public enum CMD
{
    RESPOSE_FIST = 2212,
    RESPOSE_ATK_FIST = 2213,
}

public enum Client_C2U
{
    up_wearEquip_u2c = 2051,
    refactorhero_u2c = 2055,
    sd_createSoul_u2c = 2057,
}

public enum ENUM_MAINEVENT
{
    /// <summary>
    /// 2054 is also ProtoIndexes.SoulUpgradeResponse and 2055 is also Client_C2U.refactorhero_u2c,
    /// so handlers under either name receive the same reply.
    /// </summary>
    RESP_UPGRADE_SOUL = 2054,
    RESP_REFORM_SOUL = 2055,
}

public enum EmRuleType
{
    Push_TowerInfo = 2090,
    Response_RecTowerReward = 2092,
    Response_RecTowerEvent = 2096,
}

public enum FunctionProtocal
{
    /// <summary>
    /// These are the same codes as ServiceID.useItem, ServiceID.sellItem and
    /// PacketCode.USE_ENERGY_RESPONSE_2032, so a change to one value has to be made under each
    /// name.
    /// </summary>
    PACKAGE_ITEM_USE_RESPONSE = 2030,
    PACKAGE_ITEM_SELL_RESPONSE = 2031,
    USE_ENERGY_DRUG_RESPONSE = 2032,
}

public class NetConst
{
    /// <summary>
    /// Lies outside the 2000 range of the reply codes, so it cannot collide with any of them.
    /// </summary>
    public const int NetError = 5001;
}

public class NetEvent
{
    /// <summary>
    /// 2271 is also PacketId.friend_add_friend_response.
    /// </summary>
    public const int FRIEND_ADDFRIEND_RESPONSE = 2271;
    public const int FRIEND_GETFRIENDLIST_RESPONSE = 2272;
    public const int FRIEND_DELFRIEND_RESPONSE = 2273;
    public const int FRIEND_GETAPPLYLIST_RESPONSE = 2274;
    public const int FRIEND_PASSAPPLY_RESPONSE = 2275;
    public const int FRIEND_GETADDLIST_RESPONSE = 2276;
    public const int FRIEND_SEARCHFRIED_RESPONSE = 2277;
}

public enum NotifyTypes
{
    ResponseGetEventEnemy = 2084,
}

public enum PacketCode
{
    /// <summary>
    /// Same code as FunctionProtocal.USE_ENERGY_DRUG_RESPONSE, under a name that carries the
    /// number.
    /// </summary>
    USE_ENERGY_RESPONSE_2032 = 2032,
}

public class PacketId
{
    public const int friend_get_role_info_response = 2270;
    public const int friend_add_friend_response = 2271;
}

public enum Proto
{
    BUY_GROW_FUND_RESP = 2133,
    GET_GROW_FUND_PRIZE_RESP = 2134,
    REC_MONTHCARD_REWARD_RESP = 2137,
    GET_FREE_ENERGY_RESP = 2138,
    REC_FREE_ENERGY_RESP = 2139,
}

public enum ProtoId
{
    SC_SHIP_SKILL_UP_LEVEL = 2101,
    SC_SHIP_CREATE = 2103,
}

public enum ProtoIndexes
{
    UP_SOUL_LEVEL_RESPONSE = 2053,
    SoulUpgradeResponse = 2054,
    UPSOULSKILLLV_Response = 2058,
    RefactorPreparedResponse = 2920,
    RefactorResponse = 2921,
    RefactorResetResponse = 2922,
}

public enum ProtoIndexs
{
    INTER_GET_ARENA_STORE = 2072,
    INTER_BUY_ARENA_STORE = 2074,
    INTER_GET_TOWER_STORE = 2094,
    INTER_BUY_TOWER_STORE = 2095,
    INTER_GET_MARS_STORE = 2122,
    INTER_BUY_MARS_STORE = 2123,
    INTER_GET_BLACK_MARKET = 2131,
    INTER_BUY_BLACK_MARKET = 2132,
    GET_ACT_ALL_STATE = 2173,
    GET_FIST_STORE = 2218,
    BUY_FIST_STORE = 2219,
}

public enum Protocal
{
    SelfMothershipDownSrvEvent = 2106,
}

public enum RequestCode
{
    CHGNAME = 2017,
}

public enum ResCode
{
    RES_LimitTimeManu = 2383,
    RES_GetLimitScoreReward = 2384,
    RES_GetLimitTimeManu = 2385,
}

public enum ServerEvent
{
    GetUnionStoreResponse = 2261,
    BuyUnionStoreResponse = 2262,
    HeroDetailEnd = 2901,
}

public enum ServiceID
{
    useItem = 2030,
    sellItem = 2031,
    strongFossilExchange = 2033,
}

public enum functionID
{
    arenaMain = 2070,
    clearArenaAtkCd = 2071,
    buyArenAtkNum = 2075,
}

namespace FsProject
{
    public class WebCmd
    {
        /// <summary>
        /// These are plain int constants in their own namespace rather than enum members, so they
        /// compare with an int code without a cast.
        /// </summary>
        public const int RESET_TOWER = 2093;
        public const int MODIFY_DIFFICULTY = 2099;
    }
}
