/*
 * Builds the growth-fund activity page from the server's fund status and the static fund config.
 * Start wires the buy button and requests the status. InitView, given that response, shows either
 * the buy button or the already-bought marker based on cost_rmb, gives each config row a state,
 * and hands the ordered list to the reusable drag-item spawner. currentVo links the page to its
 * rows: an item's claim click fills it in and showRewardTip reads it. BtnClick starts the
 * purchase, either as a direct packet followed by a fresh status request or through the SDK
 * payment call.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;

/// <summary>
/// 成长基金
/// </summary>
public class GrowUpFundPanel : MonoBehaviour {
	/** 按钮文本 */
	public UILabel btnLab;
    /** 按钮 */
    public UIButton buyBtn;
    /** 文本已激活 */
    public GameObject alreadyActive;
    /// <summary>
    /// 人物grid
    /// </summary>
    public UIGrid grid;
    /** 当前成长基金vo , 用来在显示奖励面板时获取奖励信息 */
    public CfgActGrowUpFundVo currentVo;
    /// <summary>
    /// Holds the last status response. InitView stores it here, and its role_buy list drives the
    /// per-row states.
    /// </summary>
    public GetGrowUpFundStatusResponse unit = null;

    /** 仅显示标示label */
    public UILabel labHKShowOnly = null;

    void OnEnable() {
    }

    void Start() {
        UIEventListener.Get(buyBtn.gameObject).onClick += BtnClick;
        Core.GGameMsgProcess.GetInstance().SendGetGrowUpFundStatesPacket();
    }

    public void OnDisable() {
    }

    /** 初始化界面
     * res  服务器返回的成长基金状态
     */
    public void InitView(GetGrowUpFundStatusResponse res) {
        labHKShowOnly.gameObject.SetActive(false);
        this.unit = res;

        List<CfgActGrowUpFundVo> poolAll = StaticDataPool.configActGrowUpFundPool.GetList();
        // Requires at least one config row. The first row's rmb price is put into the button text,
        // and BtnClick charges the same first row's price.
        btnLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2020), new string[] { poolAll[0].rmb.ToString() });

        // 购买按钮是否显示
        if(res.cost_rmb != 0) {
            // A nonzero cost_rmb is treated as "fund bought", so the marker replaces the buy
            // button.
            alreadyActive.SetActive(true);
            buyBtn.gameObject.SetActive(false);
        } else {
            alreadyActive.SetActive(false);
            buyBtn.gameObject.SetActive(true);
        }

        // 成长基金list 帮助index写法
        ArrayList dataList = new ArrayList();
        // Three buckets fix the display order: claimable rows first, then rows whose level is not
        // reached, then claimed rows, each kept in config order. Example: rows with levels 10, 20
        // and 30, role level 25, and the first row claimed give the order 20 (claimable), 30
        // (locked), 10 (claimed).
        ArrayList noDataList= new ArrayList();
        ArrayList alreadyDataList = new ArrayList();
        foreach(CfgActGrowUpFundVo vo in poolAll) {
            GrowUpFundInfo.GrowUpFundState state = GrowUpFundInfo.GrowUpFundState.NO_BUY;
            // 没有购买
            if(res.cost_rmb == 0) {
                state = GrowUpFundInfo.GrowUpFundState.NO_BUY;
                // When nothing has been bought, every row is NO_BUY and stays in config order.
                dataList.Add(new GrowUpFundInfo() { vo = vo, state = state });
            } else {
                // 服务器数据加入
                foreach(RoleBuy roleBuy in unit.role_buy) {
                    // Once the fund is bought, only rows with a matching role_buy entry are
                    // listed. Config rows with no entry are left out entirely, and the break keeps
                    // the first matching entry.
                    if(vo.id == roleBuy.entry_id) {
                        // 如果已经领取
                        if(roleBuy.buy == 1) {
                            state = GrowUpFundInfo.GrowUpFundState.BUY_ALREADY_GET;
                            alreadyDataList.Add(new GrowUpFundInfo(){ vo = vo,state = state });
                        } else {
                            // 没有领取, 等级满足
                            if(Singleton<DataPool>.Instance.roleInfo.level >= vo.level) {
                                // A row is claimable when it is not yet claimed and the role's
                                // level is at least the row's level; an equal level counts.
                                state = GrowUpFundInfo.GrowUpFundState.BUY_CAN_GET_NO_GET;
                                dataList.Add(new GrowUpFundInfo(){ vo = vo,state = state });
                            }
                            // 没有领取, 等级不满足
                            else {
                                state = GrowUpFundInfo.GrowUpFundState.BUY_CANNOT_GET;
                                noDataList.Add(new GrowUpFundInfo(){ vo = vo,state = state });
                            }
                        }
                        break;          // 出现第一次
                    }
                }
            }
        }

        // Appending the other two buckets after dataList produces the order described above.
        foreach(object obj in noDataList) {
            dataList.Add(obj);
        }

        foreach(object obj in alreadyDataList) {
            dataList.Add(obj);
        }

        // 初始化人物
        string greePath = UI.DragItem.growUpFund;
        // The spawner runs as a coroutine on GameMain, so the items may appear after InitView
        // returns.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems_Reuse(grid, dataList, greePath, 1));
    }

    /** 显示当前奖励 */
    public void showRewardTip() {
        CommonReward reward = new CommonReward();
        // Only the diamond amount is shown. currentVo must have been set by an item's claim click
        // first; otherwise it is null here.
        reward.diamond = currentVo.diamond;
        Singleton<SceneMgr>.Instance.CreateCommandPanel(reward);
    }

    /** 购买 */
    void BtnClick(GameObject goObj) {
        // The handler dispatches on the GameObject name, so the button object must be named
        // "buyBtn" for the purchase to start.
        switch(goObj.name) {
        case "buyBtn":
            #region 微端
            if(SDKManager.platform_type == PLATFORM_TYPE.obdavel) {
                BuyRechargePacket buyRechargePacket = new BuyRechargePacket();
                // obdavel branch: the id and order id are fixed, and the payment activity id comes
                // from constant config 39. The status request right after the send refreshes the
                // page once the server answers.
                buyRechargePacket.data.id = 1;
                buyRechargePacket.data.orderId = "1";
                CfgConstVo vo = StaticDataPool.configConstPool.GetCfgConstVo(39);
                buyRechargePacket.data.payment_act_id = vo.value;
                GameMain.Instance.Send(buyRechargePacket);
                Core.GGameMsgProcess.GetInstance().SendGetGrowUpFundStatesPacket();
            }
            #endregion
            #region 平台
            else {
                // Other platforms pay through the SDK. The payment charges the first config row's
                // rmb, is tagged as a growth-fund purchase, and uses recharge id 1.
                SDKManager.Pay(new PayInfo() { type = PAY_TYPE.GROW_FUND, amount = StaticDataPool.configActGrowUpFundPool._datapool[0].rmb, 
                    roleId = Singleton<DataPool>.Instance.acountInfo.rolerId, roleName = Singleton<DataPool>.Instance.roleInfo.nickname, 
                    grade = Singleton<DataPool>.Instance.roleInfo.level, rechargeId = 1,
                    productName = GameTools.GetErrCodeText(2192),
                    productDesc = GameTools.GetErrCodeText(2193),diamond = 1
                });
            }
            #endregion
            break;
        }
    }
}
