/*
 * Shows the current and next level of a ship skill with its costs, and sends the level-up request.
 * InitData must run before InitView, because it loads the skill and the two level-up config rows
 * that InitView reads. The confirm button checks max level, player level, gold and shards before
 * sending UpShipSkillPacket. Event 2101 reruns InitData and InitView so the panel shows the new
 * level.
 */
using System.Linq;
using UnityEngine;
using System;
using com.torlebex.xxjn.proto;
using com.torlebex.xxjn.protobuf;
using com.torlebex.xxjn.utils;

/// <summary>
/// 舰载机技能升级面板
/// </summary>
public class ShipSkillLevelUpPanel : MonoBehaviour
{
    public UI2DSprite spr2DIcon;
    public UI2DSprite spr2DGoidIcon;
    public UI2DSprite spr2DSuiPianIcon;

    public UILabel labDesc;
    public UILabel labName;

    public UILabel labLevelOld;
    public UILabel labLevelNew;

    public UILabel labBaseDamageDesc;
    public UILabel labBaseDamageOld;
    public UILabel labBaseDamageNew;

    public UILabel labDamageMultiplierDesc;
    public UILabel labDamageMultiplierOld;
    public UILabel labDamageMultiplierNew;

    public UILabel labStunDurationDesc;
    public UILabel labStunDurationOld;
    public UILabel labStunDurationNew;

    public UILabel labNeedGold;
    public UILabel labNeedSuiPian;

    public GameObject btnSure;
    public GameObject btnCanel;

    /// <summary>
    /// Rows for the current level and the level after it; at max level both are the same row.
    /// </summary>
    CfgShipSkillLevelUpVo cfgShipSkillLevelUpVoOld;
    CfgShipSkillLevelUpVo cfgShipSkillLevelUpVoNew;

    int shipSkillId;
    ShipSkill shipSkill;

    void OnEnable()
    {
        GameMain.Instance.evt.AddListener(2101, ResponseShipSkillUpFinish);

        // Click handlers are added on enable and removed on disable, like the 2101 listener, so
        // repeated enables do not stack them.
        UIEventListener.Get(btnSure).onClick += BtnOnClick;
        UIEventListener.Get(btnCanel).onClick += BtnOnClick;
    }

    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener(2101, ResponseShipSkillUpFinish);

