/*
 * Lists upgrade gift packs bought through the payment SDK, each with its stage progress, price,
 * discount flag, contents and a countdown to its end time. Awake requests the data, and
 * ReponseInit rebuilds one grid row per pack, naming each row by its list index. RechargeOnClick
 * reads that index back to find the pack, keeps it in cur_Vo and starts a payment. ShowRewardView
 * later reads cur_Vo to show what the pack holds. While the stored list is not empty, Update
 * refreshes every row's countdown each frame.
 */
using com.torlebex.xxjn.proto;
using System;
using UnityEngine;

public class UpgradeGiftActivityPanel : MonoBehaviour
{

    /// <summary>
    /// Holds the last response that had at least one pack; Update, UpdateEndTime and
    /// RechargeOnClick read its list.
    /// </summary>
    SC_UpgradeGiftActivity activityVo=null;
    UIGrid m_giftGrid;
    GameObject m_itemObj;
    /// <summary>
    /// Pack chosen by the last click; ShowRewardView needs it to be set first.
    /// </summary>
    private OneUpgradeGifg cur_Vo;
    void Awake()
    {
        m_giftGrid = TransformHelper.FindChild<UIGrid>(transform,"GiftGrid");
        m_itemObj = TransformHelper.FindChild(transform, "GiftItem");
        Core.GGameMsgProcess.GetInstance().SendGetUpgradeGiftInfo();
    }

    void CloseOnClick(GameObject go)
    {
        GameTools.ClosePanelIDManage(PANEL_ID.UpgradeGiftActivityPanel);
    }

    void Update()
    {
        if (activityVo != null && activityVo.list.Count > 0)
        {
            UpdateEndTime();
        }
    }

    public void ReponseInit(SC_UpgradeGiftActivity data)
    {
        ClearGiftItems();
        // An empty list leaves the grid cleared and adds no rows.
        if (data.list.Count == 0)
            return;
        activityVo = data;
        for (int i = 0; i < activityVo.list.Count; i++)
        {
            OneUpgradeGifg vo = activityVo.list[i];
            Transform item = NGUITools.AddChild(m_giftGrid.gameObject, m_itemObj).transform;
            item.gameObject.SetActive(true);
			TransformHelper.FindChild<UISprite>(item, "itemimg").spriteName = vo.icon+"";
            // The row's name is its list index, and RechargeOnClick parses it back to look up the
            // pack.
            item.name = i.ToString();
            TransformHelper.FindChild<UILabel>(item, "labTitle").text = vo.name;
            // Shows the next stage, capped at the total, e.g. stage 2 of 3 shows 3/3, and stage 3
            // of 3 also shows 3/3.
            int step = vo.stage + 1 > vo.totalStage ? vo.totalStage : vo.stage + 1;
            TransformHelper.FindChild<UILabel>(item, "Label_Stage").text = string.Format("step: {0}/{1}",step, vo.totalStage);
            // Packs with stages left show their price; the rest show Sold Out and get no click
            // handler below.
            TransformHelper.FindChild<UILabel>(item, "btn_name_C").text =  vo.stage < vo.totalStage ? vo.cost + LanguageMgr.Get("currencySymbol"):"Sold Out";
            GameObject colorFlag = TransformHelper.FindChild(item, "ColorFlag");
            if (vo.discountRate != 0 && colorFlag)
            {
                colorFlag.SetActive(true);
                TransformHelper.FindChild<UILabel>(colorFlag, "Label_Value").text = vo.discountRate + "%";
                colorFlag.GetComponent<UISprite>().color = GameTools.HexToColor(vo.discountColorFlag);
            }
            UIEventListener uiEvent = UIEventListener.Get(item.gameObject);
            // Reset before the stage check so that a sold-out row is left with no click handler.
            uiEvent.onClick = null;
            if (vo.stage < vo.totalStage)
                uiEvent.onClick = this.RechargeOnClick;
            UIGrid itemsGrid = TransformHelper.FindChild<UIGrid>(item, "Items");
            CommonReward reward = GetReward(vo);
            GameTools.ShowCommonReward(itemsGrid, reward);
        }
        m_giftGrid.repositionNow = true;
    }

