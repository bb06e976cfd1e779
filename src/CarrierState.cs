/*
 * Fills one side of the carrier battle result screen from the shared ShipFightModel: name, level,
 * portrait, locked skill count, outcome text, ECM debuff icons and skill slots. On a firepower
 * loss it also shows a loss mark and the change in energy recovery. When isSelf is true, initView
 * reads the left ship data and the self counters, and otherwise the right ones, so isSelf has to
 * be set before Start. ShowDianZiZhanDebuff turns the ship's ECM map into argument arrays and
 * spawns debuff grid items from them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.lorlatra.battlemodule;

/// <summary>
/// 航母战斗结果中单方航母的状态
/// </summary>
public class CarrierState : MonoBehaviour
{
    /// <summary>
    /// True for the left, player side; it is read only inside initView.
    /// </summary>
    public bool isSelf;

    protected MotherShipData shipData;

    //航母名称
    public UILabel carrierName;
    //航母等级
    public UILabel carrierLevel;
    //战斗结果
    public UILabel battleState;
    public UILabel weaponDesNum;
    //平局
    public UILabel draw;

    public GameObject goLose;

    public UITexture carrierIcon;

    public UIGrid debuffGrid;

    public UILabel LabOldEnergy;
    public UILabel LabNewEnergy;
    public GameObject goNEnergy;

    void Start()
    {
        carrierIcon = TransformHelper.FindChild<UITexture>(transform, "carrierIcon");
        goNEnergy.SetActive(false);
        initView();
    }

    public void initView()
    {
        shipData = isSelf ? Singleton<ShipFightModel>.Instance.letfShipData : Singleton<ShipFightModel>.Instance.rightShipData;

        carrierName.text = shipData.shipName;
        carrierLevel.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(501), shipData.shipLevel.ToString());
        GameTools.ShowMotherShipPicIcon(carrierIcon, shipData.shipId);

        int lockSkillNum = isSelf ? Singleton<ShipFightModel>.Instance.selfShipLockSkillNum : Singleton<ShipFightModel>.Instance.enemyShipLockSkillNum;
        // Clamps the locked count to the number of skills, so a count of 5 with 3 skills shows 3.
        if (lockSkillNum > shipData.skills.Length)
            lockSkillNum = shipData.skills.Length;
        weaponDesNum.text = lockSkillNum.ToString();

        battleState.gameObject.SetActive(true);
        draw.gameObject.SetActive(false);

        // The two sides show mirrored codes: for LOSE the left shows 2130, the same text the right
        // shows for WIN. DRAW hides the result label and shows the separate draw label instead.
        switch (Singleton<ShipFightModel>.Instance.carrierBattleResult)
        {
            case CarrierBattleResult.PERFECT_WIN:
                battleState.text = GameTools.GetErrCodeText(isSelf ? 2126 : 2129);
                break;
            case CarrierBattleResult.WIN:
                battleState.text = GameTools.GetErrCodeText(isSelf ? 2127 : 2130);
                break;
            case CarrierBattleResult.LITTLE_WIN:
                battleState.text = GameTools.GetErrCodeText(isSelf ? 2128 : 2131);
                break;
            case CarrierBattleResult.DRAW:
                battleState.gameObject.SetActive(false);
                draw.gameObject.SetActive(true);
                break;
            case CarrierBattleResult.LITTLE_LOSE:
                battleState.text = GameTools.GetErrCodeText(isSelf ? 2131 : 2128);
                break;
            case CarrierBattleResult.LOSE:
                battleState.text = GameTools.GetErrCodeText(isSelf ? 2130 : 2127);
                break;
            case CarrierBattleResult.ROUT:
                battleState.text = GameTools.GetErrCodeText(isSelf ? 2129 : 2126);
                break;
        }

        ShowDianZiZhanDebuff();

        //航母技能
        for (int i = 0; shipData.skills != null && i < SystemDataContant.curMotherShipSkillNum && i < shipData.skills.Length; i++)
        {
            Transform skillTrans = transform.Find("skillGrid/shipSkill" + i);
            FightScene_MotherShipSkillGrid skillGrid = skillTrans.GetComponent<FightScene_MotherShipSkillGrid>();
            skillGrid.InitModel(new object[] { shipData, shipData.skills[i] });
            skillTrans.GetComponent<BoxCollider>().enabled = false;
        }

        // Hides the slots past the last skill, so 2 skills with 4 slots hides shipSkill2 and
        // shipSkill3.
        for (int i = shipData.skills.Length; i < SystemDataContant.curMotherShipSkillNum; i++)
        {
            Transform skillTrans = transform.Find("skillGrid/shipSkill" + i);
            skillTrans.gameObject.SetActive(false);
        }

        //火力失败
        bool isLose = isSelf ? Singleton<ShipFightModel>.Instance.IsLeftShipFireWin == 0 : Singleton<ShipFightModel>.Instance.IsLeftShipFireWin == 1;
        if (isLose)
        {
            // The loss mark is created once under the portrait and reused on later initView calls.
            if (goLose == null)
            {
                GameObject prefab = HotResources.Load<GameObject>("battle/UI/ReadyFightScene/shibai");
                goLose = Instantiate<GameObject>(prefab, carrierIcon.transform);
                goLose.transform.localPosition = Vector3.zero;
                if (!isSelf)
                    Debug.LogError("失败");
            }
            goLose.SetActive(true);
            // Only a loss shows the new energy row, with the old and current recovery values
            // formatted without decimals.
            goNEnergy.SetActive(true);
            LabOldEnergy.text = shipData.moralRecover.ToString("f0");
            LabNewEnergy.text = shipData.curMoralRecover.ToString("f0");
        }
        else
        {
            LabOldEnergy.text = shipData.moralRecover.ToString("f0");
        }
    }

    /// <summary>
    /// 创建电子战Debuff图标
    /// </summary>
    private void ShowDianZiZhanDebuff()
    {
        ArrayList debuffList = new ArrayList();

        // Each ECM entry becomes an array of side, buff type, ecm id and strength, which is the
        // argument shape the debuff grid items take.
        foreach (ShipEquipBuffType buffType in shipData.EcmInfos.Keys)
        {
            List<MotherShipData.ShipEquipData.ECMInfo> ecmInfos = null;
            if (shipData.EcmInfos.TryGetValue(buffType, out ecmInfos))
            {
                for (int i = 0; i < ecmInfos.Count; i++)
                    debuffList.Add(new object[] { shipData.sideType, buffType, ecmInfos[i].ecmid, ecmInfos[i].strength });
            }
        }

        // Clears the shared debuff model before the new items are spawned.
        Singleton<ShipFightScene_BebuffGrid_Model>.Instance.ClearShipBebuff();

        string prefabPath = FixTool.GetArrStringToString(new string[] { UI.DragItem.prePath, "/", UI.DragItem.ShipEquipDeBuffGrid });
        // Spawning runs as a coroutine on GameMain's instance, not on this component.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(debuffGrid, debuffList, prefabPath, 1f, null, null, true));
    }
}
