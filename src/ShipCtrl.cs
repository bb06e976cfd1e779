/*
 * Drives the mother-ship screens. The Ask methods read the selection kept in ShipModel, check what
 * can be checked locally and send a request packet. Three handlers registered in Init react to the
 * server's answers by closing panels, showing tips and refreshing visible views. Show and Change
 * methods write the player's choice into ShipModel before a panel opens, so panels and later
 * requests read the same shared state. Init must run before responses arrive, and Release removes
 * the same three handlers.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.lorlatra.battlemodule;

/// <summary>
/// 母舰控制器
/// </summary>
public class ShipCtrl : Singleton<ShipCtrl>
{
    public void Init()
    {
        // Event ids 2108, 2107 and 2106 are routed to the make, dress and repair handlers; Release
        // must remove the same pairs.
        GameMain.Instance.evt.AddListener(2108, Response_MakeShipEquip);
        GameMain.Instance.evt.AddListener(2107, Response_DressShipEquip);
        GameMain.Instance.evt.AddListener(2106, response_RepairShipDurable);
    }

    public void Release()
    {
        GameMain.Instance.evt.RemoveListener(2108, Response_MakeShipEquip);
        GameMain.Instance.evt.RemoveListener(2107, Response_DressShipEquip);
        GameMain.Instance.evt.RemoveListener(2106, response_RepairShipDurable);
    }

    // 技能槽解锁请求
    public void AskShipSkillSlotUnLock()
    {
        UnLockShipSkillSlot pack = new UnLockShipSkillSlot();
        pack.data.shipDbId = Singleton<ShipModel>.Instance.defaultShipDBid;
        // ShipModel.pos is set by ShowSkillUnLockCondtionPanel from a zero-based slot, and the
        // packet takes a one-based index, so slot 0 is sent as 1.
        pack.data.skillFieldIndex = Singleton<ShipModel>.Instance.pos + 1;
        UnityEngine.Debug.Log(" Pk.data.skillFieldIndex  " + pack.data.skillFieldIndex);
        GameMain.Instance.Send(pack);
    }

    // 修理耐久请求
    public void AskPairShip()
    {
        Ship curShip = Singleton<ShipModel>.Instance.curSelectShip;
        // Repair is refused with tip 2117 when the ship is already at its configured maximum
        // durability.
        if (!(curShip.durable < (int)curShip.vo.durable))
        {
            SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2117));
            return;
        }

        // Cost is lost durability times the config money per point: maximum 100, current 70 and
        // money 5 cost 150 gold, which is checked against the role's gold before sending.
        int lostDurable = (int)curShip.vo.durable - curShip.durable;
        int cost = lostDurable * (int)curShip.vo.money;
        if (DataPool.Instance.roleInfo.gold < cost)
        {
            SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2118));
            return;
        }

        RepairShipDurablePacket pack = new RepairShipDurablePacket();
        pack.data.shipDbId = Singleton<ShipModel>.Instance.defaultShipDBid;
        GameMain.Instance.Send(pack);
    }

    // 建造母舰请求
    public void AskShipBuild()
    {
        CreateShipPacket pack = new CreateShipPacket();
        pack.data.shipId = Singleton<ShipModel>.Instance.zhuangPei_shipId;
        UnityEngine.Debug.Log(pack.data.shipId + "ShipModel.Instance.zhuangPei_shipId");
        GameMain.Instance.Send(pack);
    }

    public void AddSkillToCurSelectShip(int pos, long skilldbid)
    {
        Ship ship = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid);
        // On an unlocked slot, any slot already holding the same skill is cleared first, so a
        // skill sits in one slot at a time: slots 5, 0, 7 with skill 7 placed at position 1 become
        // 5, 7, 0.
        if (!ship.skill_slots[pos].isLock)
        {
            for (int i = 0; i < ship.skill_slots.Length; i++)
            {
                if (ship.skill_slots[i].skillDbId != 0 && ship.skill_slots[i].skillDbId == skilldbid)
                    ship.skill_slots[i].skillDbId = 0;
            }
            ship.skill_slots[pos].skillDbId = skilldbid;
        }

        // The packet carries every slot's skill id in slot order, zeros included. A locked target
        // slot leaves the local list unchanged, and that unchanged list is still sent.
        UseShipskillPacket pack = new UseShipskillPacket();
        pack.data.rsId = Singleton<ShipModel>.Instance.defaultShipDBid;
        pack.data.skillId.Clear();
        pack.data.skillId.AddRange(ship.skill_slots.Select(slot => slot.skillDbId));
        GameMain.Instance.Send(pack);
    }

    // 母舰升级请求
    public void AskShipUpdateLevel()
    {
        UpgradeShipPacket pack = new UpgradeShipPacket();
        pack.data.shipDbId = Singleton<ShipModel>.Instance.defaultShipDBid;
        GameMain.Instance.Send(pack);
    }

    // 装备穿戴或替换请求
    public void AskEquopDress_Or_Replace()
    {
        ShipModel model = Singleton<ShipModel>.Instance;
        Ship ship = Singleton<ShipMgr>.Instance.GetByShipId(model.zhuangPei_shipId);
        ShipEquip equip = Singleton<ShipEquipPackage>.Instance.GetByDBID(model.zhuangPei_shipEquipDbid);

        // Space is computed as if the current equipment in the chosen slot were removed: its
        // spaceUpNum is taken off the free space and its own space is given back. Free 10, old
        // space 4 and spaceUpNum 2 give 12, so a new item needing up to 12 fits; a larger one is
        // stopped with tip 8034.
        int leftSpace = ship.LeftSpace;
        ShipEquip oldEquip = ship.equip_slots[model.zhaungPei_xuanzePos].shipEquip;
        if (oldEquip != null)
        {
            leftSpace -= oldEquip.spaceUpNum;
            leftSpace += oldEquip.vo.space;
        }

        if (leftSpace < equip.vo.space)
        {
            SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(8034));
            return;
        }

        DressShipEquipPacket pack = new DressShipEquipPacket();
        pack.data.shipDbId = ship.dbId;
        // latticeIndex is one-based. isDress 1 puts on or replaces, and AskEquipDelete sends the
        // same packet with isDress 0 to take off.
        pack.data.latticeIndex = model.zhaungPei_xuanzePos + 1;
        pack.data.equipDbId = model.zhuangPei_shipEquipDbid;
        pack.data.isDress = 1;
        GameMain.Instance.Send(pack);
    }

    // 卸下装备请求
    public void AskEquipDelete()
    {
        ShipModel model = Singleton<ShipModel>.Instance;
        DressShipEquipPacket pack = new DressShipEquipPacket();
        pack.data.shipDbId = Singleton<ShipMgr>.Instance.GetByShipId(model.zhuangPei_shipId).dbId;
        pack.data.latticeIndex = model.zhaungPei_xuanzePos + 1;
        pack.data.equipDbId = model.zhuangPei_shipEquipDbid;
        pack.data.isDress = 0;
        GameMain.Instance.Send(pack);
    }

    // 装备合成请求
    public void AskZhuangBeiHeCheng()
    {
        MakeShipEquipPacket pack = new MakeShipEquipPacket();
        pack.data.equipId = Singleton<ShipModel>.Instance.curChoseHeChengEquipId;
        GameMain.Instance.Send(pack);
    }

    private void Response_MakeShipEquip(object obj)
    {
        // Reads the equipment id from ShipModel rather than the response, so
        // curChoseHeChengEquipId must still hold the item that was requested.
        int equipId = Singleton<ShipModel>.Instance.curChoseHeChengEquipId;
        CfgShipEquipVo equipVo = StaticDataPool.configShipEquipPool._datapool[equipId];
        SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(3120, equipVo.name));

        // After a successful craft the crafting chain steps back one level through ShipModel; at
        // the first level the crafting panel is closed instead.
        if (Singleton<ShipModel>.Instance.curHeChengChoseIndex > 0)
            Singleton<ShipModel>.Instance.DragClickHeChengPanel(Singleton<ShipModel>.Instance.curHeChengChoseIndex - 1);
        else
            CloseHeChengPanel();

        Messenger.Broadcast(NotiConst.gameModel_ship_zhizhao_curSelect_ShipEquip_hecheng_final_signal.ToString());
    }

    private void response_RepairShipDurable(object arg)
    {
        CloseShipRepairPanel();
        SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2119));

        // The as casts yield null when the panel entry is of another type. The durability view and
        // the sweep result panel are refreshed only while visible.
        mCurMotherShipPanel motherShipPanel = SceneMgr.Instance.current.panels[PANEL_ID.MainScene_mCurMotherShipPanel] as mCurMotherShipPanel;
        if (motherShipPanel != null && motherShipPanel.isVisable)
        {
            ship_curSelect_PropView propView = motherShipPanel.shipInfoView.GetComponent<ship_curSelect_PropView>();
            propView.ShowShipDurable();
        }

        SaoDangResutlPanel saoDangPanel = SceneMgr.Instance.current.panels[PANEL_ID.SaoDangResutlPanel] as SaoDangResutlPanel;
        if (saoDangPanel != null && saoDangPanel.isVisable)
        {
            saoDangPanel.RefreshShipDurable();
        }
    }

    private void Response_DressShipEquip(object obj)
    {
        // Closing the equipment-use panel is the only reaction to a dress or take-off response.
        Singleton<ShipCtrl>.Instance.CloseEquipReplacePanel();
    }

    public void ShowShipPanel()
    {
        Singleton<ShipModel>.Instance.Init();
        GameTools.OpenPanelIDManage(PANEL_ID.MainScene_mMotherShipInitPanel, null);
    }

    public void ShowShipBuffTipPanel(ShipBuffType shipBuffType)
    {
        Ship ship = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid);
        // The buff type and list are stored on ShipModel before Show so the tip panel can read
        // them when it opens.
        List<int> buffList = ship.ShipEquipBuffList[shipBuffType];
        Singleton<ShipModel>.Instance.shipBuffType = shipBuffType;
        Singleton<ShipModel>.Instance.buffList = buffList;
        SceneMgr.Instance.current.panels[PANEL_ID.ShipBuffTipPanel].Show();
    }

    public void CloseShipBuffTipPanel()
    {
        SceneMgr.Instance.current.panels[PANEL_ID.ShipBuffTipPanel].Hide();
    }

    public void ShowShipRepairPanel()
    {
        SceneMgr.Instance.current.panels[PANEL_ID.ShipRepairPanel].Show();
    }

    public void CloseShipRepairPanel()
    {
        SceneMgr.Instance.current.panels[PANEL_ID.ShipRepairPanel].Hide();
    }

    public void ShowSkillUnLockCondtionPanel(int pos)
    {
        // Stores the zero-based slot that AskShipSkillSlotUnLock later sends as pos + 1.
        Singleton<ShipModel>.Instance.pos = pos;
        SceneMgr.Instance.current.panels[PANEL_ID.ShipSkillSlotUnLockPanel].Show();
    }

    public void CloseSkillUnLockCondtionPanel()
    {
        SceneMgr.Instance.current.panels[PANEL_ID.ShipSkillSlotUnLockPanel].Hide();
    }

    public void ShowShipLevelUpPanel()
    {
        SceneMgr.Instance.current.panels[PANEL_ID.ShipUpdateConditionPanel].Show();
    }

    public void CloseShipLevelUpPanel()
    {
        SceneMgr.Instance.current.panels[PANEL_ID.ShipUpdateConditionPanel].Hide();
    }

    public void ShowBackEquipList(ship_zhuangpei_panel panel, int index, long choseShipEquipId)
    {
        // The slot index and equipment db id stored here are what AskEquopDress_Or_Replace and
        // AskEquipDelete send.
        Singleton<ShipModel>.Instance.zhaungPei_xuanzePos = index;
        Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid = choseShipEquipId;
        GameTools.OpenPanelID(PANEL_ID.ShipEquipUsePanel, null);
    }

    public void ShowEquipReplacePanel(long shipEquipDbid)
    {
        Singleton<ShipModel>.Instance.zhuangPei_shipEquipDbid = shipEquipDbid;
        GameTools.OpenPanelID(PANEL_ID.ShipEquipUsePanel, null);
    }

    public void CloseEquipReplacePanel()
    {
        SceneMgr.Instance.current.panels[PANEL_ID.ShipEquipUsePanel].Hide();
    }

    public void ShowShipEquipInfo(UILabel label, string effectDesc, int effectType, int effectNumber)
    {
        if (label == null)
            return;

        label.gameObject.SetActive(true);
        label.text = effectDesc;
        Transform buff = label.transform.Find("buff");
        // Effect type 40 shows the buff icon. effectNumber is the key into the ship buff config,
        // whose type string is parsed into ShipEquipBuffType and whose strength is shown as "Lv."
        // text. Other types hide the buff child.
        if (effectType == 40)
        {
            buff.gameObject.SetActive(true);
            cfg_ship_buff buffCfg = StaticDataPool.configShipBuffPool._datapool[effectNumber];
            ShipEquipBuffType buffType = (ShipEquipBuffType)System.Enum.Parse(typeof(ShipEquipBuffType), buffCfg.type);
            string strength = buffCfg.strength;
            GameTools.ShowMoterShipEquipBuffIcon(buff.GetComponent<UI2DSprite>(), buffType);
            label.transform.Find("buff/strength").GetComponent<UILabel>().text = "Lv." + strength;
        }
        else
        {
            buff.gameObject.SetActive(false);
        }
    }

    public void ShowHeChengPanel()
    {
        // The crafting chain is initialised before Show so the panel opens on fresh data.
        Singleton<ShipModel>.Instance.InitHeChengEquipChain();
        mMotherShipSingleEquipZhiZaoPanel zhiZaoPanel = SceneMgr.Instance.current.panels[PANEL_ID.ShipSingleEquipZhiZaoPanel] as mMotherShipSingleEquipZhiZaoPanel;
        zhiZaoPanel.Show();
    }

    public void CloseHeChengPanel()
    {
        mMotherShipSingleEquipZhiZaoPanel zhiZaoPanel = SceneMgr.Instance.current.panels[PANEL_ID.ShipSingleEquipZhiZaoPanel] as mMotherShipSingleEquipZhiZaoPanel;
        zhiZaoPanel.Hide();
    }

    public void ChangeSubShowEquipType(ShipEquipType shipEquipType)
    {
        Singleton<ShipModel>.Instance.curZhiZaoShowEquipType = shipEquipType;
    }

    public void ChangeSubShowEquipTwoTitleType(ShipEquipTwoTitleType shipEquipTwoTitleType)
    {
        Singleton<ShipModel>.Instance.curZhiZaoShowEquipTwoTitleType = shipEquipTwoTitleType;
    }

    public void ChangeCurSubShowEquipType_SelectEquip(int shipEquipId)
    {
        Singleton<ShipModel>.Instance.curZhiZaoSelectShipEquipId = shipEquipId;
    }

    public void ClickSwitchHeChengPanel(int shipEquipId)
    {
        // Adds the clicked sub-equipment to the crafting chain with cause clickSubEquip.
        Singleton<ShipModel>.Instance.AddHeChengEquipChian(ShipModel.ChainAddCause.clickSubEquip, shipEquipId);
    }

    public void DragClickHeChengPanel(int choseIndex)
    {
        Singleton<ShipModel>.Instance.DragClickHeChengPanel(choseIndex);
    }
}
