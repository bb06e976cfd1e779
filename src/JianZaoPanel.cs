/*
 * Runs the building draw screen, switching between a slot-machine view that lives in the base
 * panel and purchase-result panels spawned from prefabs. ChangePanel drives the switch: going to
 * the slot machine only sends a GetManuPacket, and the view comes back when onGetManu handles the
 * reply. onGetManu also loads the ten-draw costs from config and may request activity prices,
 * whose reply in OnResponseBuild overrides those costs. Purchase panels store buyType and buyTimes
 * on the static instance before requesting a draw, and onManu reads them to pick the one-draw or
 * ten-draw result panel. ClosePanel steps back to the slot machine, or closes the whole panel when
 * already there.
 */
using System;
using Core;
using com.torlebex.xxjn.proto;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class JianZaoPanel : PanelUnit
{
    /// <summary>
    /// Which sub-view is showing; ClosePanel reads it to choose between returning to the slot
    /// machine and closing the panel.
    /// </summary>
    private int nowpanel = PANEL_SLOTMACHINE;
    public const int PANEL_SLOTMACHINE = 1;
    public const int PANEL_PURCHASEONE = 2;
    public const int PANEL_PURCHASETEN = 3;
    public const int PANEL_PURCHASEVIP = 4;
    public GameObject curPanel;

    /// <summary>
    /// Assigned in InitWidget so purchase panels can record the draw they request and can call
    /// ClosePanel.
    /// </summary>
    public static JianZaoPanel instance;
    /// <summary>
    /// Ten-draw prices per draw type, passed to PurchaseTenPanel by onManu; onGetManu takes them
    /// from config and OnResponseBuild may replace them with activity prices.
    /// </summary>
    private int gold10 = 0;
    private int soulDiamond10 = 0;
    private int equipDiamond10 = 0;
    public GameObject btnClose
    {
        get
        {
            return basePanel.btns[0];
        }
    }
    public GameObject curSlotPanel
    {
        get { return basePanel.view[0]; }
    }
    /// <summary>
    /// Written by purchase panels when they send a draw request; onManu branches on both, so they
    /// must describe the request whose response is arriving.
    /// </summary>
    public int buyType;
    public int buyTimes;
    public override void InitWidget()
    {
        instance = this;

        // RealseWidget removes both handlers again with the same event ids.
        GameMain.Instance.evt.AddListener(2020, onManu);
        GameMain.Instance.evt.AddListener(2023, onGetManu);
        UIEventListener.Get(btnClose).onClick = BtnClick;

        // Starting on the slot machine only sends the info request; the slot view stays hidden
        // until onGetManu runs.
        ChangePanel(PANEL_SLOTMACHINE);
    }

    public override void RealseWidget()
    {
         GameMain.Instance.evt.RemoveListener(2020, onManu);
         GameMain.Instance.evt.RemoveListener(2023, onGetManu);
    }

    void BtnClick(GameObject goObj)
    {
        ClosePanel();
    }
    
    /// <summary>
    /// Shows the draw result. A buyTimes of 1 opens the one-draw panel, and any other count opens
    /// the ten-draw panel with the ten-draw cost for that buyType. A buyType outside 1 to 3 matches
    /// no case and changes nothing. For example, buyType 2 with buyTimes 10 creates a
    /// PurchaseTenPanel that receives soulDiamond10.
    /// </summary>
    private void onManu(System.Object vo)
    {
        ManuResponse res = UnitySingleton<NetworkManager>.Instance.Parse<ManuResponse>(vo);
        Debug.Log(" onManu  buyType"+buyType+" buyTimes "+buyTimes);
        switch (buyType)
        {
            case 1:
                if (buyTimes == 1)
                {
                    ChangePanel(PANEL_PURCHASEONE);
                    curPanel.GetComponent<PurchaseOnePanel>().Create(res.drop,buyType,buyTimes);
                }
                else
                {
                    ChangePanel(PANEL_PURCHASETEN);
                    curPanel.GetComponent<PurchaseTenPanel>().Create(res.drop, buyType, buyTimes, gold10);
                }
                break;
            case 2:
                if (buyTimes == 1)
                {
                    ChangePanel(PANEL_PURCHASEONE);
                    curPanel.GetComponent<PurchaseOnePanel>().Create(res.drop, buyType, buyTimes);
                }
                else
                {
                    ChangePanel(PANEL_PURCHASETEN);
                    curPanel.GetComponent<PurchaseTenPanel>().Create(res.drop, buyType, buyTimes, soulDiamond10);
                }

                break;
            case 3:
                if (buyTimes == 1)
                {
                    ChangePanel(PANEL_PURCHASEONE);
                    curPanel.GetComponent<PurchaseOnePanel>().Create(res.drop, buyType, buyTimes);
                }
                else
                {
                    ChangePanel(PANEL_PURCHASETEN);
                    curPanel.GetComponent<PurchaseTenPanel>().Create(res.drop, buyType, buyTimes,equipDiamond10);
                }
               
                break;
        }
    }

    /// <summary>
    /// Hides the slot view and destroys the previously spawned panel, but never the slot view
    /// itself, which belongs to basePanel. It then either requests build info or instantiates the
    /// prefab for pId. Only the one-draw and ten-draw panels get their closeAction wired to
    /// ClosePanel; the VIP panel does not.
    /// </summary>
    void ChangePanel(int pId)
    {
        nowpanel = pId;
        curSlotPanel.SetActive(false);
        if(curPanel != null && curPanel != curSlotPanel)
            NGUITools.Destroy(curPanel);
        // Stays empty for the slot machine, which spawns no prefab.
        string path = string.Empty;

        switch (pId)
        {
            case PANEL_SLOTMACHINE:
            {
                    Debug.LogError("获取建造信息");
                    // The slot view is shown again only when onGetManu handles the answer.
                    GetManuPacket packet = new GetManuPacket();
                    GameMain.Instance.Send(packet);
                    break;
            }
            case PANEL_PURCHASEONE:
                path = UI.systemPanelPath + "/" + UI.MainScene_PurChaseOne;
                break;
            case PANEL_PURCHASETEN:
                path = UI.systemPanelPath + "/" + UI.MainScene_PurChaseTen;
                break;
            case PANEL_PURCHASEVIP:
                path = UI.systemPanelPath + "/" + UI.MainScene_PurChaseVip;
                break;
        }
        if(pId != PANEL_SLOTMACHINE)
        {
            curPanel = GameTools.AddChildInitialize(basePanel.gameObject, path);
            if (pId == PANEL_PURCHASEONE)
            {
                (curPanel.GetComponent<PurchaseOnePanel>()).closeAction = this.ClosePanel;
            }
            else if(pId == PANEL_PURCHASETEN)
            {
                (curPanel.GetComponent<PurchaseTenPanel>()).closeAction = this.ClosePanel;
            }

            Debug.Log(" pId " + pId + path);
        }
    }

    /// <summary>
    /// Handles the build-info reply. It resets the three ten-draw costs from config ids 1 to 3,
    /// makes the slot view curPanel again and forwards the parsed response to its SlotMachinePanel.
    /// </summary>
    public void onGetManu(object vo)
    {
        gold10 = StaticDataPool.configManuPool.GetConfigManuVo(1).ten_cost;
        soulDiamond10 = StaticDataPool.configManuPool.GetConfigManuVo(2).ten_cost;
        equipDiamond10 = StaticDataPool.configManuPool.GetConfigManuVo(3).ten_cost;

        curSlotPanel.SetActive(true);
        curPanel = curSlotPanel;
        GetManuResponse res = UnitySingleton<NetworkManager>.Instance.Parse<GetManuResponse>(vo);
        curPanel.GetComponent<SlotMachinePanel>().onGetManu(res);
        // 等gold，diamond，equip的建造价格初始化后，再去获取活动的建造价格
        OnRefreshManuForAct();
    }

    /// <summary>
    /// From a purchase panel this goes back to the slot machine, which re-requests build info; only
    /// from the slot machine does it close the whole panel.
    /// </summary>
    public void ClosePanel()
    {
        if(nowpanel == PANEL_SLOTMACHINE)
        {  
            GameTools.ClosePanelIDManage(panelId);
        }
        else
        {
            ChangePanel(PANEL_SLOTMACHINE);
        }
    }

    /// <summary>
    /// Requests activity build prices with argument -1 when any activity state at indexes 14 to 17
    /// is on; otherwise the config prices set by onGetManu stay in effect.
    /// </summary>
    public void OnRefreshManuForAct()
    {
        if( Singleton<DataPool>.Instance.mActiveManager.actStateList[14] == true
            ||  Singleton<DataPool>.Instance.mActiveManager.actStateList[15] == true
            ||  Singleton<DataPool>.Instance.mActiveManager.actStateList[16] == true
            ||  Singleton<DataPool>.Instance.mActiveManager.actStateList[17] == true)
        {
            Core.GGameMsgProcess.GetInstance().SendActBuildMessage(-1);
        }
    }

    /// <summary>
    /// Applies activity prices. Units with act_id 55, 56 and 57 replace the gold, soul-diamond and
    /// equip ten-draw costs, and a missing one resets that cost to its config value; act 58 is only
    /// forwarded. If several units share an act_id, the last one wins. An empty unit list changes
    /// nothing. For example, a single 56 unit with value 250 sets soulDiamond10 to 250, while
    /// gold10 and equipDiamond10 go back to config.
    /// </summary>
    public void OnResponseBuild(GetActBuildResponse res)
    {
        if(res.unit.Count > 0)
        {
            int currentTime = GameTools.GetServerTimeToCliend();

            ActBuildUnit goldAct = null;
            ActBuildUnit gemAct = null;
            ActBuildUnit RecruitAct = null;
            ActBuildUnit MetarialAct = null;

            foreach(var item in res.unit)
            {
                if(item.act_id == 55)
                {
                    goldAct = item;
                }
                else if(item.act_id == 56)
                {
                    gemAct = item;
                }
                else if(item.act_id == 57)
                {
                    RecruitAct = item;
                }
                else if(item.act_id == 58)
                {
                   MetarialAct = item;
                }
                      
            }

            if(goldAct != null)
            {
                 gold10 = goldAct.value;
            }
            else
            {
                gold10 = StaticDataPool.configManuPool.GetConfigManuVo(1).ten_cost;
            }
           
            if(gemAct != null)
            {
                soulDiamond10 = gemAct.value;
            }
            else
            {
                soulDiamond10 = StaticDataPool.configManuPool.GetConfigManuVo(2).ten_cost;
            }
            
            if(RecruitAct != null)
            {
                equipDiamond10 = RecruitAct.value;
            }
            else
            {
                equipDiamond10 = StaticDataPool.configManuPool.GetConfigManuVo(3).ten_cost;
            }

            // Expects curPanel to be the slot view, as onGetManu leaves it.
            curPanel.GetComponent<SlotMachinePanel>().OnResponseBuild(goldAct,gemAct,RecruitAct,MetarialAct);
        }
    }
}
