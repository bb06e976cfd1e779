/*
 * Hosts the recharge activity hub, a fixed row of tab buttons. Start requests payment and charge
 * activity states from the server, and SetActivityPanelViewBtn reads the stored states to show
 * only the tabs they enable, start end-time countdowns and select the first visible tab. Switching
 * tabs through ChangeIndex closes the previous child page and opens the one mapped to the tab id,
 * keeping the current child in panel. Red-dot markers follow the DataPool updataReddot event while
 * enabled. Disabling the panel, its close button and the CLOSEPANEL event all close the child
 * page.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

using Core;
using com.torlebex.xxjn.proto;
using Debug = UnityEngine.Debug;
/// <summary>
/// 充值活动主界面 包括各个子活动
/// </summary>
public class ChargeActPanel : MonoBehaviour
{
    //控制下级页面的组件
    public SelectGroup group;
    //触发关闭的按钮
    public GameObject btnClose;
    //VipRewardPanel面板
    public GameObject vipRewardPanel;
    //下面的数组是程序中动态添加的
    public SelectBtn[] btns;


    private PanelUnit panel;
    /// <summary>
    /// Red-dot objects indexed by tab position; UpdateRuby reads slots 1 to 3 and 6 to 10.
    /// </summary>
    public GameObject[] rudy;

    /// <summary>
    /// Last tab id passed to ChangeIndex; -1 before any tab is chosen.
    /// </summary>
    private int curIndex = -1;

    /// <summary>
    /// Points at mActiveManager's charge activity list once SetActivityPanelViewBtn runs.
    /// </summary>
    List<RechargeActivityItem> list = new List<RechargeActivityItem>();

    void Awake()
    {
        //先隐藏所有按钮
        HideGroups();
        //设定按钮回调
        UIEventListener.Get(btnClose).onClick = BtnClick;
        //当关闭面板需要关闭页面
        GameMain.Instance.evt.AddListener(NotiConst.CLOSEPANEL, ClosePanel);
    }

    void Start()
    {
        //先请求接口初始化（活动控制器mActiveManager相关的数据）
        GGameMsgProcess.GetInstance().SendGetAllPaymentActStatePack();
        GGameMsgProcess.GetInstance().SendGetAllChargeActivityPacket();

        UpdateRuby(null);
    }

    void OnEnable()
    {
        // Tabs are hidden again on every enable, so none shows until SetActivityPanelViewBtn runs.
        HideGroups();//首先隐藏按钮
        Singleton<DataPool>.Instance.updataReddot += this.UpdateRuby;
    }

    private void HideGroups()
    {
        //先隐藏全部按钮
        if (group.selects != null)
        {
            for (int i = 0; i < group.selects.Length; i++)
            {
                group.selects[i].gameObject.SetActive(false);
            }
        }
    }

    void OnDisable()
    {
        Singleton<DataPool>.Instance.updataReddot -= this.UpdateRuby;

        if (panel != null)
        {
            // Disabling the hub also closes the open child page and forgets it.
            GameTools.ClosePanelIDManage(panel.panelId);
            panel = null;
        }
    }

    #region 红点显示

    void UpdateRuby(object obj)
    {
        if (rudy[6] != null)
            rudy[6].SetActive(GameTools.GetRubyView(RubyType.ACT_VIP_RECHARGE_GIFT));
        if (rudy[1] != null)
            rudy[1].SetActive(GameTools.GetRubyView(RubyType.ACT_GROW_FUND));
        if (rudy[2] != null)
            rudy[2].SetActive(GameTools.GetRubyView(RubyType.ACT_LUCK_PACKAGE));
        if (rudy[3] != null)
            rudy[3].SetActive(GameTools.GetRubyView(RubyType.ACT_RECHARGE_CUMULATIVE));
        if (rudy[6] != null)
            rudy[6].SetActive(GameTools.GetRubyView(RubyType.SINGEL_RECHARGE_REWARD));
        if (rudy[7] != null)
            rudy[7].SetActive(GameTools.GetRubyView(RubyType.CONTINUOUS_RECHARGE_REWARD));
        if (rudy[8] != null)
            rudy[8].SetActive(GameTools.GetRubyView(RubyType.ACT_RECHARGE_GIFT_DIAMOND));
        if (rudy[9] != null)
            rudy[9].SetActive(GameTools.GetRubyView(RubyType.ACT_RECHARGE_CUMULATIVE_DIAMOND));
        if (rudy[10] != null)
            rudy[10].SetActive(GameTools.GetRubyView(RubyType.SINGEL_RECHARGE_REWARD_DIAMOND));
        // The accumulated-recharge marker is looked up by hierarchy path on each refresh and
        // skipped when that path is absent.
        GameObject v3Rudy = TransformHelper.FindChild(transform, "topRight/Scroll View/Grid/leijichognzhi_jgg/ruby");
        if (v3Rudy != null)
        {
            v3Rudy.SetActive(GameTools.GetRubyView(RubyType.ACT_RECHARGE_GIFT));
        }
    }

    #endregion

    #region 初始化下级的页面
    /// <summary>
    /// 初始化页面
    /// </summary>
    public void SetActivityPanelViewBtn()
    {
        // Offset from charge activity entry index to tab index. Tab 0 is the first-recharge gift
        // and tab 1 the payment state tab, so entry i drives tab i + 2.
        int num = 2;
        //先初始化一次
        if (group.selects != null)
        {
            for (int i = 0; i < group.selects.Length; i++)
            {
                group.selects[i].gameObject.SetActive(false);
            }


            //第一次充值，查看角色信息
            if (Singleton<DataPool>.Instance.acountInfo.first_recharge_gift == 1)
                group.selects[0].gameObject.SetActive(false);
            else
            {
                group.selects[0].gameObject.SetActive(true);
            }
            // A first_recharge_gift of 1 hides the first-recharge tab, and any other value shows
            // it. Only element 1 of the payment state list is read, for tab 1.
            List<bool> isOpenList = Singleton<DataPool>.Instance.mActiveManager.actPaymentStateList;
            group.selects[1].gameObject.SetActive(isOpenList[1]);

            list = Singleton<DataPool>.Instance.mActiveManager.actChargeStateList;
            for (int i = 0; i < list.Count; i++)
            {
                // Entries with id 1 or 6 are skipped, leaving their tabs hidden by the reset
                // above.
                if (list[i].entry_id == 1 || list[i].entry_id == 6)
                {
                    continue;
                }
                group.selects[i + num].gameObject.SetActive(list[i].is_open == 1);
                // A start_time of -1 shows the text for code 2031 instead of a countdown, and 0
                // hides the time label.
                if (list[i].start_time == -1)
                {
                    group.selects[i + num].transform.Find("timeLab").GetComponent<UILabel>().text = GameTools.GetErrCodeText(2031);
                    continue;
                }
                if (list[i].start_time == 0)
                {
                    group.selects[i + num].transform.Find("timeLab").gameObject.SetActive(false);
                    continue;
                }

                // ToLocalTime treats this Unspecified-kind epoch as UTC, so end_time seconds are
                // added to the epoch expressed in local time.
                DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, 0);
                dt = dt.ToLocalTime();//本来是标准时间 要变成本地时区时间
                // The remaining seconds are end time minus server time. Example: an end one hour
                // after server now gives ts.TotalSeconds of 3600. When the countdown ends,
                // TimeWarch calls endTime, which re-requests all charge activity states.
                DateTime endDate = dt.AddSeconds(list[i].end_time);
                //计算时间差               
                TimeSpan ts = endDate - GameTools.GetDateTimeFromServerTime();

                //需要时间倒计时的设置回调到TimeWarch
                group.selects[i + num].GetComponent<TimeWarch>().SetIntervalTime((int)ts.TotalSeconds, endTime, GameTools.GetErrCodeText(2033), string.Empty, true);
            }

            //默认显示第一个
            foreach (SelectBtn sbtn in group.selects)
            {
                // Walks the tabs in array order and selects the first visible one; if none is
                // visible, no callback is set and no child page opens.
                if (sbtn.gameObject.activeSelf)
                {
                    group.SetIndex(sbtn.GetComponent<SelectBtn>().index);
                    //设置group的回调到changeIndex()
                    group.callBack = ChangeIndex;

                    ChangeIndex(sbtn.GetComponent<SelectBtn>().index);
                    break;
                }
            }
        }

        // Asks the grid to lay out the tabs again after their visibility changed.
        UIGrid uiGrid = group.GetComponent<UIGrid>();
        if (uiGrid != null)
        {
            uiGrid.repositionNow = true;
        }
    }

    public void endTime()
    {
        GGameMsgProcess.GetInstance().SendGetAllChargeActivityPacket();
    }

    private void ClosePanel(object obj)
    {
        if (panel != null)
        {
            GameTools.ClosePanelIDManage(panel.panelId);
            panel = null;
        }
        //关闭当前节点
        GameTools.ClosePanelIDManage(PANEL_ID.ChargeActivityPanel);
    }

    /// <summary>
    /// 按钮组转换时回调函数
    /// </summary>
    /// <param name="id">当前点击的id</param>
    private void ChangeIndex(int id)
    {
        // The previous child page is closed before a new one opens; ids 1 and 11 and any unlisted
        // ids open nothing new.
        if (panel != null)
        {
            GameTools.ClosePanelIDManage(panel.panelId);
        }
        curIndex = id;
        // Starts as the grow-up fund id, but only the cases that call OpenPanelIDManage use it.
        PANEL_ID panelIndex = PANEL_ID.ChargeAct_Grow_Up_Fund;

        switch (id)
        {
            case 1:
                break;
            case 2:
                panelIndex = PANEL_ID.ChargeAct_Grow_Up_Fund;
                panel = GameTools.OpenPanelIDManage(panelIndex);
                break;
            case 3:
                panelIndex = PANEL_ID.ChargeAct_Luck_Gift;
                panel = GameTools.OpenPanelIDManage(panelIndex);
                break;
            case 4:
                panelIndex = PANEL_ID.ChargeAct_Daily_Recharge;
                panel = GameTools.OpenPanelIDManage(panelIndex);
                break;
            case 5:
                panelIndex = PANEL_ID.Actpayment_Daily_Recharge_Gift;
                panel = GameTools.OpenPanelIDManage(panelIndex);
                break;
            case 6:
                panelIndex = PANEL_ID.SingelRechargePanel;
                panel = GameTools.OpenPanelIDManage(panelIndex);
                break;
            case 7:
                panelIndex = PANEL_ID.ContinuousRechargePanel;
                panel = GameTools.OpenPanelIDManage(panelIndex);
                break;
            case 8:
                panelIndex = PANEL_ID.ChargeAct_Accumulat_Recharge_Diamond;
                panel = GameTools.OpenPanelIDManage(panelIndex);
                break;
            case 9:
                panelIndex = PANEL_ID.ChargeAct_Daily_Recharge_Diamond;
                panel = GameTools.OpenPanelIDManage(panelIndex);
                break;
            case 10:
                panelIndex = PANEL_ID.singelRechargeDiamondPanel;
                panel = GameTools.OpenPanelIDManage(panelIndex);
                break;
            case 11:
                break;
            case 12:
                panelIndex = PANEL_ID.LimitRecharge;
                panel = GameTools.OpenPanelIDManage(panelIndex);
                break;
            case 13:
                panelIndex = PANEL_ID.Activity_Recharge_To_Send_Gifts_2;
                panel = GameTools.OpenPanelIDManage(panelIndex);
                // Tab 13 also sends the expense gift request after opening its page.
                GGameMsgProcess.GetInstance().SendExpenseGiftMessage();
                break;
            case 14:
                panelIndex = PANEL_ID.Actpayment_First_Recharge_Gift;
                panel = GameTools.OpenPanelIDManage(panelIndex);
                break;
            case 15:
                panelIndex = PANEL_ID.Actpayment_Over_Recharge_Gift;
                panel = GameTools.OpenPanelIDManage(panelIndex);
                break;
            default:
                break;
        }
    }

    #endregion


    #region 生命周期

    void BtnClick(GameObject goObj)
    {
        //关闭子节点
        if (panel != null)
        {
            // Same close order as ClosePanel: the child first, then the hub.
            GameTools.ClosePanelIDManage(panel.panelId);
            panel = null;
        }
        //关闭当前节点
        GameTools.ClosePanelIDManage(PANEL_ID.ChargeActivityPanel);
    }

    void OnDestroy()
    {
        GameMain.Instance.evt.RemoveListener(NotiConst.CLOSEPANEL, this.ClosePanel);
    }

    #endregion
}
