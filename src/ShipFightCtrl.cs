/*
 * Runs a mothership fight: an ECM phase that switches between the two sides, then one fire
 * exchange. mStart broadcasts Ship_StartFight. When ShipFightModel.NeedECMJudge is true, each
 * StartECMJudege call rolls one ECM equip of the acting side through Judge, which broadcasts
 * show_ecm_effect; otherwise fire starts at once. Once the ECM phase ends, OnECMFinish leads into
 * ShipFire, which grades the attack ratio, picks a cfg_ship_fight row, and rolls skill locks and
 * morale corrections for both ships. All shared state lives in the ShipFightModel singleton and
 * DataPool.shareFightData.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using com.lorlatra.battlemodule;
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;

public class ShipFightCtrl : Singleton<ShipFightCtrl>
{
    /// <summary>
    /// Payload of show_ecm_effect: isWin is the roll outcome, id is the shipEquipId of the equip
    /// rolled, and leftOrRight holds CurLeft at the time the effect is cast.
    /// </summary>
    public class EcmEffectData
    {
        public bool isWin;
        public int id;
        public MotherShipData.ShipEquipData.ECMInfo ecmInfo;
        public bool leftOrRight;
    }

    public void Init()
    {
    }

    public void Release()
    {
    }

    public void mStart() {
        Messenger.Broadcast(NotiConst.Ship_StartFight);
        StartECM();
    }

    public void StartECM() {
        if (Singleton<ShipFightModel>.Instance.NeedECMJudge())
        {
            StartECMJudege();
        }
        else
        {
            StartShipFire();
            OnECMFinish();
        }
    }
    public void StartShipFire()
    {
        ShipFire();
    }


    public void StartECMJudege() {
        // ECMCanFinish runs first on every step and advances the acting side's equip index; once
        // both sides are finished, the phase ends. If the acting side still has equips, one Judge
        // roll is made and the method returns; Judge's result is not read here. If the acting side
        // is finished, the turn flips and the method recurses for the other side.
        if (!ECMCanFinish())
        {
            if (!CurSideFinish())
            {
                var ecmInfo = Singleton<ShipFightModel>.Instance.curEcmInfo;
                Judge(ecmInfo);
            }
            else
            {
                Debug.Log("当前不可以出手");
                OnECMJudgeFinish();
                StartECMJudege();
            }
        }
        else
        {
            OnECMFinish();
        }
       
    }
    //抛出消息，播动画
    void CastAnimationResult(bool isWin,MotherShipData.ShipEquipData.ECMInfo ecmInfo)
    {
        // On a win, the enemy ship records the ECM info, and AdjustAfterEcm runs on the side that
        // is not acting: the right ship when CurLeft is true, the left otherwise. A loss changes
        // no ship data, only the broadcast below.
        if (isWin)
        {
            Singleton<ShipFightModel>.Instance.enemyShipData.BeAddEcmInfo(ecmInfo);
            if (!Singleton<ShipFightModel>.Instance.CurLeft)
            {
                Singleton<ShipFightModel>.Instance.letfShipData.AdjustAfterEcm(ecmInfo);
            }
            else {
                Singleton<ShipFightModel>.Instance.rightShipData.AdjustAfterEcm(ecmInfo);
            }
        }

        EcmEffectData data = new EcmEffectData();
        data.isWin = isWin;
        // curEquipIndex must be at least 1, since the equip reported is the one at curEquipIndex -
        // 1.
        data.id = Singleton<ShipFightModel>.Instance.curShipData.EcmShipEquips[Singleton<ShipFightModel>.Instance.curEquipIndex-1].shipEquipId;
        data.ecmInfo = ecmInfo;
        data.leftOrRight = Singleton<ShipFightModel>.Instance.CurLeft;


        Messenger.Broadcast<EcmEffectData>(NotiConst.show_ecm_effect,data);
    }
    //由这个函数来控制
    bool Judge(MotherShipData.ShipEquipData.ECMInfo ecmInfo) {
        // With integer bounds, Random.Range excludes its maximum, hence the +1. The lowest roll
        // always loses and any roll at or above max_Ecm always wins, so addValue widens only the
        // auto-win band. With min 1, max 10 and addValue 2, num is 1..12: 1 loses, 10..12 win, and
        // 2..9 compare the acting ship's ECMValue against the enemy's resistance, where a tie
        // wins.
        var num = UnityEngine.Random.Range(SystemDataContant.min_Ecm,SystemDataContant.max_Ecm+ecmInfo.addValue+1);

        if (num == SystemDataContant.min_Ecm)
        {
            CastAnimationResult(false, ecmInfo);
            Debug.Log("lost");
            return false;
        }
        else if (num >= SystemDataContant.max_Ecm)
        {
            Debug.Log("win");
            CastAnimationResult(true, ecmInfo);
            return true;
        }
        else
        {
            float attackShipECM = Singleton<ShipFightModel>.Instance.curShipData.GetProp<ObscuredFloat>(ShipProp.ECMValue).Value;
            float underEcmShipECM = Singleton<ShipFightModel>.Instance.enemyShipData.GetProp<ObscuredFloat>(ShipProp.ECMAntiValue).Value + Singleton<ShipFightModel>.Instance.enemyShipData.GetSpecialResistEcm(ecmInfo);
            Debug.Log("开始电子战判断 ecm " + attackShipECM + " resisEcm  " + Singleton<ShipFightModel>.Instance.enemyShipData.GetProp<ObscuredFloat>(ShipProp.ECMAntiValue).Value + " add Ecm " + Singleton<ShipFightModel>.Instance.enemyShipData.GetSpecialResistEcm(ecmInfo));
            if (attackShipECM >= underEcmShipECM)
            {
                CastAnimationResult(true, ecmInfo);
                Debug.Log("ecm win");
                return true;
            }
            else
            {
                CastAnimationResult(false, ecmInfo);
                Debug.Log("ecm lose");
                return false;
            }
        }

    }

    /// <summary>
    /// Only the acting side's state is touched. A side with no ECM equips is finished at once.
    /// Otherwise it is marked finished when its index has reached the equip count, and the index is
    /// incremented either way: with 2 equips and index 2, the side finishes and the index becomes
    /// 3. Returns true only when both sides are finished.
    /// </summary>
    bool ECMCanFinish() {
        if (!Singleton<ShipFightModel>.Instance.leftFinish)
        {
            if (Singleton<ShipFightModel>.Instance.CurLeft)
            {
                if (Singleton<ShipFightModel>.Instance.letfShipData.EcmShipEquips.Count > 0)
                {
                    if (Singleton<ShipFightModel>.Instance.left_ecmequip_index >= Singleton<ShipFightModel>.Instance.letfShipData.EcmShipEquips.Count)
                    {
                        Singleton<ShipFightModel>.Instance.leftFinish = true;
                    }
                    Singleton<ShipFightModel>.Instance.left_ecmequip_index++;
                }
                else
                {
                    Singleton<ShipFightModel>.Instance.leftFinish = true;
                }
            }
        }

        if (!Singleton<ShipFightModel>.Instance.rightFinish)
        {
            if (!Singleton<ShipFightModel>.Instance.CurLeft)
            {
                if (Singleton<ShipFightModel>.Instance.rightShipData.EcmShipEquips.Count > 0)
                {
                    if (Singleton<ShipFightModel>.Instance.right_ecmequip_index >= Singleton<ShipFightModel>.Instance.rightShipData.EcmShipEquips.Count)
                    {
                        Singleton<ShipFightModel>.Instance.rightFinish = true;
                    }
                    Singleton<ShipFightModel>.Instance.right_ecmequip_index++;
                }
                else
                {
                    Singleton<ShipFightModel>.Instance.rightFinish = true;
                }
            }
        }
        return Singleton<ShipFightModel>.Instance.leftFinish && Singleton<ShipFightModel>.Instance.rightFinish;
    }

    bool CurSideFinish() {
        if (Singleton<ShipFightModel>.Instance.CurLeft)
        {
            return Singleton<ShipFightModel>.Instance.leftFinish;
        }
        else
        {
            return Singleton<ShipFightModel>.Instance.rightFinish;
        }
    }

    public void OnECMJudgeFinish()
    {
        Debug.Log("准备换出手阵营");
        Singleton<ShipFightModel>.Instance.CurLeft = !Singleton<ShipFightModel>.Instance.CurLeft;
    }
    //开火
    void ShipFire()
    {
        // Grades by the higher attack divided by the lower. If left is strictly stronger,
        // IsLeftShipFireWin is 1 and the grades are PERFECT_WIN, WIN, LITTLE_WIN, tested in that
        // order. On a tie or a stronger right it is 0 and the mirror grades ROUT, LOSE,
        // LITTLE_LOSE apply. Below LITTLE_WIN, the result is DRAW with IsLeftShipFireWin 2. For
        // example, 300 against 200 gives 1.5. A zero divisor with a positive dividend yields
        // infinity under float division.
        float attack_left_ship_value = Singleton<ShipFightModel>.Instance.letfShipData.GetProp<ObscuredFloat>(ShipProp.AttackValue).Value;
        float attack_right_ship_value = Singleton<ShipFightModel>.Instance.rightShipData.GetProp<ObscuredFloat>(ShipProp.AttackValue).Value;
        float ratio;
        if (attack_left_ship_value > attack_right_ship_value)
        {
            Singleton<ShipFightModel>.Instance.IsLeftShipFireWin = 1;
            ratio = attack_left_ship_value / attack_right_ship_value;
            if (ratio - SystemDataContant.PERFECT_WIN >= 0) Singleton<ShipFightModel>.Instance.carrierBattleResult = CarrierBattleResult.PERFECT_WIN;
            else if (ratio - SystemDataContant.WIN >= 0) Singleton<ShipFightModel>.Instance.carrierBattleResult = CarrierBattleResult.WIN;
            else if (ratio - SystemDataContant.LITTLE_WIN >= 0) Singleton<ShipFightModel>.Instance.carrierBattleResult = CarrierBattleResult.LITTLE_WIN;
            else
            {
                Singleton<ShipFightModel>.Instance.carrierBattleResult = CarrierBattleResult.DRAW;
                Singleton<ShipFightModel>.Instance.IsLeftShipFireWin = 2;
            }
        }
        else
        {
            Singleton<ShipFightModel>.Instance.IsLeftShipFireWin = 0;
            ratio = attack_right_ship_value / attack_left_ship_value;
            if (ratio - SystemDataContant.PERFECT_WIN >= 0) Singleton<ShipFightModel>.Instance.carrierBattleResult = CarrierBattleResult.ROUT;

            else if (ratio - SystemDataContant.WIN >= 0) Singleton<ShipFightModel>.Instance.carrierBattleResult = CarrierBattleResult.LOSE;

            else if (ratio - SystemDataContant.LITTLE_WIN >= 0) Singleton<ShipFightModel>.Instance.carrierBattleResult = CarrierBattleResult.LITTLE_LOSE;
            else
            {
                Singleton<ShipFightModel>.Instance.carrierBattleResult = CarrierBattleResult.DRAW;
                Singleton<ShipFightModel>.Instance.IsLeftShipFireWin = 2;
            }
        }
        cfg_ship_fight ruleArg = null;
        // Rows are sorted by ratio_min, highest first, so the first row the ratio reaches is its
        // highest band: with rows at 1.0, 1.5 and 2.0, a ratio of 1.7 picks 1.5. ruleArg is read
        // below, so the table needs a row whose ratio_min every reachable ratio meets.
        List<cfg_ship_fight> allRules = StaticDataPool.configShipFightPoolV2._datapool.OrderByDescending(t => t.ratio_min).ToList();
        for (int i = 0; i < allRules.Count; i++)
        {

            if (ratio >= allRules[i].ratio_min)
            {
                ruleArg = allRules[i];
                Singleton<ShipFightModel>.Instance.ship_fight_rule = ruleArg;
                break;
            }

        }
        // temp1 is always tested against the A columns and temp2 against the B ones. A goes to the
        // ship with the higher attack and B to the other; on a tie, the right ship takes A. The
        // self count later locks skills on the left mothership, and the enemy count on the right
        // one.
        int temp1 = UnityEngine.Random.Range(1, SystemDataContant.Cardinal);
        int temp2 = UnityEngine.Random.Range(1, SystemDataContant.Cardinal);
        if (attack_left_ship_value > attack_right_ship_value)
        {
            // Only a roll strictly below the probability passes, so a probability of 1 never
            // passes. The lock count is then drawn inclusively between the min and max columns.
            if (temp1 < ruleArg.A_lock_skill_probability)
            {
                var temp = UnityEngine.Random.Range(ruleArg.A_lock_skill_value_min, ruleArg.A_lock_skill_value_max + 1);
                Singleton<ShipFightModel>.Instance.selfShipLockSkillNum = temp;
            }
            else
            {
                Singleton<ShipFightModel>.Instance.selfShipLockSkillNum = 0;
            }

            if (temp2 < ruleArg.B_lock_skill_probability)
            {
                var temp = UnityEngine.Random.Range(ruleArg.B_lock_skill_value_min, ruleArg.B_lock_skill_value_max + 1);
                Singleton<ShipFightModel>.Instance.enemyShipLockSkillNum = temp;
            }
            else
            {
                Singleton<ShipFightModel>.Instance.enemyShipLockSkillNum = 0;
            }
        
            // A non-negative value is scaled by 1 - v/1000 and a negative one by 1 + v/1000, so a
            // positive v moves it down by v/1000 of its size either way: with v 200, 50 becomes 40
            // and -50 becomes -60. The cast truncates v before the float division.
            if (Singleton<ShipFightModel>.Instance.letfShipData.curMoralRecover >= 0)
                Singleton<ShipFightModel>.Instance.letfShipData.curMoralRecover = (Singleton<ShipFightModel>.Instance.letfShipData.curMoralRecover) * (1 - (int)ruleArg.A_power_correct_value / 1000f);
            else
                Singleton<ShipFightModel>.Instance.letfShipData.curMoralRecover = (Singleton<ShipFightModel>.Instance.letfShipData.curMoralRecover) * (1 + (int)ruleArg.A_power_correct_value / 1000f);

            if (Singleton<ShipFightModel>.Instance.rightShipData.curMoralRecover >= 0)
                Singleton<ShipFightModel>.Instance.rightShipData.curMoralRecover = (Singleton<ShipFightModel>.Instance.rightShipData.curMoralRecover) * (1 - (int)ruleArg.B_power_correct_value / 1000f);
            else
                Singleton<ShipFightModel>.Instance.rightShipData.curMoralRecover = (Singleton<ShipFightModel>.Instance.rightShipData.curMoralRecover) * (1 + (int)ruleArg.B_power_correct_value / 1000f);
        }
        else
        {
            if (temp2 < ruleArg.B_lock_skill_probability)
            {
                var temp = UnityEngine.Random.Range(ruleArg.B_lock_skill_value_min, ruleArg.B_lock_skill_value_max + 1);
                Singleton<ShipFightModel>.Instance.selfShipLockSkillNum = temp;
            }
            else
            {
                Singleton<ShipFightModel>.Instance.selfShipLockSkillNum = 0;
            }
            if (temp1 < ruleArg.A_lock_skill_probability)
            {
                var temp = UnityEngine.Random.Range(ruleArg.A_lock_skill_value_min, ruleArg.A_lock_skill_value_max + 1);
                Singleton<ShipFightModel>.Instance.enemyShipLockSkillNum = temp;
            }
            else
            {
                Singleton<ShipFightModel>.Instance.enemyShipLockSkillNum = 0;
            }

            // Same correction with the columns swapped: left takes B and right takes A.
            if (Singleton<ShipFightModel>.Instance.letfShipData.curMoralRecover >= 0)
                Singleton<ShipFightModel>.Instance.letfShipData.curMoralRecover = (Singleton<ShipFightModel>.Instance.letfShipData.curMoralRecover) * (1 - (int)ruleArg.B_power_correct_value / 1000f);
            else
                Singleton<ShipFightModel>.Instance.letfShipData.curMoralRecover = (Singleton<ShipFightModel>.Instance.letfShipData.curMoralRecover) * (1 + (int)ruleArg.B_power_correct_value / 1000f);

            if (Singleton<ShipFightModel>.Instance.rightShipData.curMoralRecover >= 0)
                Singleton<ShipFightModel>.Instance.rightShipData.curMoralRecover = (Singleton<ShipFightModel>.Instance.rightShipData.curMoralRecover) * (1 - (int)ruleArg.A_power_correct_value / 1000f);
            else
                Singleton<ShipFightModel>.Instance.rightShipData.curMoralRecover = (Singleton<ShipFightModel>.Instance.rightShipData.curMoralRecover) * (1 + (int)ruleArg.A_power_correct_value / 1000f);

        }
        //车技能锁定

        MotherShipData leftShipData = DataPool.shareFightData.leftMotherShip;
        MotherShipData rightShipData = DataPool.shareFightData.rightMotherShip;

        // Each index FixUtil.RandomSelect returns is marked locked; a ship with no skills or a
        // zero count is left alone.
        if (leftShipData.skills.Length > 0 && Singleton<ShipFightModel>.Instance.selfShipLockSkillNum > 0)
        {
            List<int> indexs = FixUtil.RandomSelect(leftShipData.skills.Length, Singleton<ShipFightModel>.Instance.selfShipLockSkillNum);
            foreach (var id in indexs)
            {
                leftShipData.skills[id].isLocked = true;
            }

        }

        if (rightShipData.skills.Length > 0 && Singleton<ShipFightModel>.Instance.enemyShipLockSkillNum > 0)
        {
            List<int> indexs = FixUtil.RandomSelect(rightShipData.skills.Length, Singleton<ShipFightModel>.Instance.enemyShipLockSkillNum);
            foreach (var id in indexs)
            {
                rightShipData.skills[id].isLocked = true;
            }
        }
        OnShipFireFinish();
    }

    public void OnECMFinish()
    {
        //如果需要发电子战
        if (Singleton<ShipFightModel>.Instance.NeedECMJudge())
        {

            Messenger.Broadcast(NotiConst.End_ecm_effect);
            //发消息给表现层

        }
        if (Singleton<ShipFightModel>.Instance.NeedECMJudge())
        {
            StartShipFire();
        }
    }

    public void OnShipFireFinish() {
    }
    public void SetMaterialValue2(Material mat)
    {
        // Sets the shader float _Mask to 1 on the given material.
        mat.SetFloat("_Mask",1);
    }
}
