/*
 * Hosts the first-recharge gift bag: a tab group whose tabs each open a separate child panel, plus
 * a close button. On enable, it asks the server for all payment activity states. ActiveManger
 * routes that reply to SetPaymentActivityPanelViewBtn, which picks the visible tabs and opens the
 * first one. Only one child panel is tracked at a time, in panel. Closing, whether by button or by
 * the CLOSEPANEL event, closes that child and then this panel.
 */
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using UnityEngine;
public class ActivityGiftBagPanel : MonoBehaviour
{
    public SelectGroup group;
    public GameObject btnClose;
    private List<bool> list = new List<bool>();
    public SelectBtn[] btns;
    private PanelUnit panel;
    public GameObject[] rubys;
    #region

    void Awake()
    {
        UIEventListener.Get(btnClose).onClick = BtnClick;
        // Registered for the object's lifetime and removed in OnDestroy rather than OnDisable, so
        // the listener stays registered while the panel is disabled.
        GameMain.Instance.evt.AddListener(NotiConst.CLOSEPANEL, ClosePanel);
    }

    void OnEnable()
    {
        // The red-dot handler is subscribed only while the panel is enabled; OnDisable removes it.
        Singleton<DataPool>.Instance.updataReddot += UpdateRubys;
        Core.GGameMsgProcess.GetInstance().SendGetAllPaymentActStatePack();
        // Applies the current red-dot state at once instead of waiting for the next change.
        UpdateRubys(null);
    }
    void OnDisable()
    {
        Singleton<DataPool>.Instance.updataReddot -= UpdateRubys;
    }
    public void UpdateRubys(object obj)
    {
        //首日充值
        if (rubys[0] != null)
            rubys[0].SetActive(GameTools.GetRubyView(RubyType.FIRST_RECHARGE));
    }
    //充值活动红点
    public void SetPaymentActivityPanelViewBtn()
    {
        if (group.selects != null)
        {
            for (int i = 0; i < group.selects.Length; i++)
            {
                group.selects[i].gameObject.SetActive(false);
            }
            list = Singleton<DataPool>.Instance.mActiveManager.actPaymentStateList;
            // Tab 1 follows index 1 of the cached state list, so that list needs at least two
            // entries.
            group.selects[1].gameObject.SetActive(list[1]);
            // Tab 0 is hidden only when the account has already made its first recharge and
            // claimed the first-recharge gift; in every other case it is shown.
            if (Singleton<DataPool>.Instance.acountInfo.is_first_recharge == 1)
            {
                if (Singleton<DataPool>.Instance.acountInfo.first_recharge_gift == 1)
                {
                    group.selects[0].gameObject.SetActive(false);
                }
                else
                {
                    group.selects[0].gameObject.SetActive(true);
                }
            }
            else
            {
                group.selects[0].gameObject.SetActive(true);
            }
            // Tabs are 1-based in the group and in ChangeIndex, so slot j is index j + 1. The
            // first visible slot is selected and its child panel opened. If no slot is visible,
            // the loop ends with j equal to the tab count and the whole panel closes.
            int j = 0;
            for (; j < group.selects.Length; j++)
            {
                if (group.selects[j].gameObject.activeSelf)
                {
                    group.SetIndex(j + 1);
                    group.callBack = ChangeIndex;
                    ChangeIndex(j + 1);
                    break;
                }
            }
            //没有打开的页签，关闭当前界面
            if (j == group.selects.Length)
                BtnClick(null);
        }
        UIGrid grid = group.GetComponent<UIGrid>();
        if (grid != null)
        {
            // Repositions the grid after the visibility changes so the layout matches which tabs
            // are now active.
            grid.Reposition();
            grid.repositionNow = true;
            NGUITools.SetDirty(grid.gameObject);
        }
    }
    #endregion
    #region
    public void ClosePanel(object obj)
    {
        // Works the same as BtnClick: closes the tracked child, clears the reference, then closes
        // this panel.
        if (panel != null)
        {
            GameTools.ClosePanelIDManage(panel.panelId);
            panel = null;
        }
        GameTools.ClosePanelIDManage(PANEL_ID.Activity_Payment_Panel);
    }
    #endregion

    #region Function
    private void ChangeIndex(int id)
    {
        if (panel != null)
        {
            // The previous child is closed before the next one opens, so at most one child stays
            // open; ids other than 1 and 2 open nothing.
            GameTools.ClosePanelIDManage(panel.panelId);
        }
        PANEL_ID panelId = PANEL_ID.Activity_Payment_Panel;
        switch (id)
        {
            //首充有礼
            case 1:
                panelId = PANEL_ID.Actpayment_First_Recharge_Gift;
                panel = GameTools.OpenPanelIDManage(panelId);
                break;
            //充值即返
            case 2:
                panelId = PANEL_ID.Actpayment_Over_Recharge_Gift;
                panel = GameTools.OpenPanelIDManage(panelId);
                break;
        }
    }

    /// <summary>
    /// 关闭按钮
    /// </summary>
    private void BtnClick(GameObject goObj)
    {
        if (panel != null)
        {
            GameTools.ClosePanelIDManage(panel.panelId);
            panel = null;
        }
        GameTools.ClosePanelIDManage(PANEL_ID.Activity_Payment_Panel);
    }
    #endregion

    private void OnDestroy()
    {
        GameMain.Instance.evt.RemoveListener(NotiConst.CLOSEPANEL, ClosePanel);
    }
}
