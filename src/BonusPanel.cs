/*
 * Runs the bonus screen's tab bar. On init it hides every tab button and asks the server for
 * activity state; SetActivityPanelViewBtn, which takes a GetFuLiActStateResponse, then shows the
 * allowed tabs, selects defaultSelectBtnId and opens its sub-panel through ChangeIndex. UpdateRuby
 * refreshes the six red-dot indicators in basePanel.view[0..5]: once at init, then on each
 * DataPool updataReddot event while the panel is enabled. Both the close button and a CLOSEPANEL
 * event close PANEL_ID.BonusPanel.
 */
using Core;
using Data;
using UnityEngine;

public class BonusPanel : GroupListPanel
{
    /// <summary>
    /// Passed both to group.SetIndex and to ChangeIndex, whose cases run 1 to 6, so a value outside
    /// 1..6 selects a button but opens no sub-panel.
    /// </summary>
    [Header("进入时默认选中的id， 与SelectBtn脚本中的index对应")]
    public int defaultSelectBtnId = 1;
    public SelectGroup group;
    private GameObject btnClose;
    private PanelUnit panel;
   public override void InitWidget()
    {
        // hideBtns and SetActivityPanelViewBtn index group.selects, so group must be found before
        // either runs.
        group = TransformHelper.FindChild<SelectGroup>(mRoot.transform, "Grid");
        btnClose = TransformHelper.FindChild(mRoot.transform, "fanghuiB");
        UIEventListener.Get(btnClose).onClick = BtnClick;
        GameMain.Instance.evt.AddListener(NotiConst.CLOSEPANEL,ClosePanel);
        // Every tab starts hidden; only SetActivityPanelViewBtn turns tabs back on.
        hideBtns();
        GGameMsgProcess.GetInstance().SendGetFuLiActState();
        // The updataReddot subscription added in OnEnable reacts only to later events, so the
        // indicators are drawn once here.
        UpdateRuby();
    }
   public override void OnDisable() {
        base.OnDisable();
        DataPool.Instance.updataReddot -= UpdateRuby;
        GameMain.Instance.evt.RemoveListener(NotiConst.CLOSEPANEL, ClosePanel);
    }
   public override void OnEnable() {
       base.OnEnable();
       DataPool.Instance.updataReddot += UpdateRuby;
   }
   /// <summary>
   /// 更新红点
   /// </summary>
   /// <param name="obj"></param>
   private void UpdateRuby(object obj=null) {
      // 签到  体力 
      if (GameTools.GetRubyView(RubyType.SIGN)) basePanel.view[0].SetActive(true);
       else  basePanel.view[0].SetActive(false);
      // Index 0 is the sign-in dot and index 1 the energy dot; indexes 2 to 5 follow the order in
      // the comment below.
      if (GameTools.GetRubyView(RubyType.ENERGY)) basePanel.view[1].SetActive(true);
      else basePanel.view[1].SetActive(false);
      //  在线礼包 7日登录 开服礼包 冲级  转盘
      if (GameTools.GetRubyView(RubyType.ONLINE_GIFT))
      {
          basePanel.view[2].SetActive(true);
          // While the online-gift dot is shown, the flag set on the next line makes
          // OnlineGiftPanel.addItems recompute cdTotalTime from the server time on its next build
          // and then clear the flag.
          Singleton<RoleModel>.Instance.onlineLeftSecs = 0;// ***** 有可领取图标的一个标注  *****
          Singleton<OnlineGiftModel>.Instance.isReserLastCDStartTime = true;// ***** 13级达成时，对时间的一个重设，防止玩家等级达成后计时不准确（在逻辑中对isReserLastCDStartTime做了初始化为true）,然后就到了BonusPanel中，在这里面赋值为true，使之无论服务器传来什么时间值，本地都不会变化（在OnlineGiftItem小物体中进行了比较）
      }
      else basePanel.view[2].SetActive(false);
      if (GameTools.ShowWealLoginRuby()) basePanel.view[3].SetActive(true);
      else  basePanel.view[3].SetActive(false);
      if (GameTools.ShowWealLevelRuby()) basePanel.view[4].SetActive(true);
      else basePanel.view[4].SetActive(false);
      if (GameTools.ShowWealDialRuby()) basePanel.view[5].SetActive(true);
      else basePanel.view[5].SetActive(false);
      
     
   }

