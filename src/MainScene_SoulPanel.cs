/*
 * Builds the hero list each time the panel opens. It collects owned heroes and unowned ones with
 * enough fragments to build, orders the owned ones, and filters both by troop type into argList,
 * which a UIWrapContent reads item by item. Owned heroes go first with canGaiZo true, then
 * canJinJie true within each group, then GameTools.SoulPanelSoulOrder. That listHasHero order is
 * what the detail panel's arrows walk. Restoring the scroll position waits for OnLateUpdate,
 * triggered by two flags that the filter and the create-soul response set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;


public class MainScene_SoulPanel : PanelUnit
{
    //---------------界面UI------------
    /// <summary> 返回按钮 </summary>
    public GameObject backBtn;
    //==============点击操作============
    /// <summary>  已拥有英雄集合 </summary>
    public List<SoulModel> listHasHero = new List<SoulModel>();
    /// <summary> 未拥有可合成  </summary>
    public List<SoulModel> listCanBuild = new List<SoulModel>();
    /// <summary>
    /// Rows for the wrap items, each an object[] holding one SoulModel. Buildable heroes come
    /// before owned ones.
    /// </summary>
    private ArrayList argList = new ArrayList();
    //---------------成员变量------------
    private int selecttype = 0;
    private UIWrapContent wrapContent;//列表组件
    /// <summary>
    /// Used as a page size. The clip offset divided by itemSize times this count gives the number
    /// of WrapContent passes.
    /// </summary>
    private const int wrapContentChildNum = 7;//列表锚点个数
    /// <summary>
    /// Set by SwitchBingZhongType. OnLateUpdate then restores the scroll position once and clears
    /// the flag.
    /// </summary>
    private bool isviewView = false;//角色在锚点个数调整完成标志
    private bool isonCreateSoulView = false;//onCreate刷新表格
    private UIToggle alltoggle;
    /// <summary>
    /// Owned heroes before grouping; cleared at the start of every updateView.
    /// </summary>
    List<SoulModel> haveList = new List<SoulModel>();



    //----------------初始化------------
    public override void InitWidget()
    {
        backBtn = mRoot.transform.Find("fanghui/fanghuiB").gameObject;
        UIEventListener.Get(backBtn).onClick += BtnClick;
        for (int i = 0; i < basePanel.btns.Length; i++)
        {
            UIEventListener.Get(basePanel.btns[i]).onClick += SelectBtnClick;
        }
        alltoggle = basePanel.btns[0].GetComponent<UIToggle>();
        wrapContent = basePanel.grid[0].GetComponent<UIWrapContent>();
        wrapContent.onInitializeItem = InitItem;
    }

    //------------生命周期，界面显示------------
    public override void OnEnable()
    {
        // updateView only appends to these lists, so they are emptied first.
        argList.Clear();
        listHasHero.Clear();
        listCanBuild.Clear();
        // Every open starts with the All filter selected.
        alltoggle.value = true;
        SelectSoulTypeBtn(BingZhongType.ALL);
        updateView();
    }




    public override void OnLateUpdate()
    {
        base.OnLateUpdate();

        if (isviewView)
        {
            // 设置了锚点总个数，并排序之后，当前角色偏移量设置不会动态刷新，需要提前刷新
            UIPanel panel = basePanel.scrollViews[0].GetComponent<UIPanel>();
            panel.clipOffset = UI.sv_offsetSelectSoulModulePanle;
            basePanel.scrollViews[0].transform.localPosition = UI.sv_PosSelectSoulModulePanle;

            // Example: clip offset x 700 with itemSize 100 gives 700 / (100 × 7) = 1 pass. Integer
            // division drops the remainder, and an offset under one page gives no passes.
            int num = (int)panel.clipOffset.x;
            //当前角色偏移量设置，左侧头像偏移量
            num /= wrapContent.itemSize * wrapContentChildNum;

            for (int i = 0; i < num; i++)
            {
                wrapContent.WrapContent();
            }

            isviewView = false;
        }

        // Set after a hero is created, so the wrap items redraw one frame after the lists are
        // rebuilt.
        if (isonCreateSoulView)
        {
            wrapContent.WrapContent();
            isonCreateSoulView = false;
        }
    }


    //-----------事件监听----------
    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener((int)Client_C2U.sd_createSoul_u2c, onCreateSoul);
    }


    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener((int)Client_C2U.sd_createSoul_u2c, onCreateSoul);
    }


    //-----------------按钮点击---------------
    private void BtnClick(GameObject goObj)
    {
        string viewName = goObj.name;
        switch (viewName)
        {
            case "fanghuiB":
                GameTools.ClosePanelIDManage(panelId);
                break;
				
        }
    }

    private void SelectBtnClick(GameObject goObj)
    {
        string name = goObj.name;
        switch (name)
        {
            case "All":
                SelectSoulTypeBtn(BingZhongType.ALL);
                break;
            case "Fighter":
                SelectSoulTypeBtn(BingZhongType.sd_Fighter);
                break;
            case "Assaulter":
                SelectSoulTypeBtn(BingZhongType.sd_Assaulter);
                break;
            case "Armorer":
                SelectSoulTypeBtn(BingZhongType.sd_Armorer);
                break;
            case "Pistoler":
                SelectSoulTypeBtn(BingZhongType.sd_Pistoler);
                break;
            case "Shotter":
                SelectSoulTypeBtn(BingZhongType.sd_Shotter);
                break;
            case "Sniper":
                SelectSoulTypeBtn(BingZhongType.sd_Sniper);
                break;
        }

        // After any filter button, the rows are rebuilt and the items re-sorted. An unknown name
        // keeps the previous type.
        SwitchBingZhongType();
        wrapContent.SortBasedOnScrollMovement();
    }

    private void SelectAllBtn(BingZhongType bingZhongType)
    {
        selecttype = (int)HotFixTool.RenewEnum<BingZhongType>(bingZhongType);
    }

    /// <summary>
    /// 选中兵种类别
    /// </summary>
    private void SelectSoulTypeBtn(BingZhongType bingZhongType)
    {

        // The enum is passed through RenewEnum and stored as an int. In SwitchBingZhongType a
        // selecttype of 0 shows every hero.
        int type = (int)HotFixTool.RenewEnum<BingZhongType>(bingZhongType);
        if (type != selecttype)
        {
            selecttype = type;
        }
    }
    //------------其他--------------

    //兵种数据与列表显示控制
    private void updateView()
    {
        List<ConfigHeroVo> list = StaticDataPool.configHeroPool.PlayerHeroList();
        haveList.Clear();
        List<IGrouping<bool, SoulModel>> bGroup;
        List<IGrouping<bool, SoulModel>> temp;
        IGrouping<bool, SoulModel> soulType;
        //列出所有数据
        CacheSoul cacheSoul = null;
        // Owned heroes go to haveList for ordering. Unowned heroes with enough fragments go
        // straight to listCanBuild in config order.
        for (int i = 0; i < list.Count; i++)
        {
            ConfigHeroVo heroVo = list[i];
            cacheSoul = Singleton<DataPool>.Instance.HasHero(heroVo.id);
            if (cacheSoul != null)
            {
                haveList.Add(new SoulModel(heroVo, cacheSoul, SoulModel.State.has, SoulListType.NORMAL));
            }
            else
            {
                if (Singleton<DataPool>.Instance.HasEngoushHeroFragment(heroVo)) //没有英雄，但是拥有足够原型碎片
                {
                    SoulModel m = new SoulModel(heroVo, null, SoulModel.State.notHas_canBuild, SoulListType.NORMAL);
                    listCanBuild.Add(m);
                    // SwitchBingZhongType clears argList at the end and rebuilds it from the two
                    // lists.
                    argList.Add(new object[] { m });
                }
            }
        }
        //已经拥有的英雄可以提升品质的放在列表前排显示
        bGroup = haveList.GroupBy(t => t.canGaiZo).ToList();
        temp = new List<IGrouping<bool, SoulModel>>();
        soulType = bGroup.Find(t => t.Key == true);
        if (soulType != null) temp.Add(soulType);
        soulType = bGroup.Find(t => t.Key == false);
        if (soulType != null) temp.Add(soulType);
        // The battle power cache is emptied before sorting with SoulPanelSoulOrder.
        GameTools.tempHeroBattlePowerValue.Clear();//初始化缓存库
        foreach (var bItem in temp)
        {
            //按能不能进阶分组
            List<IGrouping<bool, SoulModel>> aGroup = bItem.GroupBy(t => t.canJinJie).ToList();
            List<IGrouping<bool, SoulModel>> temp1 = new List<IGrouping<bool, SoulModel>>();
            soulType = aGroup.Find(t => t.Key == true);
            if (soulType != null) temp1.Add(soulType);
            soulType = aGroup.Find(t => t.Key == false);
            if (soulType != null) temp1.Add(soulType);
            foreach (var aItem in temp1)
            {
                List<SoulModel> aList = aItem.ToList<SoulModel>();//得到相应组数据
                aList.Sort(GameTools.SoulPanelSoulOrder);
                for (int j = 0; j < aList.Count; j++)
                {
                    argList.Add(new object[] { aList[j] });
                    listHasHero.Add(aList[j]);
                }
            }
        }

        SwitchBingZhongType();
    }

    /// <summary>
    /// 切换兵种类型
    /// </summary>
    private void SwitchBingZhongType()
    {
        argList.Clear();

        // A type filter keeps rows whose heroVo.type equals selecttype, buildable ones first, then
        // owned ones.
        if (selecttype != 0)
        {
            for (int i = 0; i < listCanBuild.Count; i++)
            {
                SoulModel m = listCanBuild[i];
                if (m.heroVo.type == selecttype)
                {
                    argList.Add(new object[] { m });
                }
            }

            for (int i = 0; i < listHasHero.Count; i++)
            {
                SoulModel m = listHasHero[i];
                if (m.heroVo.type == selecttype)
                {
                    argList.Add(new object[] { m });
                }
            }
        }
        else
        {
            for (int i = 0; i < listCanBuild.Count; i++) argList.Add(new object[] { listCanBuild[i] });
            for (int i = 0; i < listHasHero.Count; i++) argList.Add(new object[] { listHasHero[i] });
        }

        wrapContent.minIndex = 0;
        // A single row sets maxIndex to 1 rather than 0. With no rows, maxIndex becomes -1.
        if (argList.Count - 1 == 0) wrapContent.maxIndex = 1;
        else wrapContent.maxIndex = argList.Count - 1;

        wrapContent.enabled = true;
        isviewView = true;
    }

    //格子初始化回调
    void InitItem(GameObject go, int wrapIndex, int nIndex)
    {
        // Indices past the end of argList are hidden, such as index 1 when a single row sets
        // maxIndex to 1.
        if (nIndex < argList.Count)
        {
            go.SetActive(true);
            go.GetComponent<mSoulGrid>().InitModel(argList[nIndex]);
        }
        else
        {
            go.SetActive(false);
        }
    }
	
	//创建灵魂成功回调
    private void onCreateSoul(object obj)
    {
        // Shows the soul identified by nowCreateSoul, then rebuilds every list from the data pool
        // so the new hero moves into the owned rows.
        Singleton<SceneMgr>.Instance.ShowGetSoul(nowCreateSoul, null);
        argList.Clear();
        listCanBuild.Clear();
        listHasHero.Clear();
        updateView();
        wrapContent.SortBasedOnScrollMovement();
        isonCreateSoulView = true;
    }

    public int nowCreateSoul;
}
