/*
 * Runs a continuous recharge page with one gift icon per day. Start wires the gift icons and the
 * action button and requests the activity state. InitView, given the response, sorts entries by
 * day, lights the reached or earned gifts and fills the progress bar. Clicking a gift makes its
 * entry current and redraws the action button, day label and reward grid. The action button claims
 * the current entry when the server lists it as claimable, and otherwise opens the VIP mall page.
 * Clicks read resAll and itemInfo, which InitView sets.
 */
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;

public class ContinuousRechargePanel : MonoBehaviour
{
    public UILabel labTitle;
    public UILabel labTimeDown;
    public UILabel labRechargeItemDay;

    [Header("礼包下的数字对象 从小到大排序")]
    public GameObject[] goGiftPackageNumOn;
    [Header("礼包图片颜色 从小到大排序")]
    public UISprite[] goGiftPackageSprite;

    public UIGrid gridRechargeItem;
    public GameObject btnRechargeItem;
    public UILabel labRechargeItemBtnName;
    

    /// <summary>
    /// Entry whose details and button are shown; InitView resets it to the lowest-day entry.
    /// </summary>
    private ActContinuousRechargeEntry itemInfo;
    private GetActContinuousRechargeResponse resAll;
    private int todayDay;
    private Transform m_bgs;
    private UISprite m_sliderSp;
    public UISprite[] selectSpes;
    


    void Awake() 
    {
        // Everything starts dimmed, with numbers hidden, gifts grey and selection frames hidden,
        // until InitView lights them.
        for (int i = 0; i < goGiftPackageNumOn.Length; i++)
            goGiftPackageNumOn[i].SetActive(false);

        for (int i = 0; i < goGiftPackageSprite.Length; i++)
            goGiftPackageSprite[i].color = Color.grey;

        for (int i = 0; i < selectSpes.Length; i++) {
            selectSpes[i].gameObject.SetActive(false);
        }

        m_bgs = TransformHelper.FindChild(transform, "bgs").transform;
        m_sliderSp = TransformHelper.FindChild<UISprite>(transform, "yellowBar");
    }

    void Start() 
    {
        for (int i = 0; i < goGiftPackageSprite.Length; i++)
            UIEventListener.Get(goGiftPackageSprite[i].gameObject).onClick = BtnClickCallBack;

        // The gift icons and the action button share one handler that dispatches on the GameObject
        // name.
        UIEventListener.Get(btnRechargeItem).onClick = BtnClickCallBack;

        Core.GGameMsgProcess.GetInstance().SendGetActContinuousRecharge();
    }

    /// <summary>
    /// 显示选择 SKINS/IMAGE_PC/豪放返利/xtz_x2.png
    /// </summary>
    /// <param name="idx"></param>
    void ShowSelectSp(int idx) {
        for (int i = 0; i < selectSpes.Length; i++) {
            // Only the frame at idx is shown; an out-of-range idx hides them all.
            selectSpes[i].gameObject.SetActive(idx == i);
        }
    }

