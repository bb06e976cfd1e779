/*
 * Draws the detail page of the selected mother ship: name, level, growth values, five stat lines
 * with the equipment icons that raise each, durability, external buff cells, skill slots and an
 * empty-skill-slot marker. InitView redraws all of it and runs from Start, on the current-ship
 * change signal, and on server event 2105; events 2104 and 2102 redraw only the skill slots and
 * the marker. Listeners are added in OnEnable and removed in OnDisable, so a disabled view ignores
 * updates. Drawing reads the ship found by ShipModel.defaultShipDBid, while the button checks, the
 * level-up button state and the marker read ShipModel.curSelectShip.
 */
using UnityEngine;
using System.Collections.Generic;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class ship_curSelect_PropView : MonoBehaviour {

    public UILabel shipName;
    public UILabel level;
    public UILabel carrierInfo;

    /// <summary>
    /// Indices 0 to 4 hold attack ship power, attack power, ECM, resist ECM and recover; index 5
    /// holds the special skill text, which is hidden when the ship has none.
    /// </summary>
    public UILabel[] descTxt;
    /// <summary>
    /// Six growth values, filled in the order set in ShowCurShipInfo.
    /// </summary>
    public UILabel[] lvUp;
    /// <summary>
    /// Indexed by a ShipProp value cast to int; each grid's children line up by position with the
    /// ship's equip_slots.
    /// </summary>
    public UIGrid[] propGrid;
    public ShipSkillSlotGrid[] skillSlots;
    public GameObject shengjiBtn;
    public GameObject pairBtn;
    public UILabel durable;
    public UIGrid shipEquipBuffGrid;

    /// <summary>
    /// Only rubys[0] is used here, as the empty-skill-slot marker.
    /// </summary>
    public GameObject[] rubys;



    /// <summary>
    /// On first activation this runs before Start, so the listeners exist before the first
    /// InitView; each later enable re-registers what OnDisable removed.
    /// </summary>
    private void OnEnable()
    {
        Messenger.AddListener(NotiConst.gameModel_ship_curSelectShip_changeSignal.ToString(), InitView);
        GameMain.Instance.evt.AddListener(2104, resp_useShipSkill);
        GameMain.Instance.evt.AddListener(2105, resp_UpdateShip);
        GameMain.Instance.evt.AddListener(2102, RESPONSE_UnLockShipSkillSlot);
    }



    void Start ()
    {
        // Click handlers are attached here with += because Start runs once per component, so they
        // are not added twice.
        UIEventListener.Get(shengjiBtn).onClick += OnBtnClick;
        UIEventListener.Get(pairBtn).onClick += OnBtnClick;

        InitView();
	}

    private void OnDisable()
    {
        Messenger.RemoveListener(NotiConst.gameModel_ship_curSelectShip_changeSignal.ToString(), InitView);
        GameMain.Instance.evt.RemoveListener(2104, resp_useShipSkill);
        GameMain.Instance.evt.RemoveListener(2105, resp_UpdateShip);
        GameMain.Instance.evt.RemoveListener(2102, RESPONSE_UnLockShipSkillSlot);
    }
    public void OnBtnClick(GameObject btn)
    {
        // Dispatches on the clicked object's name, so a renamed button no longer reaches its
        // branch.
        switch (btn.name)
        {
            case "_pair:Btn":
                // Repair is refused with tip code 2117 when current durability is at or above the
                // config maximum; for example 100 of 100 shows the tip, while 99 of 100 opens the
                // repair panel.
                if (Singleton<ShipModel>.Instance.curSelectShip.durable >= (int)Singleton<ShipModel>.Instance.curSelectShip.vo.durable)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2117));
                }
                else
                {
                    Singleton<ShipCtrl>.Instance.ShowShipRepairPanel();
                }
                break;
            case "shengjiB":
                // Only the exact cap level is caught here; a ship at the cap gets tip 2143 instead
                // of the level-up panel.
                if (Singleton<ShipModel>.Instance.curSelectShip.level == SystemDataContant.curMaxShipLevel)
                {
                    GameTools.CreateTip(2143);
                }
                else
                {
                    Singleton<ShipCtrl>.Instance.ShowShipLevelUpPanel();
                }
                break;
        }
    }
    void InitView()
    {
        ShowCurShipInfo();
        ShowShipDurable();
        ShowShipEquipBuff();

        //刷新技能显示
        ShowCurSelectShipSkillsInfo();
        ShowRubyByShipSkillHaveEmpty();

        FreshUpdateBtnState();

        // 探索舰隐藏 退役 升级按钮
        pairBtn.SetActive(!Singleton<ShipModel>.Instance.isExpedition);
        // Because this runs after FreshUpdateBtnState, the upgrade button's final visibility
        // depends on isExpedition alone; a non-expedition ship at the cap still shows the button,
        // and OnBtnClick catches that case with tip 2143.
        shengjiBtn.SetActive(!Singleton<ShipModel>.Instance.isExpedition);
        
    }
    /// <summary>
    /// Shows which equipment raises one stat. The i-th child of propGrid[prop] shows the icon of
    /// the i-th slot's equipment when that slot is unlocked and filled and its effect1_type matches
    /// the flat or the percent buff type; every other child stays hidden. For example, with slot 2
    /// holding an ECMPercent item, only child 2 of the ECM grid is shown.
    /// </summary>
    void ShowCurShipEquip(Ship curShip,ShipProp prop,ShipEquipBuffType type,ShipEquipBuffType type2)
    {
        int i = 0;
        // With hideInactive off, GetChildList also returns children hidden by the previous draw,
        // so child positions stay aligned with slot indices.
        propGrid[(int)prop].hideInactive = false;

        // i advances for every child, even a null one, so the grid must not hold more children
        // than equip_slots has entries.
        foreach (Transform child in propGrid[(int)prop].GetChildList())
        {
            if (child != null)
            {
                child.gameObject.SetActive(false);
                //历遍5个装备位 是否已装备对应Buff
                ShipEquipSlot equipSlot = curShip.equip_slots[i];
                if (!equipSlot.isLock)
                {
                    if (equipSlot.shipEquip != null)
                    {
                        if (equipSlot.shipEquip.vo.effect1_type == (int)type || equipSlot.shipEquip.vo.effect1_type == (int)type2)
                        {
                            child.gameObject.SetActive(true);
                            GameTools.ShowShipEquipIcon(child.gameObject.GetComponent<UI2DSprite>(), equipSlot.shipEquip.shipEquipId);
                        }
                    }
                }
            }
            i++;
        }

        // Turning hideInactive back on lets Reposition lay out only the shown icons, which closes
        // the gaps left by hidden ones.
        propGrid[(int)prop].hideInactive = true;
        propGrid[(int)prop].Reposition();
    }

    //显示战舰
    public  void ShowCurShipInfo()
    {
        Ship curShip = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid);

        shipName.text = curShip.vo.name;
        // The level line is the text for code 501 with the level passed as its argument.
        level.text = GameTools.GetErrCodeText(501, new string[] { curShip.level.ToString() });
        // ship_info stores line breaks as a backslash followed by n; these are turned into real
        // newlines for the label.
        carrierInfo.text = curShip.vo.ship_info.Replace("\\n", "\n");

        lvUp[0].text = curShip.vo.ship_skill_lvup.ToString();
        lvUp[1].text = curShip.vo.lan_skill_up.ToString();
        lvUp[2].text = curShip.vo.ecm_skill_lvup.ToString();
        lvUp[3].text = curShip.vo.combat_ecm_skill_lvup.ToString();
        lvUp[4].text = curShip.vo.charge_skill_lvup.ToString();
        lvUp[5].text = curShip.vo.basics_space_lvup.ToString();

        // Only attack ship power is cast to int before display; the other stats print through
        // their own ToString.
        descTxt[0].text = ((int)curShip.AtkShipPower).ToString();
        ShowCurShipEquip(curShip, ShipProp.AtkShipPower, ShipEquipBuffType.AtkShipPower, ShipEquipBuffType.AtkShipPowerPercent);

        descTxt[1].text = curShip.AtkPower.ToString();
        ShowCurShipEquip(curShip, ShipProp.AtkPower, ShipEquipBuffType.AtkPower, ShipEquipBuffType.AtkPowerPercent);

        descTxt[2].text = curShip.ECM.ToString();
        ShowCurShipEquip(curShip, ShipProp.ECM, ShipEquipBuffType.ECM, ShipEquipBuffType.ECMPercent);

        descTxt[3].text = curShip.ResistECM.ToString();
        ShowCurShipEquip(curShip, ShipProp.ResistECM, ShipEquipBuffType.ResistECM, ShipEquipBuffType.ResistECMPercent);

        descTxt[4].text = GameTools.GetErrCodeText(8149, new string[] { curShip.Recover.ToString() });
        ShowCurShipEquip(curShip, ShipProp.Recover, ShipEquipBuffType.Recover, ShipEquipBuffType.RecoverPercent);

        // A special_skill of 0 hides the line. Otherwise the buff config is looked up by that id,
        // and its description is wrapped in NGUI colour markup with a trailing newline.
        if ((int)curShip.vo.special_skill != 0)
        {
            descTxt[5].gameObject.SetActive(true);
            cfg_ship_buff shipbuff = StaticDataPool.configShipBuffPool._datapool[(int)curShip.vo.special_skill];
            descTxt[5].text = FixTool.GetArrStringToString(new string[] { "[a1f0d0]", shipbuff.des, "[-]\n" });
        }
        else
        {
            descTxt[5].gameObject.SetActive(false);
        }

        //设置切换舰艇
        mCurMotherShipPanel mCurShipPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_mCurMotherShipPanel] as mCurMotherShipPanel;
        mCurShipPanel.SetShipSwitchBtn(true);
        mCurShipPanel.SetShipSwitchBtn(false);
    }

    //显示当前舰艇耐久
    public  void ShowShipDurable()
    {
        Ship curShip = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid);
        // The colour bands depend on the current value alone: above 50 is green, 11 to 50 is
        // yellow, and 10 or below is red. For example, 30 of 200 renders a yellow 30 followed by
        // an uncoloured /200.
        string effectiveColor = (curShip.durable > 10 ? (curShip.durable > 50 ? "[00ff00]" : "[ffff00]") : "[ff0000]");
        durable.text = effectiveColor + curShip.durable + "[-] /" + curShip.vo.durable;
    }

    //显示战舰  外附BUff
    public void ShowShipEquipBuff()
    {
        Ship curShip = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid);

        // Only filled slots whose equipment has effect1_type OutsideShipBuff are collected, in
        // slot order.
        List<ShipEquipSlot> listShipSquipSlot = new List<ShipEquipSlot>();
        for (int i = 0; i < curShip.equip_slots.Length; i++)
        {
            //历遍所有有效装备位 检查Buff 添加到外附Buff子
            if (curShip.equip_slots[i].shipEquip != null)
            {
                if (curShip.equip_slots[i].shipEquip.vo.effect1_type ==  (int)ShipEquipBuffType.OutsideShipBuff)
                {
                    listShipSquipSlot.Add(curShip.equip_slots[i]);
                }
            }
        }

        for (int i = 0; i < listShipSquipSlot.Count; i++)
        {
            // Cells are found by the names 1, 2, 3 and so on, so the grid needs a child named for
            // every slot index plus one.
            Transform trans = shipEquipBuffGrid.transform.Find((i + 1).ToString());
            trans.gameObject.SetActive(true);
            ShipEquipBuffGrid buffgrid = trans.GetComponent<ShipEquipBuffGrid>();
            // Each filled cell gets the ship's DB id and its slot.
            buffgrid.InitModel(new object[]{Singleton<ShipModel>.Instance.defaultShipDBid, listShipSquipSlot[i]});
        }
        for (int i = listShipSquipSlot.Count; i < curShip.equip_slots.Length; i++)//外附Buff位置少与5个时 补齐格子
        {
            // Leftover positions below minShipBuff are shown as empty cells with a null slot, and
            // later ones are hidden. For example, with 5 slots, 2 buff items and minShipBuff 3,
            // cells 1 and 2 are filled, cell 3 is empty, and cells 4 and 5 are hidden.
            if (i < SystemDataContant.minShipBuff)
            {
                Transform trans2 = shipEquipBuffGrid.transform.Find((i + 1).ToString());
                trans2.gameObject.SetActive(true);
                ShipEquipBuffGrid buffgrid2 = trans2.GetComponent<ShipEquipBuffGrid>();
                buffgrid2.InitModel(new object[] { Singleton<ShipModel>.Instance.defaultShipDBid, null });
            }
            else
            {
                shipEquipBuffGrid.transform.Find((i + 1).ToString()).gameObject.SetActive(false);
            }
        }
    }

    //排序规则
    int SortEquipBuff(ShipEquipSlot x, ShipEquipSlot y)
    {
        // A comparison for List.Sort: slots with equipment come before empty ones, and filled
        // slots are ordered by ascending BuffList count, so an item with 1 buff precedes one with
        // 3; equal counts compare as 0.
        if (x.shipEquip == null && y.shipEquip == null)
        {
            return 0;

        }
        else if (x.shipEquip == null && y.shipEquip != null)
        {
            return 1;
        }
        else if (x.shipEquip != null && y.shipEquip == null)
        {
            return -1;
        }
        else if (x.shipEquip != null && y.shipEquip != null)
        {
            int buff1Num = x.shipEquip.vo.BuffList.Count;
            int buff2Num = y.shipEquip.vo.BuffList.Count;
            if (buff1Num > buff2Num)
            {
                return 1;
            }
            else if (buff1Num < buff2Num)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        return 1;
    }

    //显示 指定战舰技能信息
    public void ShowCurSelectShipSkillsInfo()
    {
        // Refreshes slot views 0 to curMotherShipSkillNum - 1, so skillSlots must have at least
        // that many entries.
        for (int i = 0; i < SystemDataContant.curMotherShipSkillNum; i++)
        {
            skillSlots[i].InitModel(new object[] { Singleton<ShipModel>.Instance.defaultShipDBid, i });
        }
    }

    ///刷新显示 每个技能页面是否有空位提示
    public void ShowRubyByShipSkillHaveEmpty()
    {
        // The marker is cleared first and turned on at the first skill page that GameTools reports
        // as having a free slot, so it stands for any page rather than a specific one.
        rubys[0].SetActive(false);

        for (int i = 0; i < SystemDataContant.curMotherShipSkillNum; i++)
        {
            if (GameTools.GetMotherShipSkillHaveEmpty(Singleton<ShipModel>.Instance.curSelectShip.shipId, i))
            {
                rubys[0].SetActive(true);
                break;
            }
        }
    }

    //刷新升级按钮状态
    public void FreshUpdateBtnState()
    {
        // Hides the button at or above the cap and shows it otherwise; InitView's expedition step
        // runs after this and decides the final state.
        if (Singleton<ShipModel>.Instance.curSelectShip.level >= SystemDataContant.curMaxShipLevel)
        {
            shengjiBtn.gameObject.SetActive(false);
        }
        else
        {
            shengjiBtn.gameObject.SetActive(true);
        }
    }

    private void resp_useShipSkill(object obj)
    {
        // These two handlers redraw only the skill slots and the marker, unlike resp_UpdateShip,
        // which redraws everything.
        ShowCurSelectShipSkillsInfo();
        ShowRubyByShipSkillHaveEmpty();
    }
    private void resp_UpdateShip(object obj)
    {
        InitView();
    }
    private void response_RepairShipDurable(object obj)
    {
        ShowShipDurable();
    }
    private void RESPONSE_UnLockShipSkillSlot(object obj)
    {
        ShowCurSelectShipSkillsInfo();
        ShowRubyByShipSkillHaveEmpty();
    }
}
