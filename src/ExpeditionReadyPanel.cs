/*
 * Runs the preparation screen for the selected expedition. It restores any earlier saved start
 * request into the shared expedition model, then fills labels, reward icons, hero slots and ship
 * stats from the expedition's config and that model. Model change events drive updataHeroData and
 * updataShipData, which refresh the slots, the total power and the ship block. The attack button
 * checks hero slots, power and ship choice, then builds a StartExpeditionRequest, caches it by
 * expedition id and sends it. OnEnable must clear the hero list before the restore refills it, and
 * initView reads the list after that.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Core;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class ExpeditionReadyPanel : PanelUnit
{

    /// <summary>
    /// Reassigned from curSelectExpedition on every OnEnable; its vo supplies the id, name, level,
    /// time, power, required hero count and reward ids that the rest of the class reads.
    /// </summary>
    public ExpeditionInfo expeditionInfo;

    #region Ngui对象
    /// <summary>
    /// Each widget is a fixed index into the panel's arrays; label indices are not in display order
    /// (energy recovery is 13, after the expedition labels 9–12), so reordering the panel's label
    /// array breaks these.
    /// </summary>
    public UILabel shipNameLab { get { return basePanel.label[0]; } }
    public UILabel shipFireLab { get { return basePanel.label[1]; } }
    public UILabel landFireLab { get { return basePanel.label[2]; } }
    public UILabel electronicLab { get { return basePanel.label[3]; } }
    public UILabel antiInterferenceLab { get { return basePanel.label[4]; } }
    public UILabel shipSkillLab { get { return basePanel.label[5]; } }
    public UILabel energyRecoveryLab { get { return basePanel.label[13]; } }

    public UILabel currentPowerLab { get { return basePanel.label[6]; } }
    public UILabel chooseShitLab { get { return basePanel.label[7]; } }
    public UILabel costNumLab { get { return basePanel.label[8]; } }

    public UILabel expeditionNameLab { get { return basePanel.label[9]; } }
    public UILabel timeLab { get { return basePanel.label[10]; } }
    public UILabel needLevelLab { get { return basePanel.label[11]; } }
    public UILabel needPowerLab { get { return basePanel.label[12]; } }

    /// <summary>
    /// Looked up by child path on every access rather than cached, so each use walks the hierarchy
    /// again.
    /// </summary>
    public UITexture shipImg { get { return TransformHelper.FindChild<UITexture>(basePanel.transform, "Scroll View/2D Sprite"); } }
    public UI2DSprite mustGetReward { get { return basePanel.sprite[1]; } }
    public UI2DSprite randomReward1 { get { return basePanel.sprite[2]; } }
    public UI2DSprite randomReward2 { get { return basePanel.sprite[3]; } }

    public GameObject shipView { get { return basePanel.view[0]; } }
    public GameObject rentShitAbout { get { return basePanel.view[1]; } }
    public GameObject shipMask { get { return basePanel.view[2]; } }
    public UIGrid shipEquipBuffGrid { get { return basePanel.grid[1]; } }

    #endregion

    #region 界面事件监听
    /// <summary>
    /// 界面事件监听
    /// </summary>
    public override void InitWidget()
    {
        // Every button routes to OnBtnClick, which dispatches on GameObject name; the three reward
        // sprites share the handler and need the names "mustReward", "randomReward1" and
        // "randomReward2" to match its cases.
        foreach (GameObject itemBtn in basePanel.btns)
        {
            UIEventListener.Get(itemBtn).onClick += OnBtnClick;
        }
        UIEventListener.Get(mustGetReward.gameObject).onClick += OnBtnClick;
        UIEventListener.Get(randomReward1.gameObject).onClick += OnBtnClick;
        UIEventListener.Get(randomReward2.gameObject).onClick += OnBtnClick;
    }
    public override void OnEnable()
    {
        // Ship widgets start hidden; only updataShipData shows them again, once a rented or owned
        // ship is known.
        shipMask.SetActive(false);
        shipView.SetActive(false);

        shipImg.gameObject.SetActive(false);

        // Clearing first matters because InitSoulExpedition picks each slot as the current entry
        // count plus one, so leftover entries would shift restored heroes.
        DataPool.Instance.expeditionModel.clearExpeditionHeroList();

        expeditionInfo = DataPool.Instance.expeditionModel.curSelectExpedition;

        // Must run before initView, which reads the restored hero list for total power and for how
        // many slots to show.
        InitLastLeaveData();

        initView();

    }

    public override void OnDisable()
    {
        // Resetting the rent flag and selected ship means the next opening starts with no ship
        // unless a saved request restores one; the texture and sprite references are also dropped.
        DataPool.Instance.expeditionModel.isRentShip = false;
        DataPool.Instance.expeditionModel.curSelectShip = null;

        shipImg.mainTexture = null;
        mustGetReward.sprite2D = null;
    }

    /// <summary>
    /// 上一次离开的时候的数据
    /// </summary>
    public void InitLastLeaveData()
    {
        //是否存在选择的武将和船，存在界面初始化
        StartExpeditionRequest request = UnitySingleton<ExpeditionReadyModel>.Instance.GetDicStartExpedition(this.expeditionInfo.vo.id);
        // A null request means nothing was saved for this expedition, and shipDbId -1 is also
        // treated as nothing to restore; shipDbId 0 is the rented-ship marker written by
        // GetStartExpeditionRequest.
        if (request == null || request.shipDbId == -1)
            return;
        // Handlers are attached only while the restore runs and detached at its end, so change
        // events the model raises during these assignments refresh the panel.
        OnAddListener();

        if (request.shipDbId != 0)
        {
            DataPool.Instance.expeditionModel.curSelectShip = ShipMgr.Instance.GetByDBID(request.shipDbId);
        }
        else
        {
            // The rent branch assigns no ship, so the ship block is refreshed by calling
            // updataShipData directly.
            DataPool.Instance.expeditionModel.isRentShip = true;
            updataShipData();
        }

        // Saved slots are replayed in order and each valid hero goes to the next free index, so
        // gaps collapse: soul ids A, 0, B restore into slots 1 and 2.
        InitSoulExpedition(request.soulDbId1);
        InitSoulExpedition(request.soulDbId2);
        InitSoulExpedition(request.soulDbId3);
        InitSoulExpedition(request.soulDbId4);
        InitSoulExpedition(request.soulDbId5);
        InitSoulExpedition(request.soulDbId6);

        OnRemoveListener();
       
    }
    /// <summary>
    /// 初始化武将远征信息
    /// </summary>
    /// <param name="soulDbId"></param>
    private void InitSoulExpedition(long soulDbId)
    {
        // Zero marks an empty saved slot, and heroes no longer present in herosDic are skipped
        // rather than restored.
        if (soulDbId == 0 || !DataPool.Instance.herosDic.ContainsKey(soulDbId))
            return;

        int index = DataPool.Instance.expeditionModel.expeditionHeroList.Count;
        index += 1;
        // heroBoxIndex is kept in step with the slot being filled, the same field SoulTipsPanel
        // reads when it places a chosen hero.
        DataPool.Instance.expeditionModel.heroBoxIndex = index;
        CacheSoul curHero = DataPool.Instance.herosDic[soulDbId];
        DataPool.Instance.expeditionModel.setExpeditionHeroList(index, curHero);
    }

    public void initView()
    {
        // With no free ship, the rent info is shown, with its cost taken from constant config
        // entry 34.
        if (Singleton<ShipMgr>.Instance.isHasFreeShip())
        {
            rentShitAbout.SetActive(false);
            chooseShitLab.text = GameTools.GetErrCodeText(8097);
        }
        else
        {
            rentShitAbout.SetActive(true);
            chooseShitLab.text = GameTools.GetErrCodeText(8098);
            CfgConstVo consCfg = StaticDataPool.configConstPool.GetCfgConstVo(34);
            costNumLab.text = consCfg.value.ToString();
        }

        currentPowerLab.text = DataPool.Instance.expeditionModel.getExpeditionHeroPower().ToString();
        expeditionNameLab.text = expeditionInfo.vo.name;

        // Required level and power are shown with a "+" joined after the number.
        needLevelLab.text = FixTool.GetArrStringToString(expeditionInfo.vo.level.ToString(),"+");

        // The time in seconds is split into hours, minutes and seconds; for example 3725 gives
        // 3725 % 3600 = 125, so 5 seconds and 2 minutes, and 1 hour, shown as "01:02:05". Hours
        // above 99 print more than two digits.
        int sec = expeditionInfo.vo.time % 3600 % 60;
        int min = expeditionInfo.vo.time % 3600 / 60;
        int hour = expeditionInfo.vo.time / 3600;
        timeLab.text = FixTool.GetArrStringToString(hour.ToString("D2"), ":", min.ToString("D2"), ":", sec.ToString("D2"));

        needPowerLab.text = FixTool.GetArrStringToString(expeditionInfo.vo.power.ToString(),"+");

        string iconNameStr = "";

        // The guaranteed reward icon depends on must_type; any other value loads nothing and
        // leaves the sprite as OnDisable cleared it (null).
        switch (expeditionInfo.vo.must_type)
        {
            case (int)IconType.Gold:
                GameTools.ShowMoneyIcon(mustGetReward, MoneyType.gold);
                break;
            case (int)IconType.Diamond:
                GameTools.ShowMoneyIcon(mustGetReward, MoneyType.diamond);
                break;
            case (int)IconType.Item:
                string resPath = FixTool.GetArrStringToString(ResourcePath.Icon.itemPicPrePath, expeditionInfo.vo.must_id.ToString());
                mustGetReward.sprite2D = FixTool.LoadSprite(resPath);
                break;

        }

        // Both random rewards are always loaded as item icons, whatever kind they are.
        iconNameStr = FixTool.GetArrStringToString(ResourcePath.Icon.itemPicPrePath, expeditionInfo.vo.random_id_1.ToString());

        randomReward1.sprite2D = FixTool.LoadSprite(iconNameStr);

        iconNameStr = FixTool.GetArrStringToString(ResourcePath.Icon.itemPicPrePath, expeditionInfo.vo.random_id_2.ToString());

        randomReward2.sprite2D = FixTool.LoadSprite(iconNameStr);

        initHeroBox();
    }

    /// <summary>
    /// 初始化武将
    /// </summary>
    public void initHeroBox()
    {
        // Once at least vo.number heroes are set, all cells are shown so extra slots can be
        // filled. Before that, only the first vo.number show: with number 3, six cells and one
        // hero, cells 1–3 show and 4–6 are hidden.
        if (DataPool.Instance.expeditionModel.expeditionHeroList.Count >= expeditionInfo.vo.number)
        {
            for (int i = 0; i < basePanel.cell.Length; i++)
            {
                basePanel.cell[i].SetActive(true);
                basePanel.cell[i].GetComponent<ExpeditionHeroBoxItem>().InitModel(i + 1);
            }
        }
        else
        {
            for (int i = 0; i < basePanel.cell.Length; i++)
            {
                if (i + 1 <= expeditionInfo.vo.number)
                {
                    basePanel.cell[i].SetActive(true);
                    basePanel.cell[i].GetComponent<ExpeditionHeroBoxItem>().InitModel(i + 1);
                }
                else
                {
                    basePanel.cell[i].SetActive(false);
                }
            }
        }
    }

    #endregion

    #region 数据监听

    /// <summary>
    /// 添加监听
    /// </summary>
    protected override void OnAddListener()
    {
        DataPool.Instance.expeditionModel.onExpeditionHeroListChange += updataHeroData;
        DataPool.Instance.expeditionModel.onCurSelectShipChange += updataShipData;
    }

    /// <summary>
    /// 移除监听
    /// </summary>
    protected override void OnRemoveListener()
    {
        DataPool.Instance.expeditionModel.onExpeditionHeroListChange -= updataHeroData;
        DataPool.Instance.expeditionModel.onCurSelectShipChange -= updataShipData;
    }

    public void updataHeroData(int index)
    {
        // index is the 1-based slot that changed, so the cell array is addressed at index - 1.
        basePanel.cell[index - 1].GetComponent<ExpeditionHeroBoxItem>().InitModel(index);
        if (DataPool.Instance.expeditionModel.expeditionHeroList.Count >= expeditionInfo.vo.number)
        {
            // Reaching the required count reveals the cells past vo.number that initHeroBox hid,
            // matching initHeroBox's full-list case.
            for (int i = expeditionInfo.vo.number + 1; i <= basePanel.cell.Length; i++)
            {
                if (!basePanel.cell[i - 1].activeSelf)
                {
                    basePanel.cell[i - 1].SetActive(true);
                    basePanel.cell[i - 1].GetComponent<ExpeditionHeroBoxItem>().InitModel(i);
                }
            }
        }
        // Total power is recomputed from the model after every slot change.
        currentPowerLab.text = DataPool.Instance.expeditionModel.getExpeditionHeroPower().ToString();
    }

    public void updataShipData()
    {
        // Rented ship stats come from the ship config whose id is the value of constant entry 35,
        // and the name is text 2120, not a real ship's name.
        if (DataPool.Instance.expeditionModel.isRentShip)
        {
            shipView.SetActive(true);
            CfgConstVo cfg = StaticDataPool.configConstPool.GetCfgConstVo(35);
            CfgShipVo cfgPro = StaticDataPool.configShipPool.GetConfigShipVo(cfg.value);

            shipImg.gameObject.SetActive(true);
            GameTools.ShowMotherShipPicIcon(shipImg, cfg.value);
            shipNameLab.text = GameTools.GetErrCodeText(2120);

            shipFireLab.text = cfgPro.ship_skill.ToString();
            landFireLab.text = cfgPro.lan_skill.ToString();
            electronicLab.text = cfgPro.ecm_skill.ToString();
            antiInterferenceLab.text = cfgPro.combat_ecm_skill.ToString();
            energyRecoveryLab.text = cfgPro.charge_skill.ToString();

            if (cfgPro.special_skill != 0)
            {
                shipSkillLab.gameObject.SetActive(true);
                // special_skill is used directly as the key into the ship buff pool; zero means no
                // special skill, so the label is hidden.
                cfg_ship_buff cfgBuff = StaticDataPool.configShipBuffPool._datapool[(int)cfgPro.special_skill];
                shipSkillLab.text = cfgBuff.des;
            }
            else
            {
                shipSkillLab.gameObject.SetActive(false);
            }

            // A rented ship has no equipment, so every shown buff slot is drawn empty.
            ShowShipEquipBuff(true);
        }
        else
        {
            // The mask shown when the ship picker opened is removed. If no ship with a positive
            // dbId is selected, the rest of the ship block is left unchanged.
            shipMask.SetActive(false);
            if (DataPool.Instance.expeditionModel.curSelectShip != null && DataPool.Instance.expeditionModel.curSelectShip.dbId > 0)
            {
                shipView.SetActive(true);
                Ship curShip = ShipMgr.Instance.GetByDBID(DataPool.Instance.expeditionModel.curSelectShip.dbId);

                shipImg.gameObject.SetActive(true);
                GameTools.ShowMotherShipPicIcon(shipImg, curShip.shipId);
                shipNameLab.text = curShip.vo.name;

                shipFireLab.text = curShip.AtkShipPower.ToString();
                landFireLab.text = curShip.AtkPower.ToString();
                electronicLab.text = curShip.ECM.ToString();
                antiInterferenceLab.text = curShip.ResistECM.ToString();
                energyRecoveryLab.text = curShip.Recover.ToString();

                if (curShip.vo.special_skill != 0)
                {
                    shipSkillLab.gameObject.SetActive(true);
                    cfg_ship_buff cfgBuff = StaticDataPool.configShipBuffPool._datapool[(int)curShip.vo.special_skill];
                    shipSkillLab.text = cfgBuff.des;
                }
                else
                {
                    shipSkillLab.gameObject.SetActive(false);
                }

                ShowShipEquipBuff(false);
            }
        }
    }

    public void ShowShipEquipBuff(bool isRent)
    {
        // Only equipped slots whose equipment has effect1_type 40 are collected; for a rented ship
        // the list stays empty and curShipId stays 0.
        List<ShipEquipSlot> shipList = new List<ShipEquipSlot>();

        long curShipId = 0;
        if (!isRent)
        {
            curShipId = DataPool.Instance.expeditionModel.curSelectShip.dbId;
            Ship curShip = Singleton<ShipMgr>.Instance.GetByDBID(curShipId);
            for (int i = 0; i < curShip.equip_slots.Length; i++)
            {
                if (curShip.equip_slots[i].shipEquip != null && curShip.equip_slots[i].shipEquip.vo.effect1_type == 40)
                    shipList.Add(curShip.equip_slots[i]);
            }
        }

        // Grid children are found by name "1", "2" and so on, and the matching slots fill them
        // from the first child.
        for (int i = 0; i < shipList.Count; i++)
        {
            Transform trans = shipEquipBuffGrid.transform.Find((i + 1).ToString());
            trans.gameObject.SetActive(true);

            ShipEquipBuffGrid item = trans.GetComponent<ShipEquipBuffGrid>();
            item.InitModel(curShipId, shipList[i]);
        }

        // The remaining children up to curMotherShipEquipSlotNum are shown empty below minShipBuff
        // and hidden above it. For example, with 1 match, 4 slots and a minimum of 3, child 1 is
        // filled, 2–3 are empty and 4 is hidden.
        for (int i = shipList.Count; i < SystemDataContant.curMotherShipEquipSlotNum; i++)
        {
            if (i < SystemDataContant.minShipBuff)
            {
                Transform trans = shipEquipBuffGrid.transform.Find((i + 1).ToString());
                trans.gameObject.SetActive(true);

                ShipEquipBuffGrid item = trans.GetComponent<ShipEquipBuffGrid>();
                item.InitModel(curShipId, null);
            }
            else
            {
                shipEquipBuffGrid.transform.Find((i + 1).ToString()).gameObject.SetActive(false);
            }
        }
    }
    #endregion

    #region 逻辑
    /// <summary>
    /// Only keys 1 to vo.number must be present; slots beyond that are optional and not checked.
    /// </summary>
    public bool isAllMustChoose()
    {
        for (int i = 1; i <= expeditionInfo.vo.number; i++)
        {
            if (!DataPool.Instance.expeditionModel.expeditionHeroList.ContainsKey(i))
                return false;
        }
        return true;
    }

    #endregion


    #region 事件

    public void OnBtnClick(GameObject btn)
    {
        switch (btn.name)
        {
            case "cancleBtn":
                // Cancel drops both the live selection and the cached request, so reopening starts
                // empty, and it re-shows the money panel root before closing.
                DataPool.Instance.expeditionModel.clearExpeditionHeroList();
                UnitySingleton<ExpeditionReadyModel>.Instance.RemoveDicStartExpedition(expeditionInfo.vo.id);
                Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MoneyPanel].mRoot.SetActive(true);
                GameTools.ClosePanelID(PANEL_ID.ExpeditionReadyPanel);
                break;
            case "attackBtn":
                // The checks run in this order (required slots, power, ship) and stop at the first
                // failure with its tip.
                if (!isAllMustChoose())
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8099));
                    return;
                }
                if (DataPool.Instance.expeditionModel.getExpeditionHeroPower() < expeditionInfo.vo.power)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8100));
                    return;
                }
                if (!DataPool.Instance.expeditionModel.isRentShip && DataPool.Instance.expeditionModel.curSelectShip == null)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8101));
                    return;
                }

                sendAttackMessage();
                break;
            case "chooseShip":
                // With no free ship, choosing a ship switches straight to the rented ship instead
                // of opening the picker.
                if (!Singleton<ShipMgr>.Instance.isHasFreeShip())
                {
                    DataPool.Instance.expeditionModel.isRentShip = true;
                    updataShipData();
                    return;
                }

                // The mask and the isExpedition flag are set before the picker opens;
                // updataShipData hides the mask again once a ship is chosen.
                shipMask.SetActive(true);
                Singleton<ShipModel>.Instance.isExpedition = true;

                GameTools.OpenPanelID(PANEL_ID.MainScene_mCurMotherShipPanel);
                break;
            case "mustReward":
                // Only an item-type guaranteed reward has a tip; gold and diamond clicks do
                // nothing.
                if (expeditionInfo.vo.must_type == (int)IconType.Item)
                    showItemTip(expeditionInfo.vo.must_id);
                break;
            case "randomReward1":
                showItemTip(expeditionInfo.vo.random_id_1);
                break;
            case "randomReward2":
                showItemTip(expeditionInfo.vo.random_id_2);
                break;
            default:
                break;
        }

    }


    /// <summary>
    /// 发送攻击消息
    /// </summary>
    public void sendAttackMessage()
    {
        int expeditionId = expeditionInfo.vo.id;

        StartExpeditionRequest request = GetStartExpeditionRequest();
        // Caching the request before sending is what lets InitLastLeaveData restore this selection
        // when the panel is opened again for the same expedition.
        UnitySingleton<ExpeditionReadyModel>.Instance.SetDicStartExpedition(expeditionId, request);

        GGameMsgProcess.GetInstance().SendMessageStartExpedition(expeditionId,
        request.shipDbId,
        request.soulDbId1,
        request.soulDbId2,
        request.soulDbId3,
        request.soulDbId4,
        request.soulDbId5,
        request.soulDbId6);
    }

    private StartExpeditionRequest GetStartExpeditionRequest()
    {
        Dictionary<int, CacheSoul> heroList = DataPool.Instance.expeditionModel.expeditionHeroList;

        StartExpeditionRequest request = new StartExpeditionRequest();
        request.expeditionId = expeditionInfo.vo.id;
        // A rented ship is encoded as dbId 0. Otherwise curSelectShip is dereferenced, which the
        // attack button's ship check guards against null.
        request.shipDbId = DataPool.Instance.expeditionModel.isRentShip ? 0 : DataPool.Instance.expeditionModel.curSelectShip.dbId;
        // Slots 1–6 are read by key, and unfilled slots are sent as 0, the same value
        // InitSoulExpedition skips on restore.
        request.soulDbId1 = heroList.ContainsKey(1) ? heroList[1].id : 0;
        request.soulDbId2 = heroList.ContainsKey(2) ? heroList[2].id : 0;
        request.soulDbId3 = heroList.ContainsKey(3) ? heroList[3].id : 0;
        request.soulDbId4 = heroList.ContainsKey(4) ? heroList[4].id : 0;
        request.soulDbId5 = heroList.ContainsKey(5) ? heroList[5].id : 0;
        request.soulDbId6 = heroList.ContainsKey(6) ? heroList[6].id : 0;
        return request;
    }


    public void showItemTip(int itemId)
    {
        string _name = null;
        string _num = null;
        string _src = null;
        string _skillDes = null;
        string _desc = null;
        string _property = null;
        int _quality = -1;

        // For equipment, each positive stat appends a line built from text 8043. _desc starts
        // null, and C# string += treats null as empty, so the first append works.
        if (DataPool.Instance.isEquipType(itemId)) //装备类
        {
            ConfigItemVo itemVo =Singleton<DataPool>.Instance.getItemVo(itemId);
            _src = DataPool.Instance.getTypeName((ItemType)itemVo.type);
            _name = itemVo.name;

            if (itemVo.hp > 0)
            {
                _desc += GameTools.GetErrCodeText((int)ErrorIndex.TEXT_8043, itemVo.hp.ToString());
            }
            if (itemVo.atk > 0)
            {
                _desc += GameTools.GetErrCodeText((int)ErrorIndex.TEXT_8043, itemVo.atk.ToString());
            }
            if (itemVo.def > 0)
            {
                _desc += GameTools.GetErrCodeText((int)ErrorIndex.TEXT_8043, itemVo.def.ToString());
            }
            if (itemVo.light_resist > 0)
            {
                _desc += GameTools.GetErrCodeText((int)ErrorIndex.TEXT_8043, itemVo.light_resist.ToString());
            }
            
            if (itemVo.skill_id!=0)
            {
                // A non-zero skill_id is used directly as the key into the skill pool, and its
                // description becomes the property text.
                cfg_skill_value skillValue = StaticDataPool.configSkillPoolV2._datapoolv2[itemVo.skill_id];
                _property += skillValue.skillDescription;
            }

            _quality = itemVo.quality;
            _num = itemVo.value1.ToString();
            string _typeStr = "";
            // value2 holds comma-separated troop type ids. Each is mapped to a name with a
            // trailing comma, and the last comma is trimmed: "1,,3" skips the empty entry and
            // gives "name1,name3". A non-numeric entry makes int.Parse throw.
            string[] bingzhong = itemVo.value2.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);

            foreach (string str in bingzhong)
            {
                _typeStr = FixTool.GetArrStringToString(_typeStr, DataPool.Instance.getBingZhongName(int.Parse(str)), ",");
            }
            _skillDes = _typeStr.TrimEnd(',');
        }
        else //道具类
        {
            // Non-equipment items show only name, description and quality; source, count and type
            // text are empty strings.
            ConfigItemVo itemVo =Singleton<DataPool>.Instance.getItemVo(itemId);
            _name = itemVo.name;
            _num = "";
            _src = "";
            _skillDes = "";
            _desc = itemVo.desc;
            _quality = itemVo.quality;
        }

        // _property is still null here for non-equipment items and for equipment without a skill.
        Singleton<SceneMgr>.Instance.CreateItemTipPanel(_name, _src, _desc, _property,itemId, _quality, TipsType.item, _num, _skillDes, "");
    }

    #endregion
}
