/*
 * Shows one owned hero's detail screen: power, name with strength suffix, level, troop type,
 * rarity, star icons, and a tabbed sub-view chosen through SoulCtrl's curTab. The hero comes from
 * the "HeroDetailModel" entry of AppFacade's model map, and every property read goes back to that
 * map. The arrow buttons and the equip response store a new model there, so later reads see it at
 * once. InitWidget finds this hero's position in MainScene_SoulPanel's listHasHero, and the arrows
 * step through that same list. Server responses and Messenger notices refresh the labels and float
 * a tip with the power change, measured against a stored earlier power.
 */
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using UnityEngine;
using DG.Tweening;

public class MainScene_HeroDetailPanel : PanelUnit
{
    //状态
    public bool bSendOk = true;

    /// <summary>
    /// Position of the shown hero in mainSoulPanel.listHasHero. It stays -1 until InitWidget finds
    /// a match, and each arrow click moves it by one.
    /// </summary>
    int index = -1;

    //-----数值
    public int inithP;
    public int inithP2;
    public int inithP3;
    // 附加属性按钮
    GameObject btnAddShuxing;
    //列表信息
    MainScene_SoulPanel mainSoulPanel;
    //切换界面
    public selectManager selectMgr;
    /// <summary>
    /// This is looked up in the shared map on every access. Once a line stores a new
    /// HeroDetailModel under the same key, the following reads in the same method already get the
    /// new hero.
    /// </summary>
    public HeroDetailModel model
    {
        get { return AppFacade.Instance.m_modelMap["HeroDetailModel"] as HeroDetailModel; }
    }
    /// <summary>
    /// The selectManager on view 0 holds the tab sub-views in its starts array, indexed by the int
    /// value of a CurTab, as OnSubViewSwitch and UpdateExp use it.
    /// </summary>
    public selectManager sub_view_mgr
    {
        get { return basePanel.view[0].GetComponent<selectManager>(); }
    }


    public UIToggle[] toggle
    {
        get { return basePanel.toggle; }
    }

    public starManager hero_star_view_mgr
    {
        get { return basePanel.view[1].GetComponent<starManager>(); }
    }

    public UITexture rolePic;

    public UILabel fightTxt { get { return basePanel.label[0]; } }         //战斗力
    public UILabel progressTxt { get { return basePanel.label[3]; } }        //进度条上的文字
    public UILabel heroName { get { return basePanel.label[1]; } }            //英雄名字
    public UILabel labBingZhognType { get { return basePanel.label[2]; } }      //英雄兵种
    public GameObject leftArrow { get { return basePanel.btns[1]; } }           //左箭头
    public GameObject rightArrow { get { return basePanel.btns[2]; } }          //右箭头

    /// <summary>
    /// Power recorded by the last FreshHeroInfo. addFightingCapacityTipPanel measures the change
    /// from it, so it must run before FreshHeroInfo overwrites this value.
    /// </summary>
    int nOldFightingCapacity;

    /// <summary>
    /// 添加战力加值飘字框
    /// </summary>
    public void addFightingCapacityTipPanel()
    {
        string arg;
        int oldPower = nOldFightingCapacity;
        int nowPower = Formula.GetSoulBattlePower(model.soul.id);

        // Example: old 1200 and now 1350 give off 150 and the pieces "1200", " + ", "150". A drop
        // to 1100 gives off -100, whose minus sign comes from ToString, so no separator piece is
        // added.
        int off = nowPower - oldPower;
        if (off > 0)
            arg = GameTools.GetErrCodeText((int)ERR_CODE.fightASC, new string[] { FixTool.GetArrStringToString(new string[] { oldPower.ToString(), " + ", off.ToString() }) });
        else
            arg = GameTools.GetErrCodeText((int)ERR_CODE.fightASC, new string[] { FixTool.GetArrStringToString(new string[] { oldPower.ToString(), off.ToString() }) });

        // No tip is shown when the power did not change.
        if (off != 0)
            Singleton<SceneMgr>.Instance.CreateTip(arg, 0f, false);
    }


    //初始化内容
    public override void InitWidget()
    {
        // All buttons share one handler, and all toggles share another, and each handler tells the
        // sources apart by GameObject name.
        foreach (GameObject go in basePanel.btns)
        {
            UIEventListener.Get(go.gameObject).onClick += BtnClick;
        }

        foreach (UIToggle tog in basePanel.toggle)
        {
            UIEventListener.Get(tog.gameObject).onClick += SwitchTabView;
        }

        btnAddShuxing = TransformHelper.FindChild(mRoot.transform, "btnaddshuxing");

        // The arrow buttons step through this panel's listHasHero, so its order decides which hero
        // comes next.
        mainSoulPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_SoulPanel] as MainScene_SoulPanel;

