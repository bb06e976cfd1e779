/*
 * VIP and recharge panel with two views chosen by isVipPanel: view[0] when true, view[1] when
 * false. Assigning isVipPanel fires isVipPanelChangeSignal with the old and new values.
 * OnisVipPanelChanged, subscribed in OnAddListener, swaps the views; OnEnable also applies the
 * current value directly. ShowVipView draws the current and next VIP level, the experience
 * progress and a tip, and runs again whenever RoleModel signals an update. The back button closes
 * the mall panel and asks the server to refresh each visible recharge-activity panel.
 */
using System;
using UnityEngine;
using TipHelper;
using DG.Tweening;
using Data.card_vo;
using MSGPacket;

public class VIPPanel : PanelUnit
{
    public UILabel preVipLabel;
    public UILabel vipLabel;
    public UISlider slider;
    public UILabel progressLabel;
    public GameObject maxTip;
    public GameObject notMaxTip;
    /// <summary>
    /// Always basePanel.view[2]; it is used only as the diamond-exchange popup.
    /// </summary>
    public GameObject RENLEVELExchangeView//兑换钻石的弹窗
    {
        get
        {
            return basePanel.view[2];

        }
    }


    private VipStoreSubPanel m_vipStoreSubPanel;
    private bool _isVipPanel;
    public bool isVipPanel
    {
        get { return _isVipPanel; }
        // Fires the signal on every assignment, even when the value does not change.
        set
        {
            var oldValue = _isVipPanel;
            _isVipPanel = value;
            if (isVipPanelChangeSignal != null)
                isVipPanelChangeSignal(oldValue, _isVipPanel);
        }
    }



    public Action<bool, bool> isVipPanelChangeSignal;

    public override void Init()
    {

    }

    /// <summary>
    /// Sets the mode before Show, so OnEnable finds the requested view already chosen.
    /// </summary>
    public void mShow(bool isVip)
    {
        isVipPanel = isVip;
        Show();
    }

    public override void Release()
    {

    }

    public override void InitWidget()
    {
        preVipLabel = mRoot.transform.Find("panel/ShowVipView/vipPreLabel").GetComponent<UILabel>();
        vipLabel = mRoot.transform.Find("panel/ShowVipView/vipLabel").GetComponent<UILabel>();
        progressLabel = mRoot.transform.Find("panel/ShowVipView/progressLabel").GetComponent<UILabel>();
        slider = mRoot.transform.Find("panel/ShowVipView/slider").GetComponent<UISlider>();
        m_vipStoreSubPanel= TransformHelper.FindChild<VipStoreSubPanel>(mRoot.transform, "chargePanel");
        maxTip = mRoot.transform.Find("panel/ShowVipView/maxTip").gameObject;
        notMaxTip = mRoot.transform.Find("panel/ShowVipView/notMaxTip").gameObject;
        // Both tips start hidden; ShowVipView turns on exactly one.
        maxTip.SetActive(false);
        notMaxTip.SetActive(false);

        //注册点击事件
        foreach (var item in basePanel.btns)
            UIEventListener.Get(item).onClick += BtnClick;
    }

    public override void OnEnable()
    {
        ShowVipView();
        // Applied directly here because the signal fires only when isVipPanel is assigned, not
        // when the panel is enabled.
        OnisVipPanelChanged( false, isVipPanel);
    }
    /// <summary>
    /// Does nothing if no VipStoreSubPanel was found under "chargePanel"; otherwise it calls
    /// getCharge with null.
    /// </summary>
    public void GetRechargeReturn()
    {
        if(m_vipStoreSubPanel!=null)
        m_vipStoreSubPanel.getCharge(null);
    }
    protected override void OnAddListener()
    {
        Singleton<RoleModel>.Instance.updateSignal += OnRoleModelUpdate;
        isVipPanelChangeSignal += OnisVipPanelChanged;
    }

    protected override void OnRemoveListener()
    {
        Singleton<RoleModel>.Instance.updateSignal -= OnRoleModelUpdate;
        isVipPanelChangeSignal -= OnisVipPanelChanged;
    }

