/*
 * Shows the outcome of a ten-draw purchase and lets the player buy another ten or close the panel.
 * Create hides both buttons and replays the alpha tweens. After juguang_timer it sets the price
 * label and icon for the draw type, then reveals the drop slots one by one through RecurveCreate's
 * chained timer callbacks. OnBuyFinish ends that chain by playing quality effects and showing the
 * buttons again. Create must run before a buy click, since it sets buyType, tenCost and
 * oneLimitManu, which BtnClick uses to pick the balance check and the packet it sends.
 */
using com.torlebex.xxjn.proto;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PurchaseTenPanel : MonoBehaviour
{
    #region 定义
    #region 物体
    public GameObject btnBuy;
    public GameObject btnClose;
    public GameObject tennamilable;//   十连抽name label
    public GameObject tenfanwuzhilabel;//  十连抽繁 物质label
    public List<BoxItemGrid> items;
    public UI2DSprite spMoney;
    public UILabel txtPrice;
    public GameObject[] turntableResetObjects;
    /// <summary>
    /// Set only inside Create's timer callback; 1, 2 and 3 send fixed manuIds, and any other value
    /// takes the limit-time branch in BtnClick.
    /// </summary>
    int buyType;
    #endregion
    #region 界面时间参数
    [Header("首个聚光特效开始 到首个 物品框出现时间")]
    public float juguang_timer = 3.5f;

    [Header("如果下一个框没有抽到武将 那么这个物品框出现多久 显示下一个框")]
    public float kuang_timer1 = 1f;
    #endregion
    #region 数据
    /// <summary>
    /// Price of ten draws passed into Create; checked against gold, diamonds or a held item count
    /// depending on buyType.
    /// </summary>
    private int tenCost = 0;
    #endregion
    #region  引用主界面 控制transform  GLOBAL
    public selectManager curContent;
    /// <summary>
    /// When set, the close button calls this instead of JianZaoPanel.instance.ClosePanel.
    /// </summary>
    public Action closeAction;
    #endregion

    /// <summary>
    /// Null unless the caller passes one to Create; both the limit-time buy branch and Create's
    /// default case read its itemID.
    /// </summary>
    OneLimitManu oneLimitManu;
    #endregion

    #region  生命周期
    void Start()
    {
        // Both buttons share one handler, which tells them apart by GameObject name, so the
        // objects must keep the names "btnBuy" and "btnClose".
        UIEventListener.Get(btnBuy).onClick += BtnClick;
        UIEventListener.Get(btnClose).onClick += BtnClick;
    }
    #endregion
    #region 事件
    void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "btnBuy":

                if (buyType == 1)
                {
                    CfgConstVo vo2 = StaticDataPool.configConstPool.GetCfgConstVo(18);
                    // On too little gold, break leaves the switch without sending, and the confirm
                    // panel offers a way to buy gold.
                    if (Singleton<DataPool>.Instance.roleInfo.gold < tenCost)
                    {
                        Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2041), GameTools.BuyGold);//直接在商店界面打开铜钱
                        break;
                    }

                    CManuPacket p = new CManuPacket();

                    p.data.manuId = 1;
                    p.data.num = 10;

                    GameMain.Instance.Send(p);

                    // Records the last purchase type and a count of 10 on the shared JianZaoPanel
                    // instance after the packet is sent.
                    JianZaoPanel.instance.buyType = 1;
                    JianZaoPanel.instance.buyTimes = 10;
                }
                else if (buyType == 2)
                {
                    CfgConstVo vo = StaticDataPool.configConstPool.GetCfgConstVo(19);
                    if (Singleton<DataPool>.Instance.roleInfo.diamond < tenCost)
                    {
                        Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), GameTools.buyDiamond);//直接在商店界面打开钻石
                        break;
                    }

                    CManuPacket p = new CManuPacket();
                    p.data.manuId = 2;
                    p.data.num = 10;
                    GameMain.Instance.Send(p);

                    JianZaoPanel.instance.buyType = 2;
                    JianZaoPanel.instance.buyTimes = 10;
                }
                else if (buyType == 3)
                {

                    
                    CfgConstVo vo = StaticDataPool.configConstPool.GetCfgConstVo(90);
                    // The required item id is a config constant's value cast to int; a null entry
                    // means none is held, and this branch needs at least 10 regardless of tenCost.
                    CacheItem temp =  Singleton<PackageModel>.Instance.GetItemByItemId((int)vo.value);
                    if (temp==null|| temp.num<10)
                    {
                        GameTools.ItemBuyTips(3);
                        break;
                    }
                    CManuPacket p = new CManuPacket();
                    p.data.manuId = 3;
                    p.data.num = 10;
                    GameMain.Instance.Send(p);

                    JianZaoPanel.instance.buyType = 3;
                    JianZaoPanel.instance.buyTimes = 10;
                }
                else
                {

                    // Limit-time draws compare the held count of the event item against tenCost
                    // and send CLimitTimeManuPacket with the event's type as manuId;
                    // JianZaoPanel's fields are not updated here.
                    if (Singleton<DataPool>.Instance.GetHaveItemCount(oneLimitManu.itemID) < tenCost)
                    {
                         GameTools.ItemBuyTips(oneLimitManu.itemID);
                        break;
                    }
                    CLimitTimeManuPacket p = new CLimitTimeManuPacket();
                    p.data.manuId = oneLimitManu.type;
                    p.data.num = 10;
                    GameMain.Instance.Send(p);
                }
                break;
            case "btnClose":
                if(closeAction!=null)
                {
                    closeAction();
                }
                else
                {

                    JianZaoPanel.instance.ClosePanel();
                }
                break;
        }
    }
    #endregion

    #region  函数
    public void Create(IList<ItemDrop> drops, int type, int times, int curTenCost, OneLimitManu oneLimitManu = null)
    {
        this.oneLimitManu = oneLimitManu;
        tenCost = curTenCost;
        // Buttons stay hidden until OnBuyFinish, so no buy or close can happen mid-reveal and
        // BtnClick always sees the buyType set below.
        btnBuy.gameObject.SetActive(false);
        btnClose.gameObject.SetActive(false);
        curContent.SetStar(1);

        // Each reset object must carry a TweenAlpha; it is rewound and replayed for every new
        // result.
        foreach (var item in turntableResetObjects)
        {
           TweenAlpha tweenAlpha= item.GetComponent<TweenAlpha>();
            tweenAlpha.ResetToBeginning();
            tweenAlpha.PlayForward();
        }
        vp_Timer.In(juguang_timer, () =>
        {
            curContent.SetStar(0);
            buyType = type;

            // Gold enum or 8 shows the gold icon, while the diamond enum, 9 and 3 show the diamond
            // icon. Any other type shows held/required for the event item, for example 4 held and
            // tenPrice 10 gives "4/10".
            switch (type)
            {
                case (int)e_Jianzao_type.GOLD_TYPE:
                case 8://铜币
                    tennamilable.SetActive(true);
                    tenfanwuzhilabel.SetActive(false);
                    txtPrice.text = tenCost.ToString();
                       GameTools.ShowMoneyIcon(spMoney, MoneyType.gold);
                    break;
                case (int)e_Jianzao_type.DIAMOND_TPYE:
                case 9://钻石
                    tennamilable.SetActive(false);
                    tenfanwuzhilabel.SetActive(true);
                     txtPrice.text = tenCost.ToString();
                    GameTools.ShowMoneyIcon(spMoney, MoneyType.diamond);
                    break;
                case 3://乐豆
                    tennamilable.SetActive(false);
                    tenfanwuzhilabel.SetActive(true);
                    txtPrice.text = tenCost.ToString();
                    GameTools.ShowMoneyIcon(spMoney, MoneyType.diamond);
                    break;
                default:
                    tennamilable.SetActive(false);
                    tenfanwuzhilabel.SetActive(true);
                    //显示加载界面图片
                    CacheItem playerItem = Singleton<PackageModel>.Instance.GetItemByItemId(oneLimitManu.itemID);
                    int playerCount = 0;
                    // A missing package entry counts as 0 held.
                    if (playerItem != null) playerCount = playerItem.num;
                    txtPrice.text = playerCount + "/" + oneLimitManu.tenPrice;
                    spMoney.sprite2D = GameTools.LoadSpriteByItemID(oneLimitManu.itemID);

                    break;
            }
            // Hide every slot first so the reveal starts from an empty grid.
            items.ForEach((t) => t.gameObject.SetActive(false));
            RecurveCreate(0, drops);
        });
    }

    /// <summary>
    /// Slot index maps to drops[index + 1], so drops[0] is never shown and at least 11 drops are
    /// needed. Index 0 fills items[0] with drops[1], and index 9 fills items[9] with drops[10]. The
    /// call with index 10 finishes.
    /// </summary>
    public void RecurveCreate(int index, IList<ItemDrop> drops)
    {
        if (drops.Count < 11)
        {
            Debug.LogError(drops.Count);
            Debug.LogError("PurchaseTenPanel-RecurveCreate()-drops.Count<11 err");
            return;
        }

        if (index >= 10)
        {
            OnBuyFinish();
            return;
        }
        object[] objs = new object[] { BoxRewardType.item, drops[index + 1] };
        Debug.Log(drops[index + 1].type + ":" + drops[index + 1].itemId + ":" + drops[index + 1].num + ":" + drops[index + 1].frag);
        // Type 1 drops first play ShowGetSoul, and the slot appears only in its callback, so the
        // chain waits for that presentation to close.
        if (drops[index + 1].type == 1)
        {
            Singleton<SceneMgr>.Instance.ShowGetSoul(drops[index + 1].itemId, () =>
            {
                items[index].gameObject.SetActive(true);
                items[index].InitModel(objs);
                items[index].ShowName(objs);
                // A nonzero frag shows a tip whose count is num times the hero's frag_num, for
                // example num 2 and frag_num 30 give "60".
                if (drops[index + 1].frag != 0)
                {
                    ConfigHeroVo configHeroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(drops[index + 1].itemId);
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2082), new string[] { configHeroVo.name, (drops[index + 1].num * (int)configHeroVo.frag_num).ToString(), configHeroVo.name }));
                }
                // The next slot is scheduled kuang_timer1 seconds after this one appears.
                vp_Timer.In(kuang_timer1, () =>
                {
                    RecurveCreate(++index, drops);
                });
            });
        }
        else
        {
            items[index].gameObject.SetActive(true);
            items[index].InitModel(objs);
            items[index].ShowName(objs);
            vp_Timer.In(kuang_timer1, () =>
            {
                RecurveCreate(index += 1, drops);
            });
        }
    }

    /// <summary>
    /// Ends the reveal chain by playing quality effects on the slots and re-enabling both buttons.
    /// </summary>
    public void OnBuyFinish()
    {
        for (int i = 0; i < items.Count; i++)
        {
            items[i].ShowQualityFx();
        }

        btnBuy.gameObject.SetActive(true);
        btnClose.gameObject.SetActive(true);
    }
    #endregion

}
