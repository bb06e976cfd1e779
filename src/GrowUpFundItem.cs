/*
 * Shows one growth-fund reward row and reacts to taps on it. InitModel takes a GrowUpFundInfo
 * built by GrowUpFundPanel and redraws the row. InitView uses the row's state to choose which of
 * the three button objects is visible and what colour the diamond amount gets. BtnClick reads the
 * same state: locked rows only show a tip, while a claimable row stores its config on the parent
 * GrowUpFundPanel and then sends the claim request, so the panel can later show that reward.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

/// <summary>
/// 成长基金按钮
/// </summary>
public class GrowUpFundItem : DragItemPanel {
    /** 数据 */
    public GrowUpFundInfo model = null;

    /** 人物名称 */
    public UILabel nameLab;
    /** 钻石数量 */
    public UILabel numLab;
    /** 按钮文本 */
    public UILabel cannotGetBtnLab;
    /** 未购买会显示的按钮, 不可领取 */
    public GameObject cannotGet;
    /** 可领取 */
    public GameObject get;
    /** 已领取 */
    public GameObject alreadyGet;

    void Start() {
        // Only the locked button and the claimable button get the handler. The claimed object has
        // none, and BtnClick has no BUY_ALREADY_GET case either.
        UIEventListener.Get(cannotGet).onClick += BtnClick;
        UIEventListener.Get(get).onClick += BtnClick;
    }

    /** 初始化数据 */
    public override void InitModel(object curargs) {
        // The cast throws if curargs is not a GrowUpFundInfo. model must be set before any click,
        // because BtnClick dereferences it.
        model = (GrowUpFundInfo)curargs;
        InitView();
    }

    /** 按钮点击处理
     * go   按下的按钮
     */
    public void BtnClick(GameObject goObj) {
        switch(model.state) {
        case GrowUpFundInfo.GrowUpFundState.NO_BUY:
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2022), 0);
            break;
        case GrowUpFundInfo.GrowUpFundState.BUY_CANNOT_GET:
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(14),0);
            break;
        case GrowUpFundInfo.GrowUpFundState.BUY_CAN_GET_NO_GET:
            // The parent panel is found through the current scene's panel table, so this works
            // only while the growth-fund panel is registered there. currentVo is set before the
            // request is sent, so showRewardTip shows this row's diamond amount.
            PanelUnit panelUnit = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ChargeAct_Grow_Up_Fund];
            panelUnit.mRoot.GetComponent<GrowUpFundPanel>().currentVo = model.vo;
            Core.GGameMsgProcess.GetInstance().SendGetGrowUpFundPacket(model.vo.id);
            break;
        }
    }

    /** 初始化界面 */
    public void InitView() {
        nameLab.text = model.vo.name;

        switch(model.state) {
        // 未购买
        case GrowUpFundInfo.GrowUpFundState.NO_BUY:
            // NGUI colour markup: white for rows that are not yet claimable, green in the
            // claimable and claimed branches.
            numLab.text = FixTool.GetArrStringToString("[ffffff]", model.vo.diamond.ToString(), "[-]");
            cannotGet.SetActive(true);
            cannotGetBtnLab.text = GameTools.GetErrCodeText(2204);
            get.SetActive(false);
            alreadyGet.SetActive(false);
            break;
            // 已经购买, 未到达等级, 不可领取
        case GrowUpFundInfo.GrowUpFundState.BUY_CANNOT_GET:
            numLab.text = FixTool.GetArrStringToString("[ffffff]", model.vo.diamond.ToString(), "[-]");
            cannotGet.SetActive(true);
            cannotGetBtnLab.text = GameTools.GetErrCodeText(2030);
            get.SetActive(false);
            alreadyGet.SetActive(false);
            break;
            // 可领取
        case GrowUpFundInfo.GrowUpFundState.BUY_CAN_GET_NO_GET:
            numLab.text = FixTool.GetArrStringToString("[00ff00]", model.vo.diamond.ToString(), "[-]");
            cannotGet.SetActive(false);
            get.SetActive(true);
            alreadyGet.SetActive(false);
            break;
            // 已经领取
        case GrowUpFundInfo.GrowUpFundState.BUY_ALREADY_GET:
            numLab.text = FixTool.GetArrStringToString("[00ff00]", model.vo.diamond.ToString(), "[-]");
            cannotGet.SetActive(false);
            get.SetActive(false);
            alreadyGet.SetActive(true);
            break;
        }
    }
}
