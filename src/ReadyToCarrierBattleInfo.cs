/*
 * Shows the selected carrier's stats, skill and equipment slots on the sortie screen, then
 * animates any stat that ECM effects change later. initView writes the name, level, ECM sign and
 * the five stat labels, and caches each stat as an int. ShowChangeLableNumber compares those
 * cached ints with carrierData's current values and tints and animates only the ones that differ.
 * It then updates the cache and adds the ECM debuff icon when the effect succeeded. carrierData
 * must be assigned before Start runs.
 */
using UnityEngine;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using CodeStage.AntiCheat.ObscuredTypes;

/// <summary>
/// 出海界面航母信息处理
/// </summary>
public class ReadyToCarrierBattleInfo : MonoBehaviour
{
    [SerializeField]
    public MotherShipData carrierData;



    /// <summary>
    /// 等待航母数值效果显示
    /// </summary>
    public float waitTime = 0f;

    //航母名称
    public UILabel carrierNameLab;
    //航母等级
    public UILabel carrierLevelLab;
    //火力值
    public UILabel carrierFireLab;
    //陆战火力值
    public UILabel landFireLab;
    //电子战值
    public UILabel electronicLab;
    //反电子值
    public UILabel antiInterferenceLab;
    //航母技能
    public UILabel carrierSkillLab;
    //航母能量回复
    public UILabel energyRecoveryLab;

    //电子战装备符号
    public GameObject electronEquipOn;
    //非电子战符号
    public GameObject electronEquipOff;

    /// <summary>
    /// 航母头像
    /// </summary>
    public UITexture carrierIcon;

    //航母装备
    public CarrierEquipSlot[] carrierEquips;

    public UIGrid debuffGrid;

    //变化前的数值
    private int nCarrierFire;
    private int nLandFire;
    private int nElectronic;
    private int nAntiInterference;
    private int nEnergyRecovery;

    void Awake()
    {
        // Replaces any grid assigned in the inspector with the child named debuffGrid.
        debuffGrid = TransformHelper.FindChild<UIGrid>(transform, "debuffGrid");
    }


    void Start()
    {
        initView();
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    public void initView()
    {
        carrierNameLab.text = carrierData.shipName;
        carrierLevelLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(501), carrierData.shipLevel.ToString());

        //电子战符号
        if (Singleton<ShipFightModel>.Instance.NeedECMJudge() && carrierData.EcmShipEquips != null && carrierData.EcmShipEquips.Count > 0)
        {
            electronEquipOn.SetActive(true);
            electronEquipOff.SetActive(false);
        }
        else
        {
            electronEquipOn.SetActive(false);
            electronEquipOff.SetActive(true);
        }

        carrierFireLab.text = carrierData.GetProp<ObscuredFloat>(ShipProp.backup).Value.ToString("f0");
        landFireLab.text = carrierData.GetProp<ObscuredFloat>(FightProp.landattack).Value.ToString("f0");
        electronicLab.text = carrierData.GetProp<ObscuredFloat>(ShipProp.ecm).Value.ToString("f0");
        antiInterferenceLab.text = carrierData.GetProp<ObscuredFloat>(ShipProp.anti).Value.ToString("f0");
        // Energy recovery is shown without decimals, followed by the localized "second" text.
        energyRecoveryLab.text = carrierData.moralRecover.ToString("f0") + LanguageMgr.Get ("second");

        // These casts truncate, so a value of 123.9 is cached as 123 while its label, formatted
        // with f0, shows 124.
        nCarrierFire = (int)(float)carrierData.GetProp<ObscuredFloat>(ShipProp.backup).Value;
        nLandFire = (int)(float)carrierData.GetProp<ObscuredFloat>(FightProp.landattack).Value;
        nElectronic = (int)(float)carrierData.GetProp<ObscuredFloat>(ShipProp.ecm).Value;
        nAntiInterference = (int)(float)carrierData.GetProp<ObscuredFloat>(ShipProp.anti).Value;
        nEnergyRecovery = (int)carrierData.moralRecover;

        GameTools.ShowMotherShipPicIcon(carrierIcon, carrierData.shipId);

        //航母技能
        CfgShipVo shipVo = StaticDataPool.configShipPool.GetConfigShipVo(carrierData.shipId);

        // A special_skill of 0 means no carrier skill, so the label is hidden.
        if (shipVo.special_skill != 0)
        {
            carrierSkillLab.gameObject.SetActive(true);

            cfg_ship_buff buff = StaticDataPool.configShipBuffPool._datapool[(int)shipVo.special_skill];
            carrierSkillLab.text = buff.des;
        }
        else
        {
            carrierSkillLab.gameObject.SetActive(false);
        }


       

        // Slot i of carrierEquips is matched to the config's slot state i and to
        // carrierData.shipEquipId[i]; a state of 0 hides the slot.
        for (int i = 0; i < carrierEquips.Length; i++)
        {
            CarrierEquipSlot element = carrierEquips[i];
            CfgShipVo vo = StaticDataPool.configShipPool._datapool.Find(x => x.id == carrierData.shipId);
            int equipStatus = vo.GetEquipSlotState(i);

            if (equipStatus == 0)
                element.gameObject.SetActive(false);
            else
                element.InitModel(new object[] { equipStatus, carrierData.shipEquipId[i] });
        }
    }


