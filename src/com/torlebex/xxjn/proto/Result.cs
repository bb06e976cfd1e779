/*
 * Declares the status codes and notification categories that protobuf-net exchanges as plain
 * integers in message fields, one enum per feature area. Each enum carries ProtoContract, and each
 * member carries ProtoEnum, whose Value is the number actually put on the wire. Every enum here
 * has a member at zero, most of them a success code.
 */
using ProtoBuf;
namespace com.torlebex.xxjn.proto {
    /// <summary>
    /// The ProtoContract Name sets the enum's name in any schema that protobuf-net produces, and it
    /// may differ from the C# type name without changing the wire format.
    /// </summary>
    [ProtoContract(Name="EventResult")]
    public enum EventResult {
        /// <summary>
        /// The Value in each ProtoEnum is the integer written to and read from the stream, so it
        /// must match the peer's definition. Changing a number breaks exchange with peers that
        /// still use the old one, while renaming only the C# member does not.
        /// </summary>
        [ProtoEnum(Name="EVENT_SUCCESS", Value=0)] EVENT_SUCCESS = 0,
    }

    [ProtoContract(Name="ExpeditionResult")]
    public enum ExpeditionResult {
        [ProtoEnum(Name="EXPEDITION_SUCCESS", Value=0)] EXPEDITION_SUCCESS = 0,
    }

    [ProtoContract(Name="FriendResult")]
    public enum FriendResult {
        [ProtoEnum(Name="FRIEND_SUCCESS", Value=0)] FRIEND_SUCCESS = 0,
        [ProtoEnum(Name="FRIEND_FAILURE", Value=1)] FRIEND_FAILURE = 1,
        /// <summary>
        /// FRIEND_FULL has its own code apart from the generic FRIEND_FAILURE, so callers can tell
        /// the two outcomes apart by value 2 versus 1.
        /// </summary>
        [ProtoEnum(Name="FRIEND_FULL", Value=2)] FRIEND_FULL = 2,
    }

    [ProtoContract(Name="LandResult")]
    public enum LandResult {
        [ProtoEnum(Name="LAND_SUCCESS", Value=0)] LAND_SUCCESS = 0,
        /// <summary>
        /// Values 1 to 4 are separate failure codes after LAND_SUCCESS. A new code needs an unused
        /// number, because reusing one would make old and new peers read it differently.
        /// </summary>
        [ProtoEnum(Name="LAND_USER_NOT_EXIST", Value=1)] LAND_USER_NOT_EXIST = 1,
        [ProtoEnum(Name="LAND_PWD_INVALID", Value=2)] LAND_PWD_INVALID = 2,
        [ProtoEnum(Name="LAND_ACTCODE_INVALID", Value=3)] LAND_ACTCODE_INVALID = 3,
        [ProtoEnum(Name="LAND_USER_EXIST", Value=4)] LAND_USER_EXIST = 4,
    }

    [ProtoContract(Name="MailResult")]
    public enum MailResult {
        [ProtoEnum(Name="MAIL_SUCCESS", Value=0)] MAIL_SUCCESS = 0,
    }

    [ProtoContract(Name="ManuResult")]
    public enum ManuResult {
        [ProtoEnum(Name="MANU_SUCCESS", Value=0)] MANU_SUCCESS = 0,
    }

    [ProtoContract(Name="MilitaryResult")]
    public enum MilitaryResult {
        [ProtoEnum(Name="SUCCESS", Value=0)] SUCCESS = 0,
    }

    [ProtoContract(Name="NotifyResult")]
    public enum NotifyResult {
        [ProtoEnum(Name="NOTIFY_SUCCESS", Value=0)] NOTIFY_SUCCESS = 0,
    }

    [ProtoContract(Name="NotifyType")]
    public enum NotifyType {
        /// <summary>
        /// NotifyType is a category rather than an outcome, so its zero member is NOTIFY_COMMON
        /// instead of a success code.
        /// </summary>
        [ProtoEnum(Name="NOTIFY_COMMON", Value=0)] NOTIFY_COMMON = 0,
        [ProtoEnum(Name="NOTIFY_WORLDBOSS", Value=1)] NOTIFY_WORLDBOSS = 1,
        [ProtoEnum(Name="NOTIFY_STORE", Value=2)] NOTIFY_STORE = 2,
    }

    [ProtoContract(Name="RechargeResult")]
    public enum RechargeResult {
        [ProtoEnum(Name="RECHARGE_SUCCESS", Value=0)] RECHARGE_SUCCESS = 0,
    }

    [ProtoContract(Name="RelaxResult")]
    public enum RelaxResult {
        [ProtoEnum(Name="RELAX_SUCCESS", Value=0)] RELAX_SUCCESS = 0,
        [ProtoEnum(Name="RELAX_FIST_MATCHED", Value=1)] RELAX_FIST_MATCHED = 1,
        [ProtoEnum(Name="RELAX_FIST_ROUND", Value=2)] RELAX_FIST_ROUND = 2,
        [ProtoEnum(Name="RELAX_FIST_ATKED", Value=3)] RELAX_FIST_ATKED = 3,
        [ProtoEnum(Name="RELAX_FIST_END", Value=4)] RELAX_FIST_END = 4,
    }

    [ProtoContract(Name="Result")]
    public enum Result {
        [ProtoEnum(Name="SUCCESS", Value=0)] SUCCESS = 0,
    }

    [ProtoContract(Name="RoleResult")]
    public enum RoleResult {
        [ProtoEnum(Name="ROLE_SUCCESS", Value=0)] ROLE_SUCCESS = 0,
    }

    [ProtoContract(Name="ShipResult")]
    public enum ShipResult {
        [ProtoEnum(Name="SHIP_SUCCESS", Value=0)] SHIP_SUCCESS = 0,
    }

    [ProtoContract(Name="SoulResult")]
    public enum SoulResult {
        [ProtoEnum(Name="SOUL_SUCCESS", Value=0)] SOUL_SUCCESS = 0,
    }

    [ProtoContract(Name="StoreResult")]
    public enum StoreResult {
        [ProtoEnum(Name="STORE_SUCCESS", Value=0)] STORE_SUCCESS = 0,
    }

    [ProtoContract(Name="TaskResult")]
    public enum TaskResult {
        [ProtoEnum(Name="TASK_SUCCESS", Value=0)] TASK_SUCCESS = 0,
    }

    [ProtoContract(Name="TopnResult")]
    public enum TopnResult {
        [ProtoEnum(Name="TOPN_SUCCESS", Value=0)] TOPN_SUCCESS = 0,
    }

    [ProtoContract(Name="TowerResult")]
    public enum TowerResult {
        [ProtoEnum(Name="TOWER_SUCCESS", Value=0)] TOWER_SUCCESS = 0,
    }

    [ProtoContract(Name="UnionResult")]
    public enum UnionResult {
        [ProtoEnum(Name="UNION_SUCCESS", Value=0)] UNION_SUCCESS = 0,
        [ProtoEnum(Name="UNION_FAILURE", Value=1)] UNION_FAILURE = 1,
    }

    [ProtoContract(Name="WealResult")]
    public enum WealResult {
        [ProtoEnum(Name="WEAL_SUCCESS", Value=0)] WEAL_SUCCESS = 0,
    }

    [ProtoContract(Name="WorldbossResult")]
    public enum WorldbossResult {
        [ProtoEnum(Name="WORLDBOSS_SUCCESS", Value=0)] WORLDBOSS_SUCCESS = 0,
    }
}
