/*
 * Tracks one carrier fight between a left and a right mother ship. CurLeft decides which ship is
 * current and which is the enemy, and both ships are read live from DataPool.shareFightData. The
 * fight config loads on first access. Init resets the turn to the left side, both equip indices to
 * 0 and both finish flags.
 */
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class ShipFightModel : Singleton<ShipFightModel>
{
    ShipFightConfig _shipFightConfig;
    public ShipFightConfig shipFightConfig
    {
        get {
            if(_shipFightConfig == null)
            {
                // Cached after the first load; a null result means the load is tried again on the
                // next access.
                _shipFightConfig = GameTools.LoadAsset<ShipFightConfig>("UI/Mujian/ShipBattleConfig");
            }
            return _shipFightConfig;
        }
    }

    public void Init()
    {
        CurLeft = true;
        left_ecmequip_index = 0;
        right_ecmequip_index = 0;
        leftFinish = false;
        rightFinish = false;
    }

    public bool CurLeft;
    public int left_ecmequip_index, right_ecmequip_index;//1：代表ecm，2：代表护盾，3：炮台

    public MotherShipData letfShipData
    {
        get
        {
            return DataPool.shareFightData.leftMotherShip;
        }
    }

    public MotherShipData rightShipData
    {
        get
        {
            return DataPool.shareFightData.rightMotherShip;
        }
    }

    public MotherShipData curShipData
    {
        get
        {
            return CurLeft ? letfShipData : rightShipData;
        }
    }

    public int curEquipIndex
    {
        get
        {
            return (CurLeft ? left_ecmequip_index : right_ecmequip_index);
        }
    }

    public MotherShipData.ShipEquipData.ECMInfo curEcmInfo
    {
        get
        {
            // The equip index is 1-based, so index 1 reads EcmShipEquips[0]. An index of 0, as set
            // by Init, would read index -1 and throw, so set the side's index first.
            return curShipData.EcmShipEquips[curEquipIndex - 1].ecmInfos;
        }
    }

    public MotherShipData enemyShipData
    {
        get
        {
            return CurLeft ? rightShipData : letfShipData;
        }
    }

    //判断母舰是否需要经过ECM锁定判定
    public bool NeedECMJudge()
    {
        // && binds tighter than ||, so this is true when either ship has at least one ECM equip.
        return letfShipData.EcmShipEquips != null && letfShipData.EcmShipEquips.Count > 0 || rightShipData.EcmShipEquips != null && rightShipData.EcmShipEquips.Count > 0;
    }

    public bool leftFinish = false, rightFinish = false;

    /// <summary>
    /// 战斗规则 strns
    /// </summary>
    public cfg_ship_fight ship_fight_rule;
    //请求战报返回数据内容
    public CarrierBattleResult carrierBattleResult;

    public int IsLeftShipFireWin;

    public int selfShipLockSkillNum = 0;//自己的旗舰被锁定技能数
    public int enemyShipLockSkillNum = 0;//敌方的旗舰被锁定技能数
}
