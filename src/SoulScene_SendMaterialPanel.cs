/*
 * Builds a preview of the one-key equipment strengthening cost for the hero in HeroDetailModel,
 * and holds the strong-fossil exchange tabs. On each enable or HeroDetailEnd event, the code
 * resets the running totals and restores the saved exchange tab. It then copies the equipped items
 * and simulates upgrades one level at a time, always on the lowest-level copy, while bag items and
 * gold still cover the cumulative cost. Totals build up in costDic and costGold, and showCostData
 * then renders them into materialViews. The tab buttons write a shared selection into
 * PackageModel, which BtnExchange hands to the exchange panel. OK saves the pre-upgrade levels to
 * SoulCtrl before sending the strengthen packet.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using com.torlebex.xxjn.proto.Enums;
using DataTable;


/// <summary>
/// Holds copies of a slot's id and level. strengthCost raises equipLevel on these copies, so
/// heroModel's items stay unchanged during the preview.
/// </summary>
public class EquipStrengthData
{
    public bool hasEquip;
    public int equipId;
    public int equipLevel;
}
/// <summary>
/// 一键强化消耗界面view
/// </summary>
public class AKeyStrengthCostView : MonoBehaviour
{
    /// <summary>
    /// Running gold total of all simulated upgrades. It must be reset before each initView, because
    /// strengthCost adds onto it.
    /// </summary>
    private int costGold = 0;

    /// <summary>
    /// Maps item id to the cumulative count needed. It must be cleared before each initView, since
    /// showCostData uses Dictionary.Add for key 100001, which throws if the key already exists.
    /// </summary>
    private Dictionary<int, int> costDic = new Dictionary<int, int>();
    /// <summary>
    /// showCostData fills these by the position of each costDic entry, so there must be at least as
    /// many views as entries.
    /// </summary>
    public GameObject[] materialViews;
    public GameObject sureBtn;
    public GameObject cancleBtn;
    public UIGrid grid;

	public GameObject goExchangeBtn;
	public GameObject goExchange1;
	public GameObject goExchange2;
	public GameObject goExchange3;
	public GameObject goExchange4;

	public UISprite sprExchange1;
	public UISprite sprExchange2;
	public UISprite sprExchange3;
	public UISprite sprExchange4;

	/// <summary>
	/// Set by the exchange tabs and copied to the exchange panel in BtnExchange.
	/// </summary>
	public ExchangeType echangeType;

    #region params
    /// <summary>
    /// Looked up in the AppFacade model map on every access; the as-cast yields null if the entry
    /// is another type.
    /// </summary>
    public HeroDetailModel heroModel { get { return AppFacade.Instance.m_modelMap["HeroDetailModel"] as HeroDetailModel; } }
    #endregion
    void Start()
    {
        // Click handlers attach once in Start. The server-event listener is paired per enable and
        // disable instead.
        UIEventListener.Get(sureBtn).onClick += BtnClick;
        UIEventListener.Get(cancleBtn).onClick += BtnClick;
		UIEventListener.Get(goExchangeBtn).onClick += BtnExchange;

		UIEventListener.Get(goExchange1).onClick += BtnExchange1;
		UIEventListener.Get(goExchange2).onClick += BtnExchange2;
		UIEventListener.Get(goExchange3).onClick += BtnExchange3;
		UIEventListener.Get(goExchange4).onClick += BtnExchange4;
    }
    void OnEnable()
    {
        GameMain.Instance.evt.AddListener((uint)ServerEvent.HeroDetailEnd, RefreshInitView);
        costGold = 0;
        costDic.Clear();
        initView();
    }
    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener((uint)ServerEvent.HeroDetailEnd, RefreshInitView);
    }
    void RefreshInitView(object param)
    {
        costGold = 0;
        costDic.Clear();
        initView();
    }
    void Update()
    {

    }

    public void initView()
    {
		// Restores the last chosen tab. Any other index leaves the sprites and echangeType
		// unchanged.
		switch (Singleton<PackageModel>.Instance.selectCurExchangeBtnIndex) 
		{
		case 1:
			BtnExchange1 (null);
			break;
		case 2:
			BtnExchange2 (null);
			break;
		case 3:
			BtnExchange3 (null);
			break;
		case 4:
			BtnExchange4 (null);
			break;
		}
        List<EquipStrengthData> LEquip = new List<EquipStrengthData>();

        // Only slots with hasEquip enter the simulation.
        foreach (var info in heroModel.equipDetails)
        {
            if(info.hasEquip)
            {
                LEquip.Add(new EquipStrengthData()
                {
                    hasEquip = info.hasEquip,
                    equipId = info.item.itemId,
                    equipLevel = info.item.level
                });
                ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo(info.item.itemId);
                CfgEquipStrenthVo equipStrenthVo = StaticDataPool.configEquipStrenthPool.GetEquipStrenthVo(itemVo.quality, itemVo.type, info.item.level);
            }
        }
        Debug.LogError("武器长度:" + LEquip.Count);
        strengthCost(LEquip);
    }
	/// <summary>
	/// Tabs 1 and 3 select Compose and tabs 2 and 4 select Resolve; tabs 2 and 3 share one item id.
	/// The selected CacheItem may be null if the bag lacks the item, which BtnExchange checks.
	/// </summary>
	void BtnExchange4(GameObject go)
	{
		Singleton<PackageModel>.Instance.selectCurExchangeBtnIndex = 4;
		Singleton<PackageModel>.Instance.strongFossilTabSelectBySoul = Singleton<PackageModel>.Instance.getCacheItemByItemId (23503);
		echangeType =  ExchangeType.Resolve;
		sprExchange1.gameObject.SetActive (false);
		sprExchange2.gameObject.SetActive (false);
		sprExchange3.gameObject.SetActive (false);
		sprExchange4.gameObject.SetActive (true);
	}
	void BtnExchange3(GameObject go)
	{
		Singleton<PackageModel>.Instance.selectCurExchangeBtnIndex = 3;
		Singleton<PackageModel>.Instance.strongFossilTabSelectBySoul = Singleton<PackageModel>.Instance.getCacheItemByItemId (23302);
		echangeType =  ExchangeType.Compose;
		sprExchange1.gameObject.SetActive (false);
		sprExchange2.gameObject.SetActive (false);
		sprExchange3.gameObject.SetActive (true);
		sprExchange4.gameObject.SetActive (false);
	}
	void BtnExchange2(GameObject go)
	{
		Singleton<PackageModel>.Instance.selectCurExchangeBtnIndex = 2;
		Singleton<PackageModel>.Instance.strongFossilTabSelectBySoul = Singleton<PackageModel>.Instance.getCacheItemByItemId (23302);
		echangeType =  ExchangeType.Resolve;
		sprExchange1.gameObject.SetActive (false);
		sprExchange2.gameObject.SetActive (true);
		sprExchange3.gameObject.SetActive (false);
		sprExchange4.gameObject.SetActive (false);
	}
	void BtnExchange1(GameObject go)
	{
		Singleton<PackageModel>.Instance.selectCurExchangeBtnIndex = 1;
		Singleton<PackageModel>.Instance.strongFossilTabSelectBySoul = Singleton<PackageModel>.Instance.getCacheItemByItemId (23101);
		echangeType =  ExchangeType.Compose;
		sprExchange1.gameObject.SetActive (true);
		sprExchange2.gameObject.SetActive (false);
		sprExchange3.gameObject.SetActive (false);
		sprExchange4.gameObject.SetActive (false);
	}
	/// <summary>
	/// With no selected item, only a tip appears. Otherwise the panel is opened first, so its
	/// component can be found in the current scene's panels, and type is set before InitDataBySoul
	/// reads it.
	/// </summary>
	void BtnExchange (GameObject go)
	{
		if(null == Singleton<PackageModel>.Instance.strongFossilTabSelectBySoul)
		{
			Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3236));
			return;
		}

		GameTools.OpenPanelID (PANEL_ID.MainScene_StrongFossilExchangePanel);
		StrongFossilExchangePanel comp = Singleton<SceneMgr>.Instance.current.panels [PANEL_ID.MainScene_StrongFossilExchangePanel].mRoot.GetComponent<StrongFossilExchangePanel> ();
		comp.type = echangeType;
		comp.InitDataBySoul ();
	}

    /// <summary>
    /// Greedy simulation. Each pass picks the lowest-level copy and tries one level-up. On success
    /// it commits the cumulative costs and keeps the copy, so the copy can be picked again. On
    /// failure, or at a cap, the copy is removed. The loop ends because each pass either removes a
    /// copy or raises a capped level.
    /// </summary>
    void strengthCost(List<EquipStrengthData> equipList)
    {
        CfgConstVo consStrengthLimitVo = StaticDataPool.configConstPool.GetCfgConstVo(16);
        int maxLevel = consStrengthLimitVo.value;
        ///升级后，检查如果武器最低级都不足了，直接退出
        
        int curEquipLevelLimit = SystemDataContant.curEquipLevelLimit;
        while (true)
        {
            int curLowIndex = -1;
            for (int i = equipList.Count - 1; i >= 0; i--)
            {
                // Scans from the end and keeps the earlier pick on ties, so the highest index
                // wins. Example: levels [3,1,1] pick index 2.
                curLowIndex = curLowIndex > -1 && equipList[i].equipLevel >= equipList[curLowIndex].equipLevel ? curLowIndex : i;
            }
            if (curLowIndex == -1)
            {
                showCostData();
                return;
            }
            EquipStrengthData lowEquip = equipList[curLowIndex];
            var itemVo = StaticDataPool.configItemPool.GetConfigItemVo(lowEquip.equipId);

            // A level must be below both the const-16 value and curEquipLevelLimit; otherwise the
            // copy drops out for good.
            if (lowEquip.equipLevel < maxLevel && lowEquip.equipLevel < curEquipLevelLimit)
            {
                
                // Uses the cost config of the next level, not the current one.
                CfgEquipStrenthVo equipStrenthVo = StaticDataPool.configEquipStrenthPool.GetEquipStrenthVo(itemVo.quality, itemVo.type, lowEquip.equipLevel + 1);
                // Secondary material need is cumulative: the amount already reserved for
                // intensify_cons plus this step's costnum2.
                int needcost2 = costDic.ContainsKey(itemVo.intensify_cons) ? costDic[itemVo.intensify_cons] + equipStrenthVo.costnum2 : equipStrenthVo.costnum2;
                bool flag2 = false;
                // The secondary check passes when nothing is needed, when there is no secondary
                // item id, or when the bag holds the cumulative amount.
                if (needcost2 > 0)
                {
                    if (itemVo.intensify_cons != 0 )
                    {
                        CacheItem cacheItem2 = Singleton<PackageModel>.Instance.GetItemByItemId(itemVo.intensify_cons);
                        int consnum = cacheItem2 == null ? 0 : cacheItem2.num;
                        if (consnum >= needcost2)
                        {
                            flag2 = true;
                        }
                    }
                    else
                    {
                        flag2 = true;
                    }
                }
                else
                {
                    flag2 = true;
                }

                CacheItem cacheItem = Singleton<PackageModel>.Instance.GetItemByItemId(equipStrenthVo.costId);
                int num = cacheItem == null ? 0 : cacheItem.num;
                
                // Also cumulative. Example: 4 already reserved plus costNum 3 gives 7; with only 6
                // in the bag, this copy is removed.
                int needcount = costDic.ContainsKey(equipStrenthVo.costId) ? costDic[equipStrenthVo.costId] + equipStrenthVo.costNum : equipStrenthVo.costNum;
                int needGold = costGold + equipStrenthVo.singleCost;
                
                // All three checks must pass. A failure removes only this copy, so other items can
                // still use the remaining stock.
                if (num >= needcount && Singleton<DataPool>.Instance.roleInfo.gold >= needGold && flag2)
                {
                  
                    costDic[equipStrenthVo.costId] = needcount;
                    // The secondary item is recorded only when it is a real id with a positive
                    // per-step cost.
                    if (itemVo.intensify_cons != 0 && equipStrenthVo.costnum2 > 0)
                    {
                        costDic[itemVo.intensify_cons] = needcost2;

                    }
                
                    costGold = needGold;
                    lowEquip.equipLevel++;
                 
                }
                else
                {
                    equipList.RemoveAt(curLowIndex);
                }

            }
            else
            {
                equipList.RemoveAt(curLowIndex);
            }

            if (equipList.Count == 0)
            {
                showCostData();
                return;
            }
        }
    }
    /// <summary>
    /// 显示消耗
    /// </summary>
    public void showCostData()
    {
        for (int i = 0; i < materialViews.Length; i++)
        {
            materialViews[i].SetActive(false);
        }
        // The gold total is stored under key 100001 and rendered like an item through the config
        // pool.
        costDic.Add(100001, costGold);
        // Snapshot of the keys, so positions i line up with materialViews[i].
        List<int> keys = costDic.Keys.ToList();
        for (int i = 0; i < keys.Count; i++)
        {
            ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo(keys[i]);
            materialViews[i].transform.Find("name").GetComponent<UILabel>().text = itemVo.name;
            materialViews[i].transform.Find("num").GetComponent<UILabel>().text = costDic[keys[i]].ToString();
            ///dropItem
            materialViews[i].transform.Find("DropItemGridTiny").GetComponent<BoxItemGrid>()
               .InitModel(new object[] { BoxRewardType.item, new ItemDrop() { type = (int)ItemDropType.ItemType, itemId = keys[i], num = costDic[keys[i]] } });
            materialViews[i].SetActive(true);
        }

        // Re-layout runs after the views are activated, so hidden views are not placed.
        grid.Reposition();
        grid.repositionNow = true;
    }
    /// <summary>
    /// Dispatches on the clicked object's name; names other than OkB and CancelB do nothing.
    /// </summary>
    void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            // Records the current level per slot in slot order, with 0 for empty slots, after
            // clearing the list, so its length matches equipDetails before the request is sent.
            case "OkB":
                ///此处发送数据给服务器
                Singleton<SoulCtrl>.Instance.oldEquipDetails.Clear();
                for (int i = 0; i < heroModel.equipDetails.Length; i++)
                {
                    if (heroModel.equipDetails[i].hasEquip)
                        Singleton<SoulCtrl>.Instance.oldEquipDetails.Add(heroModel.equipDetails[i].item.level);
                    else
                    Singleton<SoulCtrl>.Instance.oldEquipDetails.Add(0);
                }

                Core.GGameMsgProcess.GetInstance().SendOneKeyStrengthenPacket(heroModel.soul.id);
                // Hiding triggers OnDisable, which removes the HeroDetailEnd listener.
                this.gameObject.SetActive(false);
                break;
            case "CancelB":
                this.gameObject.SetActive(false);  
                break;
            default:
                break;
        }
    }
}
