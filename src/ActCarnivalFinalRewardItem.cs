/*
 * Defines the argument passed to each final-reward row and the row itself. The panel builds an
 * ActCarnivalFinalRewardItemInfo per config entry, and InitModel copies its parent, config, button
 * state and score into the row. initView then fills the labels, sets the buttons and lists the
 * rewards. Clicking either button records the row on the parent panel and sends the claim request
 * for the config id.
 */
using UnityEngine;
public class ActCarnivalFinalRewardItemInfo
{
    public ActCarnivalFinalRewardPanel parent;
    public Cfg_carnival_final cfg_carnival_final;
    public BtnState btnState;
    public int currScore;
    /// <summary>
    /// Selects which button a row shows: BtnNoTouch shows the get button with its collider off and
    /// greyed, BtnGet shows a clickable get button, and BtnFinish shows the finish button.
    /// </summary>
    public enum BtnState
    {
        BtnNoTouch,
        BtnGet,
        BtnFinish
    }
};
public class ActCarnivalFinalRewardItem : DragItemPanel
{
    public UIGrid grid;
    public UILabel labAwardName;
    public UILabel labScore;
    public GameObject btnGet;
    public GameObject btnFinish;

    public ActCarnivalFinalRewardPanel actCarnivalFinalRewardPanel;

    private Cfg_carnival_final cfgCarnivalFinal;
    private ActCarnivalFinalRewardItemInfo.BtnState btnState;
    private int currScore;
    public override void InitModel(object curargs)
    {
        UIEventListener.Get(btnGet).onClick = btnOnClick;
        UIEventListener.Get(btnFinish).onClick = btnOnClick;
        // The direct cast throws InvalidCastException if the argument is not an
        // ActCarnivalFinalRewardItemInfo.
        ActCarnivalFinalRewardItemInfo item = (ActCarnivalFinalRewardItemInfo)curargs;
        this.actCarnivalFinalRewardPanel = item.parent;
        this.cfgCarnivalFinal = item.cfg_carnival_final;
        this.btnState = item.btnState;
        this.currScore = item.currScore;
        initView();
    }
    public void initView()
    {
        labAwardName.text = cfgCarnivalFinal.desc;
        labScore.text = FixTool.GetArrStringToString(currScore.ToString(), "/", cfgCarnivalFinal.score.ToString());
        btnStates();
        showReward();
    }
    /// <summary>
    /// 显示奖励
    /// </summary>
    /// <param name="p">p为真时以弹窗显示奖励</param>
    public void showReward( bool p = false)
    {
        if (cfgCarnivalFinal == null) return;
        com.torlebex.xxjn.proto.CommonReward data = new com.torlebex.xxjn.proto.CommonReward();
        // Only nonzero config fields go into the reward, and negative item counts become 0; an
        // item slot whose id is 0 is skipped even when its count is set.
        if (cfgCarnivalFinal.gold!=0)
            data.gold = cfgCarnivalFinal.gold;
        if (cfgCarnivalFinal.diamond != 0)
            data.diamond = cfgCarnivalFinal.diamond;
        if (cfgCarnivalFinal.item_1 != 0)
            data.item.Add(new com.torlebex.xxjn.proto.ItemDrop { type = 0, itemId = cfgCarnivalFinal.item_1, num = cfgCarnivalFinal.item_1_num < 0 ? 0 : cfgCarnivalFinal.item_1_num });
        if (cfgCarnivalFinal.item_2 != 0)
            data.item.Add(new com.torlebex.xxjn.proto.ItemDrop { type = 0, itemId = cfgCarnivalFinal.item_2, num = cfgCarnivalFinal.item_2_num < 0 ? 0 : cfgCarnivalFinal.item_2_num });
        if (cfgCarnivalFinal.item_3 != 0)
            data.item.Add(new com.torlebex.xxjn.proto.ItemDrop { type = 0, itemId = cfgCarnivalFinal.item_3, num = cfgCarnivalFinal.item_3_num < 0 ? 0 : cfgCarnivalFinal.item_3_num });
        if (cfgCarnivalFinal.item_4 != 0)
            data.item.Add(new com.torlebex.xxjn.proto.ItemDrop { type = 0, itemId = cfgCarnivalFinal.item_4, num = cfgCarnivalFinal.item_4_num < 0 ? 0 : cfgCarnivalFinal.item_4_num });
        // The default call from initView draws into the row's grid.
        if (!p)
            GameTools.ShowCommonReward(grid, data);
        else
            Singleton<SceneMgr>.Instance.CreateCommandPanel(data);

    }
    private void btnStates()
    {
        // Both buttons are hidden first so only the one chosen by the state is visible. The
        // collider is set explicitly in each get case so that a state set earlier on the same
        // object does not carry over.
        btnGet.SetActive(false);
        btnFinish.SetActive(false);
        switch (btnState)
        {
            case ActCarnivalFinalRewardItemInfo.BtnState.BtnNoTouch:
                btnGet.SetActive(true);
                btnGet.GetComponent<Collider>().enabled = false;
                NGUITools.SetButtonStateGreyDisabled(btnGet.GetComponent<UIButton>());
                break;
            case ActCarnivalFinalRewardItemInfo.BtnState.BtnGet:
                btnGet.SetActive(true);
                btnGet.GetComponent<Collider>().enabled = true;
                break;
            case ActCarnivalFinalRewardItemInfo.BtnState.BtnFinish:
                btnFinish.SetActive(true);
                break;
        }
    }

    private void btnOnClick(GameObject go)
    {
        // The parent keeps this row as its current item before the request goes out; both buttons
        // share this handler.
        actCarnivalFinalRewardPanel.currActCarnivalFinalRewardItem = this;
        Core.GGameMsgProcess.GetInstance().Send_Get_Carnival_Final_Reward_packet(cfgCarnivalFinal.id);
    }

}