    void BtnClickCallBack(GameObject go) 
    {
        switch (go.name) 
        {
            case "giftPackage1":
                // giftPackageN selects entries[N - 1], which after the sort in InitView is the
                // entry with the Nth-lowest day.
                itemInfo = resAll.entries[0];
                ShowSelectSp(0);
                InitRechargeItem();
                break;
            case "giftPackage2":
                itemInfo = resAll.entries[1];
                ShowSelectSp(1);
                InitRechargeItem();
                break;
            case "giftPackage3":
                itemInfo = resAll.entries[2];
                ShowSelectSp(2);
                InitRechargeItem();
                break;
            case "giftPackage4":
                itemInfo = resAll.entries[3];
                ShowSelectSp(3);
                InitRechargeItem();
                break;
            case "giftPackage5":
                itemInfo = resAll.entries[4];
                ShowSelectSp(4);
                InitRechargeItem();
                break;
            case "giftPackage6":
                itemInfo = resAll.entries[5];
                ShowSelectSp(5);
                InitRechargeItem();
                break;
            case "giftPackage7":
                itemInfo = resAll.entries[6];
                ShowSelectSp(6);
                InitRechargeItem();
                break;
            // An entry already claimed ignores the click. A claimable one sends a claim request
            // with its id, and any other opens the VIP mall page.
            case "rechargeBtn":
                //已经领取
                if (resAll.has_reward.Contains(itemInfo.id))
                    return;

                //可以领取
                if (resAll.can_reward.Contains(itemInfo.id))
                    GGameMsgProcess.GetInstance().SendGetActContinuousRechargeReward(itemInfo.id);
                else
                    GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.MainScene_VIPPanel);
                break;
        }
    }

    public void InitView(GetActContinuousRechargeResponse res) 
    {
        // Sorting in place by days ascending makes list position match gift icon position.
        res.entries.Sort(SortDay);
        this.resAll = res;
        itemInfo = res.entries[0];

        for (int i = 0; i < res.entries.Count; i++) 
        {
            ActContinuousRechargeEntry item = res.entries[i];
            // A gift is lit when claimed or claimable, and its inner Sprite child shows only when
            // claimed.
            if (res.has_reward.Contains(item.id) || res.can_reward.Contains(item.id))
            {
                goGiftPackageNumOn[i].SetActive(true);
                goGiftPackageSprite[i].color = Color.white;
                goGiftPackageSprite[i].transform.Find("Sprite").gameObject.SetActive(res.has_reward.Contains(item.id));
            }
        }
        // The current day's gift is lit even if not yet earned. The bar fill is (cur_day - 1) / 6:
        // day 1 gives 0, day 4 gives 0.5 and day 7 gives 1.
        goGiftPackageNumOn[res.cur_day - 1].SetActive(true);
        goGiftPackageSprite[res.cur_day - 1].color = Color.white;

        //表示几天了
        m_sliderSp.fillAmount = (res.cur_day - 1) / 6.0f;

        InitRechargeItem();
    }

    int SortDay(ActContinuousRechargeEntry x,ActContinuousRechargeEntry y) 
    {
        if (x.days < y.days) return -1;
        else if (x.days == y.days) return 0;
        else return 1;
    }

	private void InitRechargeItem()
	{
		// The button shows only once cur_day reaches the entry's day. Its label uses text 3217
		// when claimed, 3216 when claimable and 3215 otherwise.
		if (resAll.cur_day >= itemInfo.days)
		{
			btnRechargeItem.SetActive(true);

			if (resAll.has_reward.Contains(itemInfo.id))
				labRechargeItemBtnName.text = GameTools.GetErrCodeText(3217);
			else if (resAll.can_reward.Contains(itemInfo.id))
				labRechargeItemBtnName.text = GameTools.GetErrCodeText(3216);
			else
				labRechargeItemBtnName.text = GameTools.GetErrCodeText(3215);
		}
		else
			btnRechargeItem.SetActive(false);

		labRechargeItemDay.text = GameTools.GetErrCodeText(3218, new string[] { itemInfo.days.ToString() });


		ShowReward();

	}
	public void ShowReward(bool isShow = false)
	{
		CommonReward reward = new CommonReward();
		// Gold and diamond are set only when non-zero. Items (type 0) and ship equips (type 3)
		// with id 0 are dropped, and negative counts become 0.
		if (itemInfo.gold != 0) reward.gold = itemInfo.gold;
		if (itemInfo.diamond != 0) reward.diamond = itemInfo.diamond;

		for (int i = 0; i < itemInfo.items.Count; i++)
		{
			if (itemInfo.items[i].id != 0) reward.item.Add(new ItemDrop() { type = 0, itemId = itemInfo.items[i].id, num = itemInfo.items[i].num < 0 ? 0 : itemInfo.items[i].num });
		}

		for (int i = 0; i < itemInfo.ship_equips.Count; i++)
		{
			if (itemInfo.ship_equips[i].id != 0) reward.item.Add(new ItemDrop() { type = 3, itemId = itemInfo.ship_equips[i].id, num = itemInfo.ship_equips[i].num < 0 ? 0 : itemInfo.ship_equips[i].num });
		}


		// isShow opens a reward popup; otherwise the rewards are drawn into the page grid.
		if (isShow)
			Singleton<SceneMgr>.Instance.CreateCommandPanel(reward);
		else
			GameTools.ShowCommonReward(gridRechargeItem, reward);

        for (int i = 0; i < m_bgs.childCount; i++) {
            // Background slot i is active when the item count is at least i, so 2 items show slots
            // 0, 1 and 2.
            m_bgs.GetChild(i).gameObject.SetActive(reward.item.Count >= i);
        }
	}
    public void ShowRewardAndRefreshView() 
    {
        // Sends the same state request as Start after showing the claimed reward.
        ShowReward(true);

        //刷新数据
        Core.GGameMsgProcess.GetInstance().SendGetActContinuousRecharge();
    }
}