    //调用此方法时候是魔改后的值
    public void ShowChangeLableNumber(ShipFightCtrl.EcmEffectData data)
    {
        // A change counts only if the truncated int differs, so going from 123.2 to 123.8 plays
        // nothing. After animating, the cache takes the new value, so the next call compares
        // against it.
        if (nCarrierFire != (int)(float)carrierData.GetProp<ObscuredFloat>(ShipProp.backup).Value)
        {
            carrierFireLab.color = new Color(255, 0, 0);
            // The cached old value is passed first and the current value second.
            PlayNumberAnamiaton(nCarrierFire, (int)(float)carrierData.GetProp<ObscuredFloat>(ShipProp.backup).Value,carrierFireLab);
            nCarrierFire = (int)(float)carrierData.GetProp<ObscuredFloat>(ShipProp.backup).Value;
        }
        if (nLandFire != (int)(float)carrierData.GetProp<ObscuredFloat>(FightProp.landattack).Value)
        {
            landFireLab.color = new Color(255, 0, 0);
            PlayNumberAnamiaton(nLandFire, (int)(float)carrierData.GetProp<ObscuredFloat>(FightProp.landattack).Value,landFireLab);
            nLandFire = (int)(float)carrierData.GetProp<ObscuredFloat>(FightProp.landattack).Value;
        }
        if (nElectronic != (int)(float)carrierData.GetProp<ObscuredFloat>(ShipProp.ecm).Value)
        {
            electronicLab.color = new Color(255, 0, 0);
            PlayNumberAnamiaton(nElectronic, (int)(float)carrierData.GetProp<ObscuredFloat>(ShipProp.ecm).Value,electronicLab);
            nElectronic = (int)(float)carrierData.GetProp<ObscuredFloat>(ShipProp.ecm).Value;
        }
        if (nAntiInterference != (int)(float)carrierData.GetProp<ObscuredFloat>(ShipProp.anti).Value)
        {
            antiInterferenceLab.color = new Color(255, 0, 0);
            PlayNumberAnamiaton(nAntiInterference, (int)(float)carrierData.GetProp<ObscuredFloat>(ShipProp.anti).Value,antiInterferenceLab);
            nAntiInterference = (int)(float)carrierData.GetProp<ObscuredFloat>(ShipProp.anti).Value;
        }
        if (nEnergyRecovery != (int)carrierData.moralRecover)
        {
            energyRecoveryLab.color = new Color(255, 0, 0);
            PlayNumberAnamiaton(nEnergyRecovery, (int)carrierData.moralRecover,energyRecoveryLab);
            nEnergyRecovery = (int)carrierData.moralRecover;
        }
        // The debuff icon step runs after the labels, whether or not any label changed.
        ShowDianZiZhanDebuff(data);
    }

    /// <summary>
     /// 播放数值增幅动画
     /// </summary>
    private void PlayNumberAnamiaton(int nowAmount, int oldAmount,UILabel target)
    {
        // Reuses the label's NumberAnimation, or adds one the first time the label changes.
        NumberAnimation animation = target.GetComponent<NumberAnimation>();

        if (animation == null)
            animation = target.gameObject.AddComponent<NumberAnimation>();

        animation.Play(nowAmount, oldAmount, new Color(255,255,255));
    }


    /// <summary>
    /// 创建电子战DEbuff图标
    /// </summary>
    private void ShowDianZiZhanDebuff(ShipFightCtrl.EcmEffectData data)
    {
        //公式成功
        if (data.isWin)
        {
            string prefabPath = FixTool.GetArrStringToString(new string[]{UI.DragItem.prePath ,"/", UI.DragItem.ShipEquipDeBuffGrid});
            
            // Adds a single debuff item per call; the grid is repositioned afterwards so it lines
            // up with earlier items.
            GameObject ecmBuffGridItem = GameTools.AddChildInitialize(debuffGrid.gameObject, prefabPath);

            SideType sideType;

            // A leftOrRight of false maps to the left side and true to the right.
            if (!data.leftOrRight)
                sideType = SideType.left;
            else
                sideType = SideType.right;
            
            ecmBuffGridItem.GetComponent<ShipFigthScene_BebuffGrid>().InitModel(new object[] { sideType, data.ecmInfo.ecmType, data.ecmInfo.ecmid, data.ecmInfo.strength });

            debuffGrid.Reposition();
        }

    }
}
