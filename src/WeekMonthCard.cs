/*
 * Shows recharge cards as a grid of items and handles their buy and claim buttons. Start hides the
 * background and asks the server for card state. InitView takes the response, merges it into
 * cardsMap, adds entry 10 from RoleModel's lifelonId and lifelonRec, and builds or refreshes one
 * grid cell per entry in cellMap. A click either asks the server for a claim or starts a payment,
 * and it stores the store config in currentGetVo so that later reward popups can use it.
 * DoubleReward is a static helper that doubles a reward when lifelonId is 1.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;
using ProtoBuf;

public class WeekMonthCard : MonoBehaviour
{
    void OnEnable() 
    {
        // OnEnable runs before Start, so the grid is found before the state request goes out.
        m_uiGrid = TransformHelper.FindChild<UIGrid>(transform,"GiftGrid");
    }

    void Start()
    {
        // The background stays hidden until InitView has data to show.
        TransformHelper.FindChild(transform, "BG").gameObject.SetActive(false);
        Core.GGameMsgProcess.GetInstance().SendGetWeekMonthCardState();
    }

    void OnDestroy()
    {
        cardsMap.Clear();
        cellMap.Clear();
    }
    #region 数据
    /// <summary>
    /// Card state keyed by entry_id. Entries are added when first seen, updated in place
    /// afterwards, and removed only by OnDestroy.
    /// </summary>
    private Dictionary<int, CardsInfo> cardsMap = new Dictionary<int, CardsInfo>();

    /// <summary>
    /// One grid cell per entry_id, created once by ShowCardObjs and refreshed after that.
    /// </summary>
    private Dictionary<int, zhoukayuekaItem> cellMap = new Dictionary<int, zhoukayuekaItem>();

    private void SaveCardsData(GetWeekMonthStatusResponse res)
    {
        // The recharge total from the response is also stored on RoleModel.
        Singleton<RoleModel>.Instance.rechargeRMB = res.recharge_rmb;
        foreach (WeekMonthItem item in res.entrys)
        {
            if (!cardsMap.ContainsKey(item.entry_id))
            {
                CardsInfo data = new CardsInfo(item);
                cardsMap[item.entry_id] = data;
            }
            else
            {
                // A stored day of 0 followed by a day above 0 counts as a new purchase and shows
                // the purchase popup. For example, day going from 0 to 30 triggers it, but 30 to
                // 29 does not.
                if (item.day > 0 && cardsMap[item.entry_id] != null&&cardsMap[item.entry_id].cardInfo.day==0)
                {
                    showCardBuyTip();
                }
                cardsMap[item.entry_id].cardInfo = item;
            }
        }
        // Buy states for ids that are not yet in cardsMap are dropped.
        foreach (RoleBuy item1 in res.role_buy)
        {
            if (cardsMap.ContainsKey((int)item1.entry_id))
            {
                cardsMap[(int)item1.entry_id].SetBuyState(item1.buy);
            }

        }
        // Runs last so that RoleModel's values for entry 10 override whatever the response
        // carried.
        FreshLifeCardData();   
    }

    /// <summary>
    /// Entry 10 comes from RoleModel rather than the server list: its day holds lifelonId and its
    /// buy state holds lifelonRec.
    /// </summary>
    private void FreshLifeCardData()
    {
        if (cardsMap.ContainsKey(10))
        {
            var data = cardsMap[10];
            if (data != null)
            {
                // The same new-purchase test as in SaveCardsData, with lifelonId in place of day.
                if(data.cardInfo.day==0&&Singleton<RoleModel>.Instance.lifelonId>0)
                {
                    showCardBuyTip();
                }
                data.cardInfo.day = Singleton<RoleModel>.Instance.lifelonId;
                data.SetBuyState(Singleton<RoleModel>.Instance.lifelonRec);
            }

        }
        else
        {
            // If the response did not list entry 10, an item is built here so the grid still shows
            // it.
            WeekMonthItem item = new WeekMonthItem();
            item.entry_id = 10;
            item.day = Singleton<RoleModel>.Instance.lifelonId;
            CardsInfo data = new CardsInfo(item);
            cardsMap[item.entry_id] = data;
            data.SetBuyState(Singleton<RoleModel>.Instance.lifelonRec);
        }
    }

    #endregion

    #region 显示
    private UIGrid m_uiGrid;

    public CfgRechargeStoreVo currentGetVo;
    private GameObject m_cardItemObj;

    public void InitView(GetWeekMonthStatusResponse res)
    {
        // Saving must come before ShowCardObjs, because the cells are built from cardsMap.
        SaveCardsData(res);
        ShowCardObjs();
        TransformHelper.FindChild(transform, "BG").gameObject.SetActive(true);
    }

    public void FreshLifeCard()
    {
        // Updates only entry 10 from RoleModel, then redraws from cardsMap.
        FreshLifeCardData();
        ShowCardObjs();
    }

    private void ShowCardObjs()
    {
        m_cardItemObj = HotResources.Load<GameObject>(UI.zhoukayuekaItem);
        // New cells are created in ascending entry_id order; entries that already have a cell are
        // only refreshed.
        List<CardsInfo> Entrys = cardsMap.Values.OrderBy(c => c.entry_id).ToList(); 
        for (int i = 0; i < Entrys.Count; i++)
        {
            CardsInfo _Entry = Entrys[i];
            if (cellMap.ContainsKey(_Entry.entry_id))
            {
                cellMap[_Entry.entry_id].FreshView(_Entry);
            }
            else
            {
                GameObject cardItem = GameObject.Instantiate(m_cardItemObj, m_uiGrid.transform);
                zhoukayuekaItem item = cardItem.GetComponent<zhoukayuekaItem>();
                // BtnClick reads the clicked object's name as an entry id, so the clicked objects
                // must be named after their entry_id.
                item.InitView(_Entry.entry_id, _Entry,BtnClick);
                cellMap.Add(_Entry.entry_id, item);
            }
        }
    }

    public void showRewardTip()
    {
        int round;
       // Builds the reward from currentGetVo, so a click must have set it first.
       CommonReward reward=  GameTools.CreateRechargeStoreMeiriItems(currentGetVo,out round);
        Singleton<SceneMgr>.Instance.CreateCommandPanel(reward);
    }

    public void showLifeCardRewardTip()
    {
        // Shows only item_1 from store entry 10 and does not use currentGetVo.
        CfgRechargeStoreVo _CRechargeStoreVo = StaticDataPool.configRechargeStorePool.GetCfgRechargeStoreVo(10);
        CommonReward reward = new CommonReward();
        reward.item.Add(new ItemDrop() { itemId = _CRechargeStoreVo.item_1, num = _CRechargeStoreVo.item_1_num });
        Singleton<SceneMgr>.Instance.CreateCommandPanel(reward);
    }

    public void showCardBuyTip()
    {
        // Does nothing until a click has set currentGetVo, so the purchase popup appears only
        // after a click in this panel.
        if (currentGetVo!=null)
        {
            int round;
            CommonReward reward = GameTools.CreateRechargeStoreLijiItems(currentGetVo, out round);
            Singleton<SceneMgr>.Instance.CreateCommandPanel(reward);
        }
    }

    private void BtnClick(GameObject goObj)
    {

        // Object names are entry ids as text. '9' and '10' have their own cases; any other name
        // must parse as an int, or int.Parse throws.
        switch (goObj.name)
        {
            case "9":
                int weekId = int.Parse(goObj.name);
                if (cardsMap.ContainsKey(weekId))
                {
                    CardsInfo info= cardsMap[weekId];
                    currentGetVo = StaticDataPool.configRechargeStorePool.GetCfgRechargeStoreVo(weekId);

                    // A day above 0 means the card is held, so the click claims. Otherwise it
                    // opens a mall subpanel instead of paying directly.
                    if (info.cardInfo.day > 0)
                    {
                        Core.GGameMsgProcess.GetInstance().SendGetWeekMonthCardReward(weekId);
                    }
                    else
                    {
                        GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.MainScene_VIPPanel);
                    }
                }

                break;
            //永久卡
            case "10":
                // A lifelonId of 0 means not yet bought, and payment starts only on a platform
                // other than NONE. Once bought, the claim is sent only while lifelonRec is 0.
                if (Singleton<RoleModel>.Instance.lifelonId == 0)
                {
                    if (SDKManager.platform_type != PLATFORM_TYPE.NONE)
                    {
                        CfgRechargeStoreVo _CRechargeStoreVo = StaticDataPool.configRechargeStorePool.GetCfgRechargeStoreVo(10); ;
                        currentGetVo = _CRechargeStoreVo;
                        // productName keeps the text before the first space in the store name, so
                        // 'Card X' gives 'Card'.
                        SDKManager.Pay(new PayInfo()
                        {
                            type = PAY_TYPE.NORMAL,
                            amount = _CRechargeStoreVo.cost,
                            roleId = Singleton<DataPool>.Instance.acountInfo.rolerId,
                            roleName = Singleton<DataPool>.Instance.roleInfo.nickname,
                            grade = Singleton<DataPool>.Instance.roleInfo.level,
                            rechargeId = _CRechargeStoreVo.id,
                            productName = _CRechargeStoreVo.name.Split(' ')[0],
                            productDesc= _CRechargeStoreVo.desc_common,
                            googleId = _CRechargeStoreVo.googleId,
                            ios_id = _CRechargeStoreVo.ios_id,
                            samsung_id = _CRechargeStoreVo.samsung_id,
                            adjustTrackToken = _CRechargeStoreVo.adjustTrackToken,
                        });
                    }
                }
                else
                {
                    if (Singleton<RoleModel>.Instance.lifelonRec == 0)
                    {
                        Core.GGameMsgProcess.GetInstance().SendGetLongCardReward(10);
                    }
                }
                break;
            default:
                int cardId = int.Parse(goObj.name);
                if (cardsMap.ContainsKey(cardId))
                {
                    CardsInfo info = cardsMap[cardId];
                    // currentGetVo is set before paying so that showCardBuyTip can show the bought
                    // items once the new state arrives.
                    currentGetVo = StaticDataPool.configRechargeStorePool.GetCfgRechargeStoreVo(info.entry_id);
                    if (info.cardInfo.day > 0)
                    {
                        Core.GGameMsgProcess.GetInstance().SendGetWeekMonthCardReward(info.entry_id);
                    }
                    else
                    {
                        if (SDKManager.platform_type != PLATFORM_TYPE.NONE)
                        {
                            CfgRechargeStoreVo _CRechargeStoreVo = StaticDataPool.configRechargeStorePool.GetCfgRechargeStoreVo(info.entry_id); ;
                            // Unlike the payment for entry 10, this one also sets diamond to 1.
                            SDKManager.Pay(new PayInfo()
                            {
                                type = PAY_TYPE.NORMAL,
                                amount = _CRechargeStoreVo.cost,
                                roleId = Singleton<DataPool>.Instance.acountInfo.rolerId,
                                roleName = Singleton<DataPool>.Instance.roleInfo.nickname,
                                grade = Singleton<DataPool>.Instance.roleInfo.level,
                                rechargeId = _CRechargeStoreVo.id,
                                productName = _CRechargeStoreVo.name.Split(' ')[0],
                                productDesc = _CRechargeStoreVo.desc_common,
                                googleId = _CRechargeStoreVo.googleId,
                                ios_id = _CRechargeStoreVo.ios_id,
                                samsung_id = _CRechargeStoreVo.samsung_id,
                                adjustTrackToken = _CRechargeStoreVo.adjustTrackToken,
                                diamond = 1,
                            });
                        }
                    }
                }

                break;
        }

    }
    #endregion

    /// <summary>
    /// 收到奖励双倍
    /// </summary>
    /// <param name="reward"></param>
    public static void DoubleReward(CommonReward reward)
    {
        // Doubling happens only when lifelonId is exactly 1. The listed currencies and each item's
        // num are multiplied in place, so 50 gold becomes 100.
        if (Singleton<RoleModel>.Instance.lifelonId == 1)
        {
            reward.arenaScore *= 2;
            reward.diamond *= 2;
            reward.energy *= 2;
            reward.gold *= 2;
            reward.goldMulti *= 2;
            reward.jade *= 2;
            if (reward.item != null)
            {
                for (int i = 0; i < reward.item.Count; i++)
                    reward.item[i].num *= 2;
            }
        }
    }
}

/// <summary>
/// Pairs an entry_id with the latest WeekMonthItem and a buy state. entry_id is fixed at
/// construction, while cardInfo is replaced on updates.
/// </summary>
public class CardsInfo
{
    public int entry_id;
    public WeekMonthItem cardInfo;
    public int buyState = 0;
    public CardsInfo(WeekMonthItem item)
    {
        entry_id = item.entry_id;
        cardInfo = item;
    }

    public void SetBuyState(int _state)
    {
        buyState = _state;
    }

}