        UIEventListener.Get(btnSure).onClick -= BtnOnClick;
        UIEventListener.Get(btnCanel).onClick -= BtnOnClick;
    }

    /// <summary>
    /// 数据初始化
    /// </summary>
    /// <param name="shipSkillId">Ship skill id.</param>
    public void InitData(int shipSkillId)
    {
        this.shipSkillId = shipSkillId;
        shipSkill = Singleton<ShipSkillMgr>.Instance.GetBySkillID(this.shipSkillId);
        // Level-up rows are addressed as skill id plus a level offset. With shipSkillId 100 and
        // skillLv 3, the old row is 102 and the new row 103; at max level the new id falls back to
        // the old one.
        cfgShipSkillLevelUpVoOld = StaticDataPool.cfgShipSkillLevelUpPool.GetShipSkillLevelUpVoById(this.shipSkillId + (shipSkill.skillLv - 1));
        cfgShipSkillLevelUpVoNew = StaticDataPool.cfgShipSkillLevelUpPool.GetShipSkillLevelUpVoById(shipSkill.skillLv >= SystemDataContant.maxShipSkillLevel ? this.shipSkillId + shipSkill.skillLv - 1 : this.shipSkillId + shipSkill.skillLv);
    }

    /// <summary>
    /// 界面初始化
    /// </summary>
    public void InitView()
    {
        // First throws if no level-1 row exists for this skill id.
        var shipSkillVo = StaticDataPool.configShipSkillPool._datapool.Where(pa => pa.skillId == shipSkillId && pa.skill_level == 1).First();
        labName.text = shipSkillVo.skillName;
        GameTools.ShowMotherSkillPicIcon(spr2DIcon, shipSkillVo.skillId);

        labDesc.text = cfgShipSkillLevelUpVoOld.desc;

        // At max level the old level reads Max and the new level label is hidden below, since both
        // rows are the same.
        labLevelOld.text = shipSkill.skillLv >= SystemDataContant.maxShipSkillLevel ? "Max" : cfgShipSkillLevelUpVoOld.level.ToString();
        labLevelNew.text = cfgShipSkillLevelUpVoNew.level.ToString();

        labBaseDamageDesc.text = cfgShipSkillLevelUpVoOld.desc1;
        labBaseDamageOld.text = cfgShipSkillLevelUpVoOld.level_num1.ToString();
        labBaseDamageNew.text = cfgShipSkillLevelUpVoNew.level_num1.ToString();


        labDamageMultiplierDesc.text = cfgShipSkillLevelUpVoOld.desc2;
        labDamageMultiplierOld.text = cfgShipSkillLevelUpVoOld.level_num2.ToString();
        labDamageMultiplierNew.text = cfgShipSkillLevelUpVoNew.level_num2.ToString();

        labStunDurationDesc.text = cfgShipSkillLevelUpVoOld.desc3;
        labStunDurationOld.text = cfgShipSkillLevelUpVoOld.level_num3.ToString();
        labStunDurationNew.text = cfgShipSkillLevelUpVoNew.level_num3.ToString();

        labLevelNew.gameObject.SetActive(shipSkill.skillLv<SystemDataContant.maxShipSkillLevel);
        // A desc3 equal to the string 0 marks a skill with no third stat, so its three labels are
        // hidden.
        labStunDurationDesc.gameObject.SetActive(!cfgShipSkillLevelUpVoOld.desc3.Equals("0"));
        labStunDurationOld.gameObject.SetActive(!cfgShipSkillLevelUpVoOld.desc3.Equals("0"));
        labStunDurationNew.gameObject.SetActive(!cfgShipSkillLevelUpVoOld.desc3.Equals("0"));

        //需要消耗的碎片
        int nextSKillLevel = shipSkill.skillLv >= 20 ? 19 : shipSkill.skillLv - 1;
        // The offset comes from the line above: skillLv 3 reads row skillId + 2, and any level of
        // 20 or more reads skillId + 19.
        var configShipSkillVo = StaticDataPool.configShipSkillPool.GetDataByID(shipSkillVo.skillId + nextSKillLevel);

        CacheItem item = null;
        // If several held items are of the shard type, the last one met in the dictionary's
        // enumeration is used.
        foreach (CacheItem cacheItem in Singleton<DataPool>.Instance.itemsDic.Values)
        {
            ConfigItemVo cfgItemVo = Singleton<DataPool>.Instance.getItemVo(cacheItem);
            if (cfgItemVo.type == (int)ItemType.ShipPapaer)
            {
                item = cacheItem;
            }
        }

        // With no shard item held, the text comes from a localized string showing 0 owned.
        // Otherwise the owned count is green when it covers the cost and red when not, using NGUI
        // colour tags.
        int needNum = configShipSkillVo.lvup_item_num;
        if (item == null)
            labNeedSuiPian.text = GameTools.GetErrCodeText(LanguageType.LANGUAGE_8129_NOT_ENOUGH_SHIPSUIPIAN, new string[] { "0", needNum.ToString() });
        else
            labNeedSuiPian.text = (item.num >= needNum ? "[00ff00]" : "[ff0000]") + item.num + "[-]" + " /" + needNum;

        ConfigItemVo itemvo = StaticDataPool.configItemPool.GetConfigItemVoByType(ItemType.ShipPapaer);
        string iconName = FixTool.GetArrStringToString(new string[] { ResourcePath.Icon.itemPicPrePath, itemvo.icon.ToString() });
        spr2DSuiPianIcon.sprite2D = FixTool.LoadSprite(iconName);

        /***金币**/
        GameTools.ShowMoneyIcon(spr2DGoidIcon, MoneyType.gold);
        // The gold shown here is the config row's lvup_gold, while the click check below computes
        // its cost through Formula.
        int ownGold = Singleton<DataPool>.Instance.roleInfo.gold, needGold = configShipSkillVo.lvup_gold;
        labNeedGold.text = (ownGold < needGold ? "[ff0000]" : "[00ff00]") + ownGold + "[-]" + "/" + needGold;
    }




    /// <summary>
    /// 按钮响应
    /// </summary>
    /// <param name="go"></param>
    void BtnOnClick(GameObject go)
    {
        switch (go.name) {
            case "sureBtn":
                // Checks run in the order max level, player level, gold, shards; the first one
                // that fails shows a tip and nothing is sent.
                if (shipSkill.skillLv >= SystemDataContant.maxShipSkillLevel)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(LanguageType.LANGUAGE_3207_SHIPSKILL_LEVELUP_FULL), 0, false);
                    return;
                }
                //等级不够
                if (Singleton<DataPool>.Instance.roleInfo.level < (shipSkill.skillLv + 1) * 5)
                {
                    // Player level must reach five times the next skill level: skill level 3 needs
                    // player level 20.
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(LanguageType.LANGUAGE_8128_PLAYER_SHIPSKILL_LEVEL_NOT_ENOUGH, new string[] { String.Format("{0}", (shipSkill.skillLv + 1) * 5) }), 0, false);
                    return;
                }

                //金币不够
                int gold = Singleton<DataPool>.Instance.roleInfo.gold;
                // Both the gold and shard costs come from Formula, given the current skill level.
                int needGold = Formula.GetShipSkilUpdateGold(shipSkill.skillLv);
                if (gold < needGold)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(LanguageType.LANGUAGE_15_ERROR), 0, false);
                    return;
                }

                //碎片不够
                CacheItem cacheItem = null;
                foreach (CacheItem tempItem in Singleton<DataPool>.Instance.itemsDic.Values)
                {
                    ConfigItemVo cfgItemVo = Singleton<DataPool>.Instance.getItemVo(tempItem);
                    if (cfgItemVo.type == (int)ItemType.ShipPapaer)
                    {
                        cacheItem = tempItem;
                    }
                }

                // Holding no shard item counts as 0 owned, so any positive cost fails.
                int num = cacheItem == null ? 0 : cacheItem.num;
                int needCount = Formula.GetShipSkilUpdateMaterialNum(shipSkill.skillLv);

                if (num < needCount)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(LanguageType.LANGUAGE_94_ERROR), 0, false);
                    return;
                }

                UpShipSkillPacket packet = new UpShipSkillPacket();
                // The request carries the skill's database id and a single level step; the panel
                // redraws only when event 2101 answers.
                packet.data.skillId = shipSkill.shipSkillDbId;
                packet.data.num = 1;
                GameMain.Instance.Send(packet);
                
                break;
            // btnCanel must be named quitBtn and btnSure sureBtn; any other name does nothing.
            case "quitBtn":
                GameTools.ClosePanelID(PANEL_ID.ShipSkillLevelUpPanel);
                break;
        }
    }

    /// <summary>
    /// 升级请求协议返回
    /// </summary>
    /// <param name="obj"></param>
    private void ResponseShipSkillUpFinish(object obj)
    {
        InitData(shipSkillId);
        InitView();
    }
}
