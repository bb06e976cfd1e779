/*
 * Shows a carousel of ships and a grid of heroes sorted by battle power. Progress bars report the
 * selected hero's level, skill, equipment and refactor totals, and buttons jump to the detailed
 * hero or ship panels. OnEnable hides the content roots and starts two coroutines that spawn grid
 * items; the hero coroutine's completion callback calls ShowView to reveal them. The selected hero
 * is held in soul, set only through OnBtnClick and cleared in OnDisable. The selected hero index
 * and the default ship id live on singletons, so they persist across openings.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;
using DG.Tweening;
using Path = com.torlebex.xxjn.config.Path;

public class QuickBeStrongPanel : MonoBehaviour
{
    public UIGrid shipGird;//飞船表格
    public UICenterOnChild gridCenter;
    public List<ShipShowGrid> shipGrids = new List<ShipShowGrid>();
    public UIGrid heroGird;//女神表格
    public UILabel durableLable;//飞船耐久lable
    public UILabel girlNameLable;
    public UILabel powerNumLabel;
    public GameObject selectGirl;
    public UI2DSprite liveUpFillSprite;
    public UI2DSprite skillUpFillSprite;
    public UI2DSprite refactoringFillSprite;
    public UI2DSprite strengthenFillSprite;
    public UILabel liveUpLabel;
    public UILabel skillUpLabel;
    public UILabel refactoringLabel;
    public UILabel strengthenLable;
    public GameObject shipArrowL, shipArrowR;
    public GameObject frameBg;
    public GameObject girlInfo;
    public GameObject buttonGrid;
    public GameObject carrier;

    /// <summary>
    /// Currently selected hero; null until a hero item is clicked, and the four detail buttons do
    /// nothing while it is null.
    /// </summary>
    private CacheSoul soul;
    /// <summary>
    /// Battle power per hero id, filled before sorting so the comparer reads a stored value instead
    /// of recomputing it on every comparison.
    /// </summary>
    private Dictionary<long, int> tempHeroBattlePowerDic = new Dictionary<long, int>();
    private GameObject backbtn;
    //初始化Awake
    private void Awake()
    {

        GameTools.RegisterBtn(transform, "buttonGrid/levelUp", OnLevelUpButton);
        GameTools.RegisterBtn(transform, "buttonGrid/skillUp", OnUnlockSkillButton);
        GameTools.RegisterBtn(transform, "buttonGrid/Refactoring", OnRefactorButton);
        GameTools.RegisterBtn(transform, "buttonGrid/strengthen", OnstrengthenButton);
        GameTools.RegisterBtn(transform, "mask", OnClosePanel);
        GameTools.RegisterBtn(transform, "carrier/arrowL", OnLeftButton);
        GameTools.RegisterBtn(transform, "carrier/arrowR", OnRightButton);
        GameTools.RegisterBtn(transform, "carrier/carrierBtnGrid/carrierLevelUp", OnShowShipUp);
        GameTools.RegisterBtn(transform, "carrier/carrierBtnGrid/carrierEquip", OnShowShipEnergPanel);
        GameTools.RegisterBtn(transform, "carrier/carrierBtnGrid/carrierBuild", OnShowShipSkillPanel);
        // The back button closes this panel the same way the mask does.
        backbtn = TransformHelper.FindChild(transform, "topright/BackBtn");
        UIEventListener.Get(backbtn).onClick = (GameObject go) => {
           GameTools.ClosePanelIDManage(PANEL_ID.QuickBeStrongPanel);
        };
    }

    private void InitShips()
    {
        // A persisted config, when present, overrides the default ship with its stored selected
        // mothership.
        PersistentModel persist = PersistentModel.getPersistInstanceFightingOutside(PersistentModel.GetIdentity(PersistentModel.Kind.PersistConfig));
        if (persist != null)
            Singleton<ShipModel>.Instance.defaultShipDBid = persist.modelData._curSelectMotherShip;

        ArrayList shipItems = new ArrayList();
        var shipArr = new List<Ship>();
        foreach (var item in Singleton<ShipMgr>.Instance.ships)
            shipArr.Add(item.Value);

        //沾住有技能的飞船都优先安排上阵
        shipArr.Sort(GameTools.ShipHaveSkillEmptySortOrder);

        for (int i = 0; i < shipArr.Count; i++)
        {
            //把默认飞船放在第一个
            if (shipArr[i].dbId == Singleton<ShipModel>.Instance.defaultShipDBid)
            {
                Ship firstShip = shipArr[0];
                shipArr[0] = shipArr[i];
                shipArr[i] = firstShip;
            }
        }

        //赋值所有的索引
        for (int i = 0; i < shipArr.Count; i++)
            shipArr[i].index = i;

        foreach (var item in shipArr)
            shipItems.Add(new object[] { item });

        // The spawn callback runs per item in list order, so index names the grids "0", "1", ...
        // matching each ship's position.
        int index = 0;
        string prePath = UI.DragItem.prePath + "/" + UI.DragItem.ShipShowGrid;
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(shipGird, shipItems, prePath, 1, (DragItemPanel dragItemPanel) =>
        {
            ShipShowGrid shipShowGrid = dragItemPanel as ShipShowGrid;
            shipGrids.Add(shipShowGrid);
            shipShowGrid.transform.name = "" + index;
            index++;
        }, () =>
        {
            // Recentering waits until every ship item exists so the carousel can settle on a
            // spawned child.
            shipGird.GetComponent<UICenterOnChild>().Recenter();
        }));

        // The durability label starts on the default ship before any drag or arrow press changes
        // the centered item.
        GameTools.ShowShipDurable(durableLable, Singleton<ShipModel>.Instance.defaultShipDBid);
    }

    private void InitHero()
    {
        selectGirl.SetActive(false);
        List<CacheSoul> tListCacheSoul;
        //打开阵法patch==临时patch
        PersistentModel persist = PersistentModel.getPersistInstanceFightingOutside(PersistentModel.GetIdentity(PersistentModel.Kind.PersistConfig));
        // Without a persisted config, the list holds only heroes whose soulId equals the role's
        // avatarId. Otherwise it is the persisted hero list, cast item by item.
        if (persist == null)
        {
            tListCacheSoul = new List<CacheSoul>();
            foreach (KeyValuePair<long, CacheSoul> pair in Singleton<DataPool>.Instance.herosDic)
            {
                if (pair.Value.soulId == Singleton<DataPool>.Instance.roleInfo.avatarId)
                {
                    CacheSoul tCacheSoul = pair.Value;
                    tListCacheSoul.Add(tCacheSoul);
                }
            }
        }
        else
        {
            //查看角色拥有那些女神
            List<object> souls = persist.getListCacheSoul();
            tListCacheSoul = new List<CacheSoul>();
            for (int i = 0; i < souls.Count; i++)
            {
                tListCacheSoul.Add((CacheSoul)souls[i]);
            }
        }
        // Clearing matters because the panel can be enabled many times, and Add throws on a key
        // left from an earlier run or on a duplicate hero id.
        tempHeroBattlePowerDic.Clear();
        for (int i = 0; i < tListCacheSoul.Count; i++)
        {
            int tPower = Formula.GetSoulBattlePower(tListCacheSoul[i].id);
            tempHeroBattlePowerDic.Add(tListCacheSoul[i].id, tPower);
        }
        // The comparer reads the stored powers and puts the highest first.
        tListCacheSoul.Sort(SortBySoulBattlePower);
        ArrayList items = new ArrayList();
        for (int i = 0; i < tListCacheSoul.Count; i++)
        {
            // These args are placeholders. The real hero is assigned in the callback from
            // tListCacheSoul[index], which relies on items spawning in list order.
            items.Add(new object[] { new PropertyMgr() });
        }

        string prePath = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;

        int index = 0;
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(heroGird, items, prePath, 1, (DragItemPanel dragItemPanel) => {
            dragItemPanel.GetComponent<HeroFramePanel>().SetViewType(HeroFramePanel.ViewType.Default);
            dragItemPanel.GetComponent<HeroFramePanel>().SetViewDate(tListCacheSoul[index]);
            dragItemPanel.gameObject.AddComponent<UIButton>();
            UIEventListener.Get(dragItemPanel.gameObject).onClick += OnBtnClick;
            dragItemPanel.name = index + "";
            // Re-selects the hero last chosen here, whose index OnBtnClick stores in SoulCtrl, so
            // reopening keeps the same selection.
            if (index == Singleton<SoulCtrl>.Instance.selectSoulIndexByQuickBeStrongPanel)
            {
                OnBtnClick(dragItemPanel.gameObject);
            }
            index++;
        }, () =>
        {
            // Content roots are revealed only once the hero grid has been built.
            ShowView();
	    }));
    }

    //根据女神的战斗力排序
    private int SortBySoulBattlePower(CacheSoul x, CacheSoul y)
    {
        int x_power = tempHeroBattlePowerDic[x.id];
        int y_power = tempHeroBattlePowerDic[y.id];
        if (x_power < y_power)
            return 1;
        else if (x_power == y_power)
            return 0;
        else
            return -1;
    }

    public void OnBtnClick(GameObject btn)
    {
        
        // Only items named "0" to "5" are handled, so just the first six heroes of the sorted grid
        // can be selected.
        switch (btn.name)
        {
            case "0":  
            case "1":
            case "2":
            case "3":
            case "4":
            case "5":
                soul = btn.GetComponent<HeroFramePanel>().cacheSoul;
                // An item without hero data is ignored and the previous selection stays.
                if (soul == null)
                    return;
                // The item name is the hero's position in the sorted list, so it is stored for
                // re-selection on the next opening.
                Singleton<SoulCtrl>.Instance.selectSoulIndexByQuickBeStrongPanel = int.Parse(btn.name);
                ConfigHeroVo configHero = StaticDataPool.configHeroPool.GetConfigHeroVo(soul.soulId);
                girlNameLable.text = configHero.name;
                powerNumLabel.text = Formula.GetSoulBattlePower(soul.id).ToString();
                // The selection marker is re-parented onto the clicked item so it sits on and
                // moves with it.
                selectGirl.transform.parent = btn.transform;
                selectGirl.transform.localPosition = new Vector3(-1, 0, 0);
                selectGirl.SetActive(true);

                // Level fill is hero level over role level: a level 30 hero on a level 60 role
                // gives 0.5.
                liveUpFillSprite.fillAmount = (float)soul.level / Singleton<DataPool>.Instance.roleInfo.level;
                liveUpLabel.text = FixTool.GetArrStringToString(soul.level.ToString(), "/", Singleton<DataPool>.Instance.roleInfo.level.ToString());

                // equips is a comma-separated list of item ids in which 0 marks an empty slot. The
                // levels of equipped items are summed and shown against 600, so a total of 150
                // fills 0.25.
                string[] equips = soul.equips.Split(',');
                int totalLv = 0;
                for (int i = 0; i < equips.Length; i++)
                {
                    long tEquipId = long.Parse(equips[i]);
                    CacheItem cacheItem = null;
                    if (tEquipId != 0)
                    {
                        cacheItem = Singleton<DataPool>.Instance.itemsDic[tEquipId];
                        totalLv += cacheItem.level;
                    }
                }
                strengthenLable.text = FixTool.GetArrStringToString(totalLv.ToString(), "/600");
                strengthenFillSprite.fillAmount = totalLv / 600f;

                int totalSkillLv = 0;
                // The five skill levels are summed and shown against 50, so a total of 20 fills
                // 0.4. The refactor count below is shown against 5 the same way.
                totalSkillLv = soul.skill_lv_1 + soul.skill_lv_2 + soul.skill_lv_3 + soul.skill_lv_4 + soul.skill_lv_5;
                skillUpFillSprite.fillAmount = totalSkillLv * 1f / 50f;
                skillUpLabel.text = FixTool.GetArrStringToString(totalSkillLv.ToString(), "/50");

                uint refactoringLv = (uint)soul.refactor_num;
                refactoringFillSprite.fillAmount = refactoringLv * 1f / 5f;
                refactoringLabel.text = FixTool.GetArrStringToString(refactoringLv.ToString(), "/5");
                
                break;
        }
    }

    public void OnEnable()
    {
        // These stay hidden until ShowView runs from the hero grid's completion callback.
        frameBg.SetActive(false);
        girlInfo.SetActive(false);
        buttonGrid.SetActive(false);
        carrier.SetActive(false);
        InitShips();
        InitHero();
        // OnDisable removes this handler, so each enable leaves exactly one subscription.
        gridCenter.centerSignal += OnDragCenterStart;
    }

    public void ShowView()
    {
        frameBg.SetActive(true);
        girlInfo.SetActive(true);
        buttonGrid.SetActive(true);
        carrier.SetActive(true);
    }

    public void OnDisable()
    {
        // Clearing shipGrids stops the next InitShips from appending onto this opening's entries.
        shipGrids.Clear();
        soul = null;
        gridCenter.centerSignal -= OnDragCenterStart;
    }

    /// <summary>
    /// The four detail buttons share one pattern: store a HeroDetailModel for the selected hero,
    /// set the SoulCtrl tab, open the hero detail panel with its arrows hidden, clear every
    /// toggle's startsActive, then mark one. They differ only in tab and toggle index: 2 here, 1
    /// for skill, 5 for refactor, 0 for equipment.
    /// </summary>
    public void OnLevelUpButton()
    {
        if (soul != null)
        {
            AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(soul);
            Singleton<SoulCtrl>.Instance.curTab = CurTab.LevelUp;
            MainScene_HeroDetailPanel mainScene_HeroDetailPanel = (GameTools.OpenPanelIDManage(PANEL_ID.MainScene_HeroDetailPanel)) as MainScene_HeroDetailPanel;
            mainScene_HeroDetailPanel.leftArrow.SetActive(false);
            mainScene_HeroDetailPanel.rightArrow.SetActive(false);
            for (int i = 0; i < mainScene_HeroDetailPanel.toggle.Length; i++)
            {
                mainScene_HeroDetailPanel.toggle[i].startsActive = false;
            }
            mainScene_HeroDetailPanel.toggle[2].startsActive = true;

        }
    }
    public void OnUnlockSkillButton()
    {
        if (soul != null)
        {
            AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(soul);
            Singleton<SoulCtrl>.Instance.curTab = CurTab.Skill;
            MainScene_HeroDetailPanel mainScene_HeroDetailPanel = (GameTools.OpenPanelIDManage(PANEL_ID.MainScene_HeroDetailPanel)) as MainScene_HeroDetailPanel;
            mainScene_HeroDetailPanel.leftArrow.SetActive(false);
            mainScene_HeroDetailPanel.rightArrow.SetActive(false);
            for (int i = 0; i < mainScene_HeroDetailPanel.toggle.Length; i++)
            {
                mainScene_HeroDetailPanel.toggle[i].startsActive = false;
            }
            mainScene_HeroDetailPanel.toggle[1].startsActive = true;
        }
    }
    public void OnRefactorButton()
    {
        if (soul != null)
        {
            AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(soul);
            //打开女神改造Tab
            Singleton<SoulCtrl>.Instance.curTab = CurTab.Refactor;
            MainScene_HeroDetailPanel mainScene_HeroDetailPanel = (GameTools.OpenPanelIDManage(PANEL_ID.MainScene_HeroDetailPanel)) as MainScene_HeroDetailPanel;
            mainScene_HeroDetailPanel.leftArrow.SetActive(false);
            mainScene_HeroDetailPanel.rightArrow.SetActive(false);
            for (int i = 0; i < mainScene_HeroDetailPanel.toggle.Length; i++)
            {
                mainScene_HeroDetailPanel.toggle[i].startsActive = false;
            }
            mainScene_HeroDetailPanel.toggle[5].startsActive = true;
        }
    }
    public void OnstrengthenButton()
    {
        if (soul != null)
        {
            AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(soul);
            Singleton<SoulCtrl>.Instance.curTab = CurTab.Equip;
            MainScene_HeroDetailPanel mainScene_HeroDetailPanel = (GameTools.OpenPanelIDManage(PANEL_ID.MainScene_HeroDetailPanel)) as MainScene_HeroDetailPanel;
            mainScene_HeroDetailPanel.leftArrow.SetActive(false);
            mainScene_HeroDetailPanel.rightArrow.SetActive(false);
            for (int i = 0; i < mainScene_HeroDetailPanel.toggle.Length; i++)
            {
                mainScene_HeroDetailPanel.toggle[i].startsActive = false;
            }
            mainScene_HeroDetailPanel.toggle[0].startsActive = true;
        }
    }


    public void OnClosePanel()
    {
        GameTools.ClosePanelIDManage(PANEL_ID.QuickBeStrongPanel);
      
    }

    //飞船停止拖动
    private void OnDragCenterStart()
    {
        // With no centered item there is nothing to update.
        if (gridCenter.mCenteredObject == null)
        {

            return;
        }
        ShipShowGrid newShipGrid = gridCenter.mCenteredObject.GetComponent<ShipShowGrid>();
        GameTools.ShowShipDurable(durableLable, newShipGrid.shipDBId);
        // The centered ship becomes the default, which ShowShipArrowBtnState reads back.
        Singleton<ShipModel>.Instance.defaultShipDBid = newShipGrid.shipDBId;
        // One call per side refreshes both arrows.
        ShowShipArrowBtnState(true);
        ShowShipArrowBtnState(false);
    }

    public void OnLeftButton()
    {
        // The arrow buttons shift the centered child by one and update the durability label at
        // once from the newly centered object.
        gridCenter.SwitchOffset(-1);
        ShipShowGrid newShipGrid = gridCenter.mCenteredObject.GetComponent<ShipShowGrid>();
        GameTools.ShowShipDurable(durableLable, newShipGrid.shipDBId);
    }
    public void OnRightButton()
    {
        gridCenter.SwitchOffset(1);
        ShipShowGrid newShipGrid = gridCenter.mCenteredObject.GetComponent<ShipShowGrid>();
        GameTools.ShowShipDurable(durableLable, newShipGrid.shipDBId);
    }

    //feichuanzuoyoujiantou
    public void ShowShipArrowBtnState(bool isLeft)
    {
        // The left arrow shows only when the selected ship is not first. The right arrow shows
        // only while its index is below ShipMgr.index minus 1; with ShipMgr.index at 4, a ship at
        // index 3 hides it.
        Ship curSelectedShip = Singleton<ShipMgr>.Instance.GetByDBID(Singleton<ShipModel>.Instance.defaultShipDBid);
        if (isLeft)
            shipArrowL.gameObject.SetActive(curSelectedShip.index > 0);
        else
            shipArrowR.gameObject.SetActive(curSelectedShip.index < Singleton<ShipMgr>.Instance.index - 1);
    }

    public void OnShowShipUp()
    {
        Singleton<ShipCtrl>.Instance.ShowShipPanel();
    }

    public void OnShowShipEnergPanel()
    {
        // The value of constant config entry 80 acts as a minimum role level. Below it, a tip
        // built from error text 3225 and that value is shown instead of the panel.
        CfgConstVo tCfgConstVo = StaticDataPool.configConstPool.GetCfgConstVo(80);
        bool isEqual = Singleton<DataPool>.Instance.roleInfo.level >= tCfgConstVo.value;
        if (isEqual)
        {
            // ShipModel is reinitialized before the mothership panel opens on its sub panel.
            Singleton<ShipModel>.Instance.Init();
            PanelUnit tPanelUnit = GameTools.OpenPanelIDManage(PANEL_ID.MainScene_mMotherShipInitPanel);
            mMotherShipInitPanel shipInitP = tPanelUnit as mMotherShipInitPanel;
            shipInitP.ShowSubPanel(PANEL_ID.MainScene_zhidaoPanel);
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3225, tCfgConstVo.value.ToString()));
        }
    }

    public void OnShowShipSkillPanel()
    {
        // Unlike the equipment entry above, this entry has no level check.
        PanelUnit tPanelUnit = GameTools.OpenPanelIDManage(PANEL_ID.MainScene_mMotherShipInitPanel);
        mMotherShipInitPanel shipInitP = tPanelUnit as mMotherShipInitPanel;
        shipInitP.ShowSubPanel(PANEL_ID.MainScene_mMotherShipSkillPanel);
    }
}
