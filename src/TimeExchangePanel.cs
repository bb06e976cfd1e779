/*
 * Shows one row of a limited-time exchange: the items received, the items paid, how many exchanges
 * remain, and a mask that covers the row when it cannot be used. InitModel unpacks a
 * TimeExchangeItemInfo into InitView and then ShowMark. InitView fills the grids and counters, and
 * ShowMark uses the row's day to decide whether the button collider is enabled. OnExchangeBtn asks
 * for confirmation and sends the exchange request. On a successful response,
 * OnResponseTimeExchangeItem raises the local count, shows the reward popup and refreshes the
 * counter, so roleNums is the state these methods share.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class TimeExchangePanel : DragItemPanel
{
    public UIGrid outcomeGrid;
    public UIGrid costGrid;
    public BoxItemGrid gridItem;
    public GameObject btnExchange;
    public UILabel labExchangeNum;
    public UILabel labExchangeNumText;
	private UILabel m_limitedTxt;

	public UISprite sprMask;

    public TimeExchangeItem timeExchangeItem;

    /// <summary>
    /// Number of exchanges this role has already made for the item; it is set from RoleNum in
    /// InitView and raised by one for each successful response.
    /// </summary>
    private int roleNums = 0;
    public LimitedTimeExchangePanel timeExchangePanel = default(LimitedTimeExchangePanel);
	UILabel label_Name;
    void Awake()
    {
        label_Name = TransformHelper.FindChild<UILabel>(transform, "Label_Name");
        m_limitedTxt = TransformHelper.FindChild<UILabel>(transform, "limitedTxt");
        // Clicks on the row itself reach OnExchangeBtn in either branch below; when btnExchange
        // exists, its clicks are routed there as well.
        UIEventListener.Get(gameObject).onClick = OnExchangeBtn;
        if (btnExchange)
            UIEventListener.Get(btnExchange).onClick = OnExchangeBtn;
        else
            UIEventListener.Get(gameObject).onClick = OnExchangeBtn;
    }

    public override void InitModel(object curargs)
    {
        var view = (TimeExchangeItemInfo)curargs;
        // InitView has to run before ShowMark, because ShowMark reads timeExchangeItem, which
        // InitView assigns.
        InitView(view.timeExchangeItem, view.roleNum, view.timeExchangePanel);
        ShowMark(view.roleNum, view.day);
    }


    public void InitView(TimeExchangeItem item, RoleNum roleNum, LimitedTimeExchangePanel timeExchange)
    {
        timeExchangePanel = timeExchange;
        // Registers this row as the parent panel's current item; OnExchangeBtn registers it again
        // before each send.
        timeExchangePanel.currTimeExchangeItem = this;
        timeExchangeItem = item;
        roleNums = roleNum.num;
        // A max_num of zero or more is a cap, and the label shows what is left, e.g. max 5 with 2
        // used shows 3. A negative max_num shows the unlimited text instead of a number.
        if (!(0 > item.max_num))
        {
            labExchangeNum.text = (item.max_num - roleNums).ToString();
            m_limitedTxt.gameObject.SetActive(false);
            labExchangeNum.gameObject.SetActive(true);
        }
        else if (item.max_num < 0)
        {
            labExchangeNum.text = LanguageMgr.Get("txtUnlimited");
            m_limitedTxt.gameObject.SetActive(true);
            labExchangeNum.gameObject.SetActive(false);
        }
        addGridItem();
        // The mask appears once the used count reaches the cap, e.g. max 3 with 3 used; a max of
        // -1 never masks the row here.
        if (-1 != item.max_num && !(roleNums < item.max_num))
            if (sprMask) sprMask.gameObject.SetActive(true);
        updateView();
    }
    /// <summary>
    /// Builds the outcome grid and the row title from up to two items and one equipment, then
    /// builds the cost grid from the same three kinds of slot. Slots whose id is 0 are skipped, and
    /// negative counts are shown as 0.
    /// </summary>
    private void addGridItem()
    {
		string name = "";
        CommonReward outcomeCommonReward = new CommonReward();
        if (timeExchangeItem.reward1 != 0)
        {
            outcomeCommonReward.item.Add(new ItemDrop() { type = (int)ENUM_ItemType.ENUM_ItemType_Item, itemId = timeExchangeItem.reward1, num = timeExchangeItem.reward_num1 < 0 ? 0 : timeExchangeItem.reward_num1 });
			name += GameTools.GetItemName (timeExchangeItem.reward1);
        }
        if (timeExchangeItem.reward2 != 0)
        {
            outcomeCommonReward.item.Add(new ItemDrop() { type = (int)ENUM_ItemType.ENUM_ItemType_Item, itemId = timeExchangeItem.reward2, num = timeExchangeItem.reward_num2 < 0 ? 0 : timeExchangeItem.reward_num2 });
			// Names are joined with a plus sign, e.g. two items give A+B; the separator is added
			// only when a name is already present.
			if (!string.IsNullOrEmpty (name))
				name += "+";
			name += GameTools.GetItemName (timeExchangeItem.reward2);
		}
        
        if (timeExchangeItem.reward_equip1 != 0)
        {
            outcomeCommonReward.item.Add(new ItemDrop() { type = (int)ENUM_ItemType.ENUM_ItemType_Equip, itemId = timeExchangeItem.reward_equip1, num = timeExchangeItem.reward_equip_num1 < 0 ? 0 : timeExchangeItem.reward_equip_num1 });
			if (!string.IsNullOrEmpty (name))
				name += "+";
			name += GameTools.GetItemName (timeExchangeItem.reward_equip1);
		}
        GameTools.ShowCommonReward(outcomeGrid, outcomeCommonReward);
		label_Name.text = name;
        CommonReward costCommonReward = new CommonReward();
        if (timeExchangeItem.cost1 != 0)
            costCommonReward.item.Add(new ItemDrop() { type = (int)ENUM_ItemType.ENUM_ItemType_Item, itemId = timeExchangeItem.cost1, num = timeExchangeItem.cost_num1 < 0 ? 0 : timeExchangeItem.cost_num1 });
        if (timeExchangeItem.cost2 != 0)
            costCommonReward.item.Add(new ItemDrop() { type = (int)ENUM_ItemType.ENUM_ItemType_Item, itemId = timeExchangeItem.cost2, num = timeExchangeItem.cost_num2 < 0 ? 0 : timeExchangeItem.cost_num2 });
        if (timeExchangeItem.cost_equip1 != 0)
            costCommonReward.item.Add(new ItemDrop() { type = (int)ENUM_ItemType.ENUM_ItemType_Equip, itemId = timeExchangeItem.cost_equip1, num = timeExchangeItem.cost_equip_num1 < 0 ? 0 : timeExchangeItem.cost_equip_num1 });
        // The cost grid goes through the reuse variant of ShowCommonReward, while the outcome grid
        // uses the plain one.
        GameTools.ShowCommonReward_Reuse(costGrid, costCommonReward);
    }
    /// <summary>
    /// Lays the grid out at once, flags it to lay out again on its next update and marks its object
    /// dirty so NGUI redraws it.
    /// </summary>
    private void flushGrid(UIGrid grid)
    {
        grid.Reposition();
		grid.repositionNow = true;
        NGUITools.SetDirty(grid.gameObject);
    }

    public void ShowMark(RoleNum roleNum, int time)
    {
        // The collider starts disabled and is re-enabled only in the same-day branch below;
        // OnExchangeBtn ignores clicks while it is off.
        if (btnExchange)
            btnExchange.GetComponent<Collider>().enabled = false;
        // Compares the row's day with the given day. A past or future day masks the row, and only
        // the same day can unlock the button, e.g. day 3 against time 3.
        if (timeExchangeItem.day - time < 0)
        {
			if (sprMask) sprMask.gameObject.SetActive(true);
        }
        else if (timeExchangeItem.day - time == 0)
        {
			if (sprMask) sprMask.gameObject.SetActive(false);
            if (btnExchange)
                btnExchange.GetComponent<Collider>().enabled = true;
            // Even on the right day, a used count equal to max_num masks the row and keeps the
            // button off.
            if (roleNum.num == timeExchangeItem.max_num)
            {
				if (sprMask) sprMask.gameObject.SetActive(true);
                if (btnExchange)
                    btnExchange.GetComponent<Collider>().enabled = false;
            }
        }
        else if (timeExchangeItem.day - time > 0)
        {
			if (sprMask) sprMask.gameObject.SetActive(true);
        }
        else
        {
        }

    }

    public void OnEnable()
    {
    }

    public void Disable()
    {
    }

    public void OnResponseTimeExchangeItem(TimeExchangeItemResponse res)
    {
        // Any other result leaves the count and the view untouched.
        if (res.result == ActivityResult.ACTIVITY_SUCCESS)
        {
            ShowRewardView();
            updateView();
        }
    }
    private void ShowRewardView()
    {
        // The count is raised before updateView runs, so the remaining number drops by one, e.g.
        // max 5 with 3 used then shows 2.
        roleNums++;
        // Only a positive cap can mask the row at this point.
        if (0 < timeExchangeItem.max_num)
            if (!(roleNums < timeExchangeItem.max_num))
				if (sprMask) sprMask.gameObject.SetActive(true);
        CommonReward outcomeCommonReward = new CommonReward();
        if (timeExchangeItem.reward1 != 0)
            outcomeCommonReward.item.Add(new ItemDrop() { type = (int)ENUM_ItemType.ENUM_ItemType_Item, itemId = timeExchangeItem.reward1, num = timeExchangeItem.reward_num1 < 0 ? 0 : timeExchangeItem.reward_num1 });
        if (timeExchangeItem.reward2 != 0)
            outcomeCommonReward.item.Add(new ItemDrop() { type = (int)ENUM_ItemType.ENUM_ItemType_Item, itemId = timeExchangeItem.reward2, num = timeExchangeItem.reward_num2 < 0 ? 0 : timeExchangeItem.reward_num2 });
        if (timeExchangeItem.reward_equip1 != 0)
            outcomeCommonReward.item.Add(new ItemDrop() { type = (int)ENUM_ItemType.ENUM_ItemType_Equip, itemId = timeExchangeItem.reward_equip1, num = timeExchangeItem.reward_equip_num1 < 0 ? 0 : timeExchangeItem.reward_equip_num1 });
        // Shows the received items in a popup; the list is built the same way as the outcome grid
        // in addGridItem.
        Singleton<SceneMgr>.Instance.CreateCommandPanel(outcomeCommonReward, null);
    }

    private void updateView()
    {
        if (!(0 > timeExchangeItem.max_num))
        {
            labExchangeNum.text = (timeExchangeItem.max_num - roleNums).ToString();
            m_limitedTxt.gameObject.SetActive(false);
            labExchangeNum.gameObject.SetActive(true);
        }
        else if (timeExchangeItem.max_num < 0)
        {
            m_limitedTxt.gameObject.SetActive(true);
            labExchangeNum.gameObject.SetActive(false);
            labExchangeNum.text = LanguageMgr.Get("txtUnlimited");
        }
        // Masks the row when the used count equals the cap exactly.
        if (roleNums == timeExchangeItem.max_num)
			if (sprMask) sprMask.gameObject.SetActive(true);
    }

    public void OnExchangeBtn(GameObject go)
    {
        // A collider disabled by ShowMark blocks the request; without btnExchange, no check is
        // made.
        if (btnExchange && !btnExchange.GetComponent<Collider>().enabled)
            return;
        Singleton<SceneMgr>.Instance.CreateConfirmPanel(LanguageMgr.Get("affirmBuy"), (o) =>
        {
            // Set inside the confirm callback so that the parent panel's current item is this row
            // when the request is sent, even if another row registered itself in between.
            timeExchangePanel.currTimeExchangeItem = this;
            Core.GGameMsgProcess.GetInstance().SendTimeExchangeItemMessage(timeExchangeItem.id);
        }, null, null, null, 0);
    }
}