        if (mainSoulPanel == null)
        {
            Debug.LogError("mainSoulPanel == null");
            return;
        }
        else
        {
            // Matches by reference to the model's CacheSoul. There is no break, so if the same
            // soul appears twice the last index wins.
            for (int i = 0; i < mainSoulPanel.listHasHero.Count; i++)
            {
                if (mainSoulPanel.listHasHero[i].cacheSoul == model.soul)
                {
                    index = i;
                }
            }

            // An empty list leaves index at -1 without an error. A non-empty list with no match
            // returns before the arrow visibility is set.
            if (mainSoulPanel.listHasHero.Count != 0)
            {
                if (index == -1)
                {
                    Debug.LogError("没有找到对应模型");
                    return;
                }
            }

            UpdataLiftAndRigthButtonView();
        }
    }

    /// <summary>
    /// Each toggle name maps to a CurTab, and the sub-view switches only when that tab differs from
    /// curTab, so clicking the open tab does nothing. Refactoring also needs isOpenchonggou;
    /// otherwise a tip quotes the required level, and curTab stays unchanged.
    /// </summary>
    void SwitchTabView(GameObject go)
    {
        switch (go.name)
        {
            case "Equip":
                if (Singleton<SoulCtrl>.Instance.curTab != CurTab.Equip)
                {
                    Singleton<SoulCtrl>.Instance.curTab = CurTab.Equip;
                    OnSubViewSwitch(CurTab.Equip);
                }
                break;
            case "Skill":
                if (Singleton<SoulCtrl>.Instance.curTab != CurTab.Skill)
                {
                    Singleton<SoulCtrl>.Instance.curTab = CurTab.Skill;
                    OnSubViewSwitch(CurTab.Skill);
                }
                break;
            case "LevelUp":
                if (Singleton<SoulCtrl>.Instance.curTab != CurTab.LevelUp)
                {
                    Singleton<SoulCtrl>.Instance.curTab = CurTab.LevelUp;
                    OnSubViewSwitch(CurTab.LevelUp);
                }
                break;
            case "Reform":
                if (Singleton<SoulCtrl>.Instance.curTab != CurTab.Reform)
                {
                    Singleton<SoulCtrl>.Instance.curTab = CurTab.Reform;
                    OnSubViewSwitch(CurTab.Reform);
                }
                break;
            case "Detail":
                if (Singleton<SoulCtrl>.Instance.curTab != CurTab.Detail)
                {
                    Singleton<SoulCtrl>.Instance.curTab = CurTab.Detail;
                    OnSubViewSwitch(CurTab.Detail);
                }
                break;
            case "Refactoring":
                if (isOpenchonggou())
                {
                    if (Singleton<SoulCtrl>.Instance.curTab != CurTab.Refactor)
                    {
                        Singleton<SoulCtrl>.Instance.curTab = CurTab.Refactor;
                        OnSubViewSwitch(CurTab.Refactor);
                    }
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)ERR_CODE.refactorhero_open_check, new string[] { GameTools.GetConstForClientValue((int)Const.heroReformOpenLv).ToString() }), 0f, false);
                }
                break;
        }
    }


    /// <summary>有没有等级高于改造等级要求的灵魂</summary>
    private bool isOpenchonggou()
    {
        // Walks every configured player hero and returns true at the first owned one whose level
        // reaches this constant. With no qualifying owned hero the result is false. It checks all
        // owned heroes, not only the one shown.
        int openchonggou = GameTools.GetConstForClientValue((int)Const.heroReformOpenLv);
        List<ConfigHeroVo> list = StaticDataPool.configHeroPool.PlayerHeroList();
        CacheSoul cacheSoul = null;
        for (int i = 0; i < list.Count; i++)
        {
            ConfigHeroVo heroVo = list[i];
            cacheSoul = Singleton<DataPool>.Instance.HasHero(heroVo.id);
            if (cacheSoul != null)
            {
                if (cacheSoul.level >= openchonggou)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Shows both arrows, then hides the right one at the last index and the left one at index 0.
    /// With a single hero, both are hidden.
    /// </summary>
    private void UpdataLiftAndRigthButtonView()
    {
        leftArrow.gameObject.SetActive(true);
        rightArrow.gameObject.SetActive(true);

        if (index == mainSoulPanel.listHasHero.Count - 1)
        {
            rightArrow.gameObject.SetActive(false);
        }

        if (index == 0)
        {
            leftArrow.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Used after an arrow swap. If the Equip tab is open, starts[0] is forced active and its
    /// equipment refreshed directly; any other tab goes through OnSubViewSwitch for curTab.
    /// </summary>
    private void UpdataDataPanel()
    {
        FreshHeroInfo();
        if (Singleton<SoulCtrl>.Instance.curTab != CurTab.Equip)
        {
            FreshEquipsInfo();
        }
        else
        {
            if (sub_view_mgr.starts[0].activeSelf == false)
                sub_view_mgr.starts[0].SetActive(true);

            sub_view_mgr.starts[0].GetComponent<EquipInfoView>().FreshEquipsInfo();
        }
    }

    public override void OnEnable()
    {
        // Each time the panel is shown, the labels and the current tab's sub-view are rebuilt from
        // the current model.
        InitView();
    }

    //更新战力值
    public override void OnUpdate()
    {
        UpdateRuby();
    }

    private float lastTime;
    private void UpdateRuby()
    {
        // Throttled to once per second of real time, so the three GameTools checks do not run
        // every frame. Because lastTime starts at 0, the first pass runs as soon as one second has
        // passed since startup.
        float xTime = Time.realtimeSinceStartup - lastTime;
        if (xTime >= 1f)
        {
            lastTime = Time.realtimeSinceStartup;

            // Views 2, 3 and 4 are shown or hidden from three GameTools checks on the current soul
            // and its config.
            basePanel.view[2].SetActive(GameTools.GetHeroStrengSatisfy(model.soul,model.heroVo));
            basePanel.view[3].SetActive(GameTools.GetSoulSkillUnlock(model.soul, model.heroVo));
            basePanel.view[4].SetActive(GameTools.GetSoulJiagu(model.soul, model.heroVo));
        }
    }

    //事件注册
    protected override void OnAddListener()
    {
        // Each listener added here is removed in OnRemoveListener with the same key and handler,
        // so the two methods must be changed together.
        GameMain.Instance.evt.AddListener((int)Client_C2U.up_wearEquip_u2c, resp_dress);
        GameMain.Instance.evt.AddListener((int)Client_C2U.refactorhero_u2c, resp_reformSoul);
        Messenger.AddListener(NotiConst.gameModel_soul_skill_upgrade.ToString(), FreshHeroFightBySkill);
        Messenger.AddListener(NotiConst.gameModel_soul_jiagu_upgrade.ToString(), FreshHeroFightByJiagu);
    }

    public override void OnDisable()
    {
        // Clears UILiHuiManager's current show unit. OnSubViewSwitch spawns a new one only while
        // showUnit is null, so the next open draws it again.
        UILiHuiManager.Instance.RemoveCurShowUnit();
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener((int)Client_C2U.up_wearEquip_u2c, resp_dress);
        GameMain.Instance.evt.RemoveListener((int)Client_C2U.refactorhero_u2c, resp_reformSoul);
        Messenger.RemoveListener(NotiConst.gameModel_soul_skill_upgrade.ToString(), FreshHeroFightBySkill);
        Messenger.RemoveListener(NotiConst.gameModel_soul_jiagu_upgrade.ToString(), FreshHeroFightByJiagu);
    }

    //事件池

    public void InitModel()
    {


    }

    //各按钮说有的返回逻辑


    //按钮事件
    void BtnClick(GameObject goObj)
    {
        string viewName = goObj.gameObject.name;
        switch (viewName)
        {
            case "fanghuiB":       //返回
                {
                    GameTools.ClosePanelIDManage(PANEL_ID.MainScene_HeroDetailPanel);
                }
                break;
            case "LeftArrows":
                {
                    if (mainSoulPanel.listHasHero[index - 1] != null)
                    {
                        index--;
                        // The new model is stored first, so the spawn and refresh calls below read
                        // the neighbour's heroVo, soul and fashion.
                        AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(mainSoulPanel.listHasHero[index].cacheSoul); ;
                        UILiHuiManager.Instance.SpawnJiNiangLiHui(mRoot, model.heroVo.id, UI_LiHui_Source.FROM_SoulDetail, model.soul.fashion);
                        UpdataLiftAndRigthButtonView();
                        UpdataDataPanel();
                    }
                }
                break;
            case "RightArrows":
                {
                    if (mainSoulPanel.listHasHero[index + 1] != null)
                    {
                        index++;
                        AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(mainSoulPanel.listHasHero[index].cacheSoul); ;
                        UILiHuiManager.Instance.SpawnJiNiangLiHui(mRoot, model.heroVo.id, UI_LiHui_Source.FROM_SoulDetail, model.soul.fashion);
                        UpdataLiftAndRigthButtonView();
                        UpdataDataPanel();
                    }
                }
                break;
            case "btntujian":
                {
                    // The callback fills the opened book panel's model from this hero and marks it
                    // as owned.
                    GameTools.OpenPanelIDManage(PANEL_ID.BookSoulDetialPanel, panel =>
                    {
                        BookSoulModel m = new BookSoulModel();
                        m.soulId = model.soul.soulId;
                        m.cfgVo = model.heroVo;
                        m.dbSoul = model.soul;
                        m.isHas = true;
                        (panel as BookSoulDetialPanel).model = m;
                    });
                }
                break;
            case "btnaddshuxing":
                {
                    // Adds the attribute panel under the current scene object and hands it this
                    // model. If the component is absent, nothing further happens.
                    GameObject panelSoulAdd = GameTools.AddChildInitialize(Singleton<SceneMgr>.Instance.current.gameObject, UI.SoulAddAttributePanel);

                    if (panelSoulAdd != null && panelSoulAdd.GetComponent<SoulAddAttributePanel>() != null)
                    {
                        panelSoulAdd.GetComponent<SoulAddAttributePanel>().InitUI(model);

                    }
                }
                break;

            case "lock":
                {
                    // Same tip as the locked Refactoring tab, quoting the configured opening
                    // level.
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)ERR_CODE.refactorhero_open_check, new string[] { GameTools.GetConstForClientValue((int)Const.heroReformOpenLv).ToString() }), 0f, false);
                }
                break;
        }
    }

    /// <summary>
    /// Power shown last. The skill and jiagu refreshes report the difference from it and then
    /// update it, and FreshHeroInfo resets it without a tip.
    /// </summary>
    private int powerOld = 0;

    public void InitView()
    {
        FreshHeroInfo();
        FreshEquipsInfo();
    }

    public void FreshHeroInfo()
    {
        int power = Formula.GetSoulBattlePower(model.soul.id);

        fightTxt.text = GameTools.GetErrCodeText((int)ERR_CODE.fightSChar, new string[] { power.ToString() });//战斗力
        powerOld = power;

        nOldFightingCapacity = power;

        // A non-zero strength is appended, e.g. strength 3 gives "Name +3".
        if (model.soul.strength != 0)
        {
            heroName.text = model.heroVo.name + " +" + model.soul.strength;//名字
        }
        else
        {
            heroName.text = model.heroVo.name;//名字
        }

        progressTxt.text = LanguageMgr.Get("txtLevel") + ":" + model.soul.level;

        // The troop type text is the error-code entry at hero_bingzhong_0 plus the hero's type,
        // e.g. type 2 reads the entry two places after it.
        labBingZhognType.text = GameTools.GetErrCodeText((int)model.heroVo.type + (int)ERR_CODE.hero_bingzhong_0, new string[0]);        //兵种类型（战士，急先锋 等）

        //英雄等级信息
        string level = "R";
        // Config quality 1, 2 and 3 map to R, SR and SSR. Any other value keeps the default R.
        if (model.heroVo.quality == 1) { level = "R"; }
        else if (model.heroVo.quality == 2) { level = "SR"; }
        else if (model.heroVo.quality == 3) { level = "SSR"; }
        basePanel.label[4].text = level;
        basePanel.normal_sprite[0].spriteName = "level" + model.soul.quality;

        // Fills five star icons: the first soul.quality get star1 and the rest get star2. For
        // example, quality 3 gives three star1 followed by two star2.
        for (int i = 0; i < 5; i++)
        {
            string spStarName = "";
            if (model.soul.quality > i)
            {
                spStarName = "star1";
            }
            else
            {
                spStarName = "star2";
            }
            basePanel.view[1].transform.GetChild(i).GetComponent<UISprite>().spriteName = spStarName;
        }

        List<int> b = Singleton<DatadetailManager>.Instance.GetDataSoulBuffs((int)model.soul.soulId);
        List<CfgMedicalVo> mc = Singleton<MedicalManager>.Instance.GetSoulMedicalCfgs((int)model.soul.soulId);

        // The extra-attribute button shows only when the soul has buffs or medical configs. A null
        // list counts as empty.
        if ((b == null || b.Count == 0) && (mc == null || mc.Count == 0))
        {
            btnAddShuxing.SetActive(false);
        }
        else
        {
            btnAddShuxing.SetActive(true);
        }
    }

    public void FreshHeroFightBySkill()
    {
        int power = Formula.GetSoulBattlePower(model.soul.id);
        fightTxt.text = GameTools.GetErrCodeText((int)ERR_CODE.fightSChar, new string[] { power.ToString() });//战斗力

        // The tip shows power minus powerOld, which can be zero or negative. Unlike
        // addFightingCapacityTipPanel, this tip appears even when nothing changed.
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)ERR_CODE.fightChange, new string[] { (power - powerOld).ToString() }), 0f, false);

        powerOld = power;
    }

    public void FreshHeroFightByJiagu()
    {
        // Unlike FreshHeroInfo, a zero strength leaves the name label as it was.
        if (model.soul.strength != 0)
        {
            heroName.text = model.heroVo.name + " +" + model.soul.strength;//名字
        }
        int power = Formula.GetSoulBattlePower(model.soul.id);
        fightTxt.text = GameTools.GetErrCodeText((int)ERR_CODE.fightSChar, new string[] { power.ToString() });//战斗力

        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText((int)ERR_CODE.fightChange, new string[] { (power - powerOld).ToString() }), 0f, false);

        powerOld = power;
    }

    public void FreshEquipsInfo()
    {
        OnSubViewSwitch(Singleton<SoulCtrl>.Instance.curTab);
    }

    public void UpdateExp()
    {
        // Only acts while LevelUp is open. It refreshes starts[2] and re-checks the Refactoring
        // condition, because a level gain may reach the opening level.
        if (Singleton<SoulCtrl>.Instance.curTab == CurTab.LevelUp)
        {

            sub_view_mgr.starts[2].GetComponent<LevelUpReformView>().UpdateVO();
            bool isopen = isOpenchonggou();
            basePanel.view[5].SetActive(!isopen);
            basePanel.toggle[5].GetComponent<BoxCollider>().enabled = isopen;
        }
    }

    public void OnSubViewSwitch(CurTab newTab)
    {
        // While isOpenchonggou is false, view 5 is active and the collider of toggle 5 is off, so
        // that toggle receives no clicks.
        bool isopen = isOpenchonggou();
        basePanel.view[5].SetActive(!isopen);
        basePanel.toggle[5].GetComponent<BoxCollider>().enabled = isopen;
        if (newTab != CurTab.None)
        {
            // Spawns the figure only when UILiHuiManager has none shown, so switching tabs does
            // not respawn it.
            if(UILiHuiManager.Instance.showUnit == null)  UILiHuiManager.Instance.SpawnJiNiangLiHui(mRoot, model.heroVo.id, UI_LiHui_Source.FROM_SoulDetail, model.soul.fashion);

            sub_view_mgr.SetStar((int)newTab);

            if (newTab == CurTab.Equip)
            {
                sub_view_mgr.starts[(int)newTab].GetComponent<EquipInfoView>().FreshEquipsInfo();
            }
        }
        else
        {
            // CurTab.None closes the current sub-view instead of opening one.
            sub_view_mgr.CloseCurStar();
        }
    }

    //穿戴
    public void resp_dress(object obj)
    {
        sub_view_mgr.CloseCurStar();
        // The selected slot position is read before the model is replaced. It then selects the
        // same slot in the new model's equipDetails.
        int id = model.curSelectItemModel.pos;
        CacheSoul tempModel = model.soul;
        AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(tempModel);
        model.curSelectItemModel = model.equipDetails[(int)id];

        //添加战力加值飘字框
        MainScene_HeroDetailPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel;
        panel.addFightingCapacityTipPanel();

        FreshEquipsInfo();
        FreshHeroInfo();
    }

    //强化装备
    public void resp_upEquipLv()
    {
        sub_view_mgr.CloseCurStar();
        // Same order as resp_dress: keep the slot, rebuild the model, show the tip, then refresh.
        int id = model.curSelectItemModel.pos;
        CacheSoul tempModel = model.soul;
        AppFacade.Instance.m_modelMap["HeroDetailModel"] = new HeroDetailModel(tempModel);
        model.curSelectItemModel = model.equipDetails[(int)id];

        //添加战力加值飘字框
        MainScene_HeroDetailPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel;
        panel.addFightingCapacityTipPanel();

        FreshEquipsInfo();
        FreshHeroInfo();
    }

    void resp_reformSoul(object obj)
    {
        Debug.Log("返回改造");
        MainScene_HeroDetailPanel panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_HeroDetailPanel] as MainScene_HeroDetailPanel;
        panel.addFightingCapacityTipPanel();
        // Refreshes the labels after the tip has read the old power, then shows the
        // ReformConfirmResult panel from sceneObj.
        FreshHeroInfo();

        ReformConfirmResult m_panel = sceneObj.panels[PANEL_ID.ReformConfirmResult] as ReformConfirmResult;
        m_panel.Show();
    }


}
