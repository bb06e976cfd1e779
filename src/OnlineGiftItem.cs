/*
 * Draws one row of the online-gift list. The panel passes an OnlineGiftItemInfo to InitModel,
 * which copies it into private fields and draws the row: condition text, button state and reward
 * icons. Only the row whose id equals RoleModel.onlineId runs a countdown, and when it ends the
 * row becomes claimable. A click records the row on the parent panel and then sends the claim
 * request.
 */
using System;
using UnityEngine;

public class OnlineGiftItemInfo
{
    public Cfg_Online_Gift cfg_Online_Gift;
    /// <summary>
    /// Starting state of the row's buttons; InitModel copies it, and later changes happen only in
    /// the row.
    /// </summary>
    public OnlineGiftItem.BtnState btnState;
    /// <summary>
    /// Countdown length handed to TimeWarch; it is used only by the row that matches onlineId.
    /// </summary>
    public int intervalTime;
    public OnlineGiftPanel parent;
}

public class OnlineGiftItem : DragItemPanel
{
    /// <summary>
    /// What each state shows, from initBtnState: No_touch is a greyed claim button that cannot be
    /// clicked, Hide is the countdown alone, Get is the claim button, and Get_finish is the
    /// finished marker.
    /// </summary>
    public enum BtnState
    {
        Btn_No_touch,
        Btn_Hide,
        Btn_Get,
        Btn_Get_finish
    }
    public GameObject btnGet;
    public GameObject btnFinal;
    public TimeWarch time;
    public UILabel labTimeCondition;
    public UIGrid grid;

    /// <summary>
    /// Private copies of the info fields, so the info object is not read again after InitModel.
    /// </summary>
    private Cfg_Online_Gift cfgOnlineGift;
    private BtnState btnState;
    private int intervalTime;
    private OnlineGiftPanel onlineGiftPanel;


    public override void InitModel(System.Object curargs)
    {
        OnlineGiftItemInfo info = (OnlineGiftItemInfo)curargs;
        this.cfgOnlineGift = info.cfg_Online_Gift;
        this.btnState = info.btnState;
        this.intervalTime = info.intervalTime;
        this.onlineGiftPanel = info.parent;
        this.initView();
    }

    public void initView()
    {

        // Plain assignment replaces any earlier handler, so calling initView again does not stack
        // clicks.
        UIEventListener.Get(this.btnGet).onClick = this.btnOnClick;
        this.initLabel();
        this.initBtnState();
        this.showReward();
    }

    private void initLabel()
    {

        // Error-code text 3030 with the gift's num filled in as its argument.
        this.labTimeCondition.text = GameTools.GetErrCodeText(3030, this.cfgOnlineGift.num.ToString());

        // Only the gift currently being timed shows a countdown; other rows keep their static
        // state.
        if (this.cfgOnlineGift.id == Singleton<RoleModel>.Instance.onlineId)
        {
            // endTime is passed as the finish callback, so the state change happens when the timer
            // ends.
            this.time.SetIntervalTime(intervalTime, this.endTime);
            Debug.LogError(intervalTime);
        }
    }

    private void endTime()
    {
        this.btnState = BtnState.Btn_Get;
        // Redraws at once from the new Get state.
        this.initBtnState();
        //在线时间为0时，重置cd时间，避免剩余时间为0进入瞬间cd,这里逻辑比较复杂，建议仔细看
        Singleton<OnlineGiftModel>.Instance.cdTotalTime = 0;
    }

    private void initBtnState()
    {
        // Everything is hidden first, so each case only has to turn on what it shows.
        this.btnFinal.SetActive(false);
        this.btnGet.SetActive(false);
        this.time.gameObject.SetActive(false);

        switch (this.btnState)
        {
            case BtnState.Btn_No_touch:
                this.btnFinal.SetActive(false);
                this.btnGet.SetActive(true);
                // The collider is turned off so the greyed button takes no clicks even while
                // visible.
                this.btnGet.GetComponent<Collider>().enabled = false;
                NGUITools.SetButtonStateGreyDisabled(this.btnGet.GetComponent<UIButton>());
                break;
            case BtnState.Btn_Hide:
                this.btnFinal.SetActive(false);
                this.btnGet.SetActive(false);
                this.time.gameObject.SetActive(true);
                break;
            case BtnState.Btn_Get:
                this.btnFinal.SetActive(false);
                this.btnGet.SetActive(true);
                this.time.gameObject.SetActive(false);
                break;
            case BtnState.Btn_Get_finish:
                this.btnFinal.SetActive(true);
                this.btnGet.SetActive(false);
                this.time.gameObject.SetActive(false);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// With p false the rewards are drawn into this row's grid; with p true they open in a command
    /// panel.
    /// </summary>
    public void showReward(bool p = false)
    {
        if (this.cfgOnlineGift == null)
            return;
        com.torlebex.xxjn.proto.CommonReward cr = new com.torlebex.xxjn.proto.CommonReward();
        // Zero amounts are left unset, so only nonzero currencies appear in the reward.
        if (this.cfgOnlineGift.diamond != 0)
            cr.diamond = this.cfgOnlineGift.diamond;
        if (this.cfgOnlineGift.gold != 0)
            cr.gold = this.cfgOnlineGift.gold;
        // Slots with item id 0 are skipped, and a negative count is shown as 0. Type 0 is the item
        // kind.
        if (this.cfgOnlineGift.item_1 != 0)
            cr.item.Add(new com.torlebex.xxjn.proto.ItemDrop { type = 0, itemId = this.cfgOnlineGift.item_1, num = this.cfgOnlineGift.item_1_num < 0 ? 0 : this.cfgOnlineGift.item_1_num });
        if (this.cfgOnlineGift.item_2 != 0)
            cr.item.Add(new com.torlebex.xxjn.proto.ItemDrop { type = 0, itemId = this.cfgOnlineGift.item_2, num = this.cfgOnlineGift.item_2_num < 0 ? 0 : this.cfgOnlineGift.item_2_num });
        if (this.cfgOnlineGift.item_3 != 0)
            cr.item.Add(new com.torlebex.xxjn.proto.ItemDrop { type = 0, itemId = this.cfgOnlineGift.item_3, num = this.cfgOnlineGift.item_3_num < 0 ? 0 : this.cfgOnlineGift.item_3_num });
        if (this.cfgOnlineGift.item_4 != 0)
            cr.item.Add(new com.torlebex.xxjn.proto.ItemDrop { type = 0, itemId = this.cfgOnlineGift.item_4, num = this.cfgOnlineGift.item_4_num < 0 ? 0 : this.cfgOnlineGift.item_4_num });
        if (!p)
            GameTools.ShowCommonReward(this.grid, cr);
        else
        {
            SceneMgr.Instance.CreateCommandPanel(cr);
        }



    }
    private void btnOnClick(GameObject go)
    {
        // Set before sending, so the panel knows which row was claimed when the request goes out.
        onlineGiftPanel.currOnlineGiftItem = this;
        Core.GGameMsgProcess.GetInstance().SendOnlineGift();
    }

}