    void ClearGiftItems()
    {
        for (int i = 0; i < m_giftGrid.transform.childCount; i++)
        {
            GameObject.Destroy(m_giftGrid.transform.GetChild(i).gameObject);
        }
    }

    /// <summary>
    /// Collects the pack's items as plain items, skipping id 0 and showing negative counts as 0,
    /// then adds diamond and gold amounts when they are positive.
    /// </summary>
    CommonReward GetReward(OneUpgradeGifg vo)
    {
        CommonReward reward = new CommonReward();
        for (int i = 0; i < vo.itemList.Count; i++)
        {
            int id = vo.itemList[i].itemId;
            if (0 == id) continue;
            int num = vo.itemList[i].num;
            reward.item.Add(new ItemDrop { type = (int)ENUM_ItemType.ENUM_ItemType_Item, itemId = id, num = num < 0 ? 0 : num });
        }
        if (vo.diamond > 0)
            reward.diamond = vo.diamond;
        if (vo.gold > 0)
            reward.gold = vo.gold;
        return reward;
    }

    /// <summary>
    /// When more than zero days remain, a four-part format is used, e.g. 1 day 2 h 3 min 4 s gives
    /// 01:02:03:04, while 2 h 3 min 4 s gives 02:03:04. The loop stops at the first pack that has
    /// no matching grid row.
    /// </summary>
    void UpdateEndTime()
    {
        DateTime currTime = GameTools.GetDateTimeFromServerTime();

        for (int i = 0; i < activityVo.list.Count; i++)
        {
            if (m_giftGrid.transform.childCount <= i) return;
            DateTime endTimeDT = GameTools.GetDateTimeFromNeedServerTime(activityVo.list[i].end_tm);
            TimeSpan leftSpan = endTimeDT - currTime;
            string timeStr;
            if (leftSpan.Days > 0)
                timeStr = string.Format("{0:d2}:{1:d2}:{2:d2}:{3:d2}", leftSpan.Days, leftSpan.Hours, leftSpan.Minutes, leftSpan.Seconds);
            else
                timeStr = string.Format("{0:d2}:{1:d2}:{2:d2}", leftSpan.Hours, leftSpan.Minutes, leftSpan.Seconds);
            TransformHelper.FindChild<UILabel>(m_giftGrid.transform.GetChild(i), "ActEndTimeLabel").text = LanguageMgr.Get("txtTimeRemaining") + timeStr;
        }
    }

    void RechargeOnClick(GameObject go)
    {
        // Depends on the row name being its index, as set in ReponseInit.
        int index = int.Parse(go.transform.name);
        cur_Vo = activityVo.list[index];
        PayInfo info = new PayInfo();
        info.type = (PAY_TYPE)DirRecharge.UpgradeGift;
        info.amount = cur_Vo.cost;
        info.roleId = Singleton<DataPool>.Instance.acountInfo.rolerId;
        info.roleName = Singleton<DataPool>.Instance.roleInfo.nickname;
        info.grade = Singleton<DataPool>.Instance.roleInfo.level;
        info.rechargeId =cur_Vo.entry_id;
        info.productName = cur_Vo.name;
        info.productDesc = cur_Vo.name;
        Debug.LogError("go.name --- "+go.name+"   cur_Vo.entry_id :"+ cur_Vo.entry_id);
        SDKManager.Pay(info);
    }




    /// <summary>
    /// Unlike GetReward, this keeps each entry's own type and does not skip id 0. Gold and diamond
    /// are added when they are non-zero.
    /// </summary>
    public void ShowRewardView()
    {
        CommonReward rewards = new CommonReward();
        for (int i = 0; i < cur_Vo.itemList.Count; i++)
        {
            rewards.item.Add(new ItemDrop { type = cur_Vo.itemList[i].type, itemId = cur_Vo.itemList[i].itemId, num = cur_Vo.itemList[i].num < 0 ? 0 : cur_Vo.itemList[i].num });
        }
        if (cur_Vo.gold != 0)
            rewards.gold = cur_Vo.gold;
        if (cur_Vo.diamond != 0)
            rewards.diamond = cur_Vo.diamond;
        Singleton<SceneMgr>.Instance.CreateCommandPanel(rewards, null);
    }
}