    private void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "backBtn":
                GameTools.ClosePanelIDManage(PANEL_ID.MainScene_MallPanel);
                // Each check below indexes the scene's panel table directly, so every listed
                // PANEL_ID must have an entry there. A request is sent only for panels that are
                // currently visible.
                PanelUnit actPayment = SceneMgr.Instance.current.panels[PANEL_ID.Actpayment_First_Recharge_Gift];
                if (actPayment.isVisable)
                {
                    ActPaymentFirstRechargeGiftPanel actPaymentFirstPanel = actPayment.mRoot.GetComponent<ActPaymentFirstRechargeGiftPanel>();
                    actPaymentFirstPanel.SetBtnState();
                }
                if (SceneMgr.Instance.current.panels[PANEL_ID.ChargeAct_Week_Month_card].isVisable) {
                    Core.GGameMsgProcess.GetInstance().SendGetWeekMonthCardState();
                    Core.GGameMsgProcess.GetInstance().SendGetLongCardState();
                }
                if (SceneMgr.Instance.current.panels[PANEL_ID.ChargeAct_Accumulat_Recharge].isVisable) {
                    Core.GGameMsgProcess.GetInstance().SendRechargeGiftMessage();//商城关闭之后发送一次
                }
                if (SceneMgr.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge].isVisable) {
                    Core.GGameMsgProcess.GetInstance().SendGetDailyRechargeStatePacket();
                }

                if (SceneMgr.Instance.current.panels[PANEL_ID.ChargeAct_Accumulat_Recharge_Diamond].isVisable) {
                    Core.GGameMsgProcess.GetInstance().SendRechargeGiftDiamondMessage();
                }
                if (SceneMgr.Instance.current.panels[PANEL_ID.ChargeAct_Daily_Recharge_Diamond].isVisable) {
                    Core.GGameMsgProcess.GetInstance().SendGetDailyRechargeStateDiamondPacket();
                }


                PanelUnit ChargeActPanel = SceneMgr.Instance.current.panels[PANEL_ID.ChargeActivityPanel];
                if (ChargeActPanel.isVisable) {
                    // Inside the charge-activity panel, VIP gift states are refreshed only while
                    // its vipRewardPanel sub-view is active.
                    if (ChargeActPanel.mRoot.GetComponent<ChargeActPanel>().vipRewardPanel.activeSelf) {
                        Core.GGameMsgProcess.GetInstance().SendGetVIPRechargeGiftStatesPacket();
                    }
                }
                break;

            case "vipBtn":
                // Assigning the property fires isVipPanelChangeSignal, and that swaps view[0] and
                // view[1].
                isVipPanel = true;
                break;
            case "chargeBtn":
                isVipPanel = false;
                break;
            case "molBtn"://显示兑换界面
                RENLEVELExchangeView.SetActive(true);
                break;
            case "confirmBtn"://点击兑换钻石
                // The exchange request is a PAY_TYPE_GOLD payment with amount 0 and diamond 1,
                // left with empty product ids. The popup is hidden before SDKManager.Pay is
                // called.
                PayInfo payInfo_mol = new PayInfo();
                payInfo_mol.type = PAY_TYPE.PAY_TYPE_GOLD;
                payInfo_mol.amount = 0.0f;//充钻石类型没有外部交易，全靠机器币要钻石
                payInfo_mol.roleId = Singleton<DataPool>.Instance.acountInfo.rolerId;
                payInfo_mol.roleName = Singleton<DataPool>.Instance.roleInfo.nickname;
                payInfo_mol.grade = Singleton<DataPool>.Instance.roleInfo.level;
                payInfo_mol.rechargeId = 0;
                payInfo_mol.productName = GameTools.GetErrCodeText(508);
                payInfo_mol.productDesc = "";
                payInfo_mol.googleId = "";
                payInfo_mol.ios_id = "";
                payInfo_mol.samsung_id = "";
                payInfo_mol.adjustTrackToken = "";
                payInfo_mol.diamond = 1;
                RENLEVELExchangeView.SetActive(false);
                SDKManager.Pay(payInfo_mol);
                break;
            case "cancelBtn":
                RENLEVELExchangeView.SetActive(false);
                break;
        }
    }

    public void OnRoleModelUpdate(RoleModel role)
    {
        ShowVipView();
    }

    private void ShowVipView()
    {
        int curLv = Singleton<RoleModel>.Instance.vipLv;
        int maxLv = StaticDataPool.configVipPool.MaxVipLevel;
        int curTotoalExp = Singleton<RoleModel>.Instance.getCurTotoalExp();
        // The next level is capped at the maximum. For example, with a maximum of 15, curLv 5
        // gives nextLv 6, while curLv 15 gives nextLv 15 and both labels show 15.
        int nextLv = Mathf.Min(curLv + 1, maxLv);
        int nextTotoalExp = Singleton<RoleModel>.Instance.getVipTotalExp(nextLv);
        preVipLabel.text = GameTools.GetErrCodeText(8161, curLv.ToString());
        if (curLv >= maxLv)
            vipLabel.text = GameTools.GetErrCodeText(8161, curLv.ToString());
        else
            vipLabel.text = GameTools.GetErrCodeText(8161, (curLv + 1).ToString());
        progressLabel.text = GameTools.GetErrCodeText(8164, curTotoalExp.ToString(), nextTotoalExp.ToString());
        // At the maximum level only maxTip shows, with text 8162; below it, notMaxTip shows the
        // next level and the experience still needed.
        if (curLv == maxLv)
        {
            notMaxTip.SetActive(false);
            maxTip.SetActive(true);
            //当前优惠
            maxTip.transform.Find("label1").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8162, maxLv.ToString());
        }
        else
        {
            maxTip.SetActive(false);
            notMaxTip.SetActive(true);
            //下一级优点
            switch (GameMainConfig.Instance.countries_version)
            {
                case Countries_Version.Normal:
                    // The remaining experience is next total minus current total; for example, 300
                    // - 120 gives 180. A countries_version not listed in the switch leaves label2
                    // unchanged.
                    notMaxTip.transform.Find("label2").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8163, (nextTotoalExp - curTotoalExp).ToString());
                    break;
                case Countries_Version.KR:
                case Countries_Version.EUR:
                    notMaxTip.transform.Find("label2").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8163, (nextTotoalExp - curTotoalExp).ToString());
                    break;
            }
            notMaxTip.transform.Find("label1").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8161, nextLv.ToString());
        }
        // Fraction of the next level's total experience; for example, 120 of 300 gives 0.4. At the
        // maximum level it compares against the maximum level's own total.
        slider.value = (curTotoalExp * 1.0f / nextTotoalExp);
    }

    public void OnisVipPanelChanged(bool oldValue, bool newValue)
    {
        // Exactly one of the two views is active at a time; oldValue is not used.
        basePanel.view[0].SetActive(newValue);
        basePanel.view[1].SetActive(!newValue);
    }
}
