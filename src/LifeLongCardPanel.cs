/*
 * Shows the lifetime card offer, whose settings come from recharge-store entry 10, and buys or
 * claims it. Both the button label and the click follow two RoleModel flags: lifelonId, where 0
 * leads to purchase and 1 to claiming, and lifelonRec, which says whether the reward has been
 * received. Awake finds and wires the button, and OnEnable refreshes the label every time the
 * panel is shown. DoubleReward is a static helper that doubles a reward in place for card owners.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
/// <summary>
/// 永久翎卡
/// </summary>
public class LifeLongCardPanel : MonoBehaviour {
    private GameObject m_lifelongBtn;
    private UILabel m_btnTxt;
    void Awake() {
        // The button and its Label child are located by hierarchy path, so renaming or moving them
        // in the prefab breaks these lookups.
        m_lifelongBtn = TransformHelper.FindChild(transform, "2D Sprite/life/lifeBtn");
        m_btnTxt = m_lifelongBtn.transform.Find("Label").GetComponent<UILabel>();
        UIEventListener.Get(m_lifelongBtn).onClick += BtnClick;
        transform.Find("BG").gameObject.SetActive(true);
    }
    void OnEnable() {
        InitView();
    }
    /// <summary>
    /// 刷新界面
    /// </summary>
    public void InitView() {
        CfgRechargeStoreVo cfgRechargeStoreVo = StaticDataPool.configRechargeStorePool.GetCfgRechargeStoreVo(10);
        // A value of 1 shows a claim text chosen by lifelonRec. Any other value shows the store
        // price followed by "NG".
        if(Singleton<RoleModel>.Instance.lifelonId == 1) {
            if(Singleton<RoleModel>.Instance.lifelonRec == 1) {
                //领取奖励
                m_btnTxt.text = GameTools.GetErrCodeText(2007);
            } else {
                //可领取
                m_btnTxt.text = GameTools.GetErrCodeText(2008);
            }
        } else {
            m_btnTxt.text = cfgRechargeStoreVo.cost.ToString() + "NG";
        }
    }
    /// <summary>
    /// 显示奖励
    /// </summary>
    public void showRewardTip() {
        CfgRechargeStoreVo cfgRechargeStoreVo = StaticDataPool.configRechargeStorePool.GetCfgRechargeStoreVo(10);
        CommonReward reward = new CommonReward();
        reward.item.Add(new ItemDrop() { itemId = cfgRechargeStoreVo.item_1, num = cfgRechargeStoreVo.item_1_num });
        Singleton<SceneMgr>.Instance.CreateCommandPanel(reward);
    }
    private void BtnClick(GameObject goObj) {
        string goName = goObj.name;
        switch(goName) {
        case "lifeBtn":
            // Only 0 starts a purchase, and on the obdavel platform the click does nothing at all.
            // The pay info is filled from store entry 10, with productName cut to the text before
            // the first space.
            if(Singleton<RoleModel>.Instance.lifelonId == 0) {
                //购买
                if(SDKManager.platform_type != PLATFORM_TYPE.obdavel) {
                    CfgRechargeStoreVo store = StaticDataPool.configRechargeStorePool.GetCfgRechargeStoreVo(10);
                    SDKManager.Pay(new PayInfo() { type = PAY_TYPE.PAY_TYPE_LONGCARD, amount = store.cost,
                        roleId = Singleton<DataPool>.Instance.acountInfo.rolerId,
                        roleName = Singleton<DataPool>.Instance.roleInfo.nickname,
                        grade = Singleton<DataPool>.Instance.roleInfo.level,
                        rechargeId = store.id,
                        productName = store.name.Split(' ')[0],
                        productDesc = store.desc_common,
                        googleId = store.googleId,
                        ios_id = store.ios_id,
                        samsung_id = store.samsung_id,
                        adjustTrackToken = store.adjustTrackToken
                    });
                }
            } else {
                // For an owned card, the reward request is sent only while lifelonRec is 0; once
                // it is 1, the click does nothing.
                if(Singleton<RoleModel>.Instance.lifelonRec == 0) {
                    //领取
                    Debug.LogError("领取请求");
                    Core.GGameMsgProcess.GetInstance().SendGetLongCardReward(10);
                }
            }
            break;
        }
    }
    /// <summary>
    /// 翻倍领取奖励
    /// </summary>
    /// <param name="reward">原始物品奖励</param>
    public static void DoubleReward(CommonReward reward) {
        // Mutates the passed reward in place, and only for card owners. Every currency field and
        // each item count is multiplied by 2, so 50 diamonds and two items of 3 become 100
        // diamonds and two items of 6. A null item list is skipped.
        if(Singleton<RoleModel>.Instance.lifelonId == 1) {
            reward.arenaScore = reward.arenaScore * 2;
            reward.diamond = reward.diamond * 2;
            reward.energy = reward.energy * 2;
            reward.gold = reward.gold * 2;
            reward.goldMulti = reward.goldMulti * 2;
            reward.jade = reward.jade * 2;
            if(reward.item != null) {
                for(int i = 0; i < reward.item.Count; ++i) {
                    reward.item[i].num = reward.item[i].num * 2;
                }
            }
        }
    }
}