   private void hideBtns()
   {
       for (int i = 0; i < group.selects.Length; i++)
       {
           group.selects[i].gameObject.SetActive(false);
       }
   }



    /// <summary>
    /// Tabs 0 to 2 are always shown. Tab 3 needs seven_reward == 1 and a role level at least client
    /// const 73. Tab 4 needs level_reward == 1 and a level at least const 75. Tab 5 needs only
    /// level at least const 74. For example, level_reward 0 hides tab 4 at any level.
    /// </summary>
    public void SetActivityPanelViewBtn(com.torlebex.xxjn.proto.GetFuLiActStateResponse res)
    {
         if (group.selects != null)
         { 
             group.selects[0].gameObject.SetActive(true);
             group.selects[1].gameObject.SetActive(true);
             //在线礼包，开服礼包，7日登陆，开服冲级按是否领取显示
             group.selects[2].gameObject.SetActive(true);
             group.selects[3].gameObject.SetActive(res.seven_reward == 1 && (DataPool.Instance.roleInfo.level >= GameTools.GetConstForClientValue(73)));
             group.selects[4].gameObject.SetActive(res.level_reward == 1 && (DataPool.Instance.roleInfo.level >= GameTools.GetConstForClientValue(75)));
             group.selects[5].gameObject.SetActive(DataPool.Instance.roleInfo.level >= GameTools.GetConstForClientValue(74));//转盘
          
        
             // callBack is assigned after SetIndex, so the default sub-panel is opened by the
             // explicit ChangeIndex call that follows; later taps go through callBack.
             this.group.SetIndex(defaultSelectBtnId);
             group.callBack = ChangeIndex;
             this.ChangeIndex(defaultSelectBtnId);
         }
         // Runs even when selects is null; changing button visibility leaves gaps until the grid
         // is repositioned.
         var uiGrid = this.group.GetComponent<UIGrid>();
         if (uiGrid != null)
         {
             uiGrid.Reposition();
             uiGrid.repositionNow = true;
         }
    }

    /// <summary>
    /// Maps ids 1 to 6 onto sub-panels; any other id leaves the current sub-panel as it is.
    /// </summary>
    public void ChangeIndex(int id)
    {
        switch (id)
        {
            case 1:
                this.ShowSub(PANEL_ID.Bonus_OnlineGiftPanel);
                break;
            case 2:
                this.ShowSub(PANEL_ID.WEALPANEL_BuGei);
                break;
            case 3:
                this.ShowSub(PANEL_ID.WEALPANEL_QianDao);
                break;
            case 4:
                this.ShowSub(PANEL_ID.Bonus_SevenDaysPanel);
                break;
          
            case 5:
                this.ShowSub(PANEL_ID.Bonus_LevelUpPanel);
                break;
            case 6:
                this.ShowSub(PANEL_ID.Activity_Dialpanel);
                break;
        }
    }

    /// <summary>
    /// Sets enabled on the close button's collider and on the colliders of tabs 0 to 4 to the
    /// argument as given, so true makes them clickable; tab 5 is not touched.
    /// </summary>
    public void SetCloseButtonDisable(bool isDisable)
    {
        BoxCollider box = btnClose.GetComponent<BoxCollider>();
        box.enabled = isDisable;
        box = group.selects[0].GetComponent<BoxCollider>();
        box.enabled = isDisable;
        box = group.selects[1].GetComponent<BoxCollider>();
        box.enabled = isDisable;
        box = group.selects[2].GetComponent<BoxCollider>();
        box.enabled = isDisable;
        box = group.selects[3].GetComponent<BoxCollider>();
        box.enabled = isDisable;
        box = group.selects[4].GetComponent<BoxCollider>();
        box.enabled = isDisable;
    }

    private void ClosePanel(System.Object obj)
    {
        GameTools.ClosePanelIDManage(PANEL_ID.BonusPanel);

    }
    private void BtnClick(GameObject goObj)
    {
        GameTools.ClosePanelIDManage(PANEL_ID.BonusPanel);
    }
}
