/*
 * Shows the result of a single build draw and lets the player draw again at the same price. Create
 * hides the buttons and restarts the turntable tweens. After juguang_timer seconds it fills in the
 * price for the draw type and reveals the won item, playing the hero-get effect first when the
 * drop is a hero; OnShowRewardFinish then brings the buttons back. Pressing buy checks the
 * player's currency. For the ordinary draw types it also records buyType and buyTimes on
 * JianZaoPanel.instance when sending the request, so that panel's onManu can open the next result.
 */
using System;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using UnityEngine;
using Object = System.Object;

public class PurchaseOnePanel : MonoBehaviour
{

    public GameObject btnBuy;
    public GameObject btnClose;

    public BoxItemGrid item;

    public UI2DSprite spMoney;
    public UILabel txtPrice;

    /// <summary>
    /// Draw type from the last Create call; BtnClick uses it to pick the price check and the
    /// packet.
    /// </summary>
    int buyType;

    public GameObject onenamilabel;
    public GameObject onfanwuzhilabel;

    /// <summary>
    /// Delay in seconds between Create and showing the price and the item.
    /// </summary>
    [Header("首个聚光特效开始 到首个 物品框出现时间")]
    public float juguang_timer = 5.17f;

    /// <summary>
    /// Delay in seconds between showing the item and calling OnShowRewardFinish.
    /// </summary>
    [Header("框特效展示时间")]
    public float kuang_timer1 = 1f;

    /// <summary>
    /// JianZaoPanel.ChangePanel sets this to its ClosePanel; when null, the close button calls
    /// JianZaoPanel.instance.ClosePanel directly.
    /// </summary>
    public Action closeAction;
    /// <summary>
    /// Read only by the limited-time branch of BtnClick and the default price case in Create; null
    /// unless Create received one.
    /// </summary>
    private OneLimitManu oneLimitManu;
    private selectManager curContent;

    /// <summary>
    /// Each of these must carry a TweenAlpha, because Create replays it from the start.
    /// </summary>
    public GameObject[] turntableResetObjects;

    private void Awake()
    {
        this.curContent = base.GetComponent<selectManager>();
    }

    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(btnBuy).onClick += BtnClick;
        UIEventListener.Get(btnClose).onClick += BtnClick;

    }

    void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "btnBuy":
                // Gold draw: if gold is below the single-draw cost, the player is offered to buy
                // gold; otherwise one CManuPacket with num 1 is sent.
                if (buyType == (int)e_Jianzao_type.GOLD_TYPE)
                {
                    var constGold = StaticDataPool.configConstPool.GetCfgConstVo(18);
                    int gold1 = StaticDataPool.configManuPool.GetConfigManuVo((int)e_Jianzao_type.GOLD_TYPE).cost;
                    if (Singleton<DataPool>.Instance.roleInfo.gold < gold1)
                    {
                        Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2041),GameTools.BuyGold);
                    }
                    else
                    {
						CManuPacket packet = new CManuPacket();
           				packet.data.manuId = (int)e_Jianzao_type.GOLD_TYPE;
            			packet.data.num = 1;
            			GameMain.Instance.Send(packet);
                        // JianZaoPanel.onManu reads these to reopen the one-draw result panel for
                        // this draw type.
                        JianZaoPanel.instance.buyType = (int)e_Jianzao_type.GOLD_TYPE;
                        JianZaoPanel.instance.buyTimes = 1;
                    }
                }
                else if (buyType == (int)e_Jianzao_type.DIAMOND_TPYE)
                {
                    var constGold = StaticDataPool.configConstPool.GetCfgConstVo(19);
                    var diamond1 = StaticDataPool.configManuPool.GetConfigManuVo((int)e_Jianzao_type.DIAMOND_TPYE).cost;
                    if (Singleton<DataPool>.Instance.roleInfo.diamond < diamond1)
                    {
                        Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039),GameTools.buyDiamond);
                    }
                    else
                    {
						CManuPacket packet = new CManuPacket();
           				packet.data.manuId = (int)e_Jianzao_type.DIAMOND_TPYE;
            			packet.data.num = 1;
            			GameMain.Instance.Send(packet);
                        JianZaoPanel.instance.buyType = (int)e_Jianzao_type.DIAMOND_TPYE;
                        JianZaoPanel.instance.buyTimes = 1;
                    }
                }
                else if (buyType == (int)e_Jianzao_type.EQUIP_TYPE)
                {
                    var constGold = StaticDataPool.configConstPool.GetCfgConstVo(90);
                    var diamond1 = StaticDataPool.configManuPool.GetConfigManuVo((int)e_Jianzao_type.EQUIP_TYPE).cost;
                    var equipItem = Singleton<PackageModel>.Instance.GetItemByItemId(constGold.value);
                    if (Singleton<DataPool>.Instance.roleInfo.diamond < diamond1
                        && (equipItem == null || equipItem.num < 1))
                    {
                        Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039),GameTools.buyDiamond);
                    }
                    else
                    {
						CManuPacket packet = new CManuPacket();
           				packet.data.manuId = (int)e_Jianzao_type.EQUIP_TYPE;
            			packet.data.num = 1;
            			GameMain.Instance.Send(packet);
                        JianZaoPanel.instance.buyType = (int)e_Jianzao_type.EQUIP_TYPE;
                        JianZaoPanel.instance.buyTimes = 1;
                    }
                }
                else
                {
                    // Limited-time draw: the cost is paid in oneLimitManu.itemID and compared with
                    // onePrice. JianZaoPanel's buyType and buyTimes are not updated on this path.
                    if (Singleton<DataPool>.Instance.GetHaveItemCount(oneLimitManu.itemID) < oneLimitManu.onePrice)
                    {
                        GameTools.ItemBuyTips(oneLimitManu.itemID);
                    }
                    else
                    {
                        CLimitTimeManuPacket packet = new CLimitTimeManuPacket();
                        packet.data.manuId = oneLimitManu.type;
                        packet.data.num = 1;
                        GameMain.Instance.Send(packet);
                    }
                }
                break;

            case "btnClose":
                if (closeAction != null)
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

    /// <summary>
    /// Needs at least two drops, since only drops[1] is displayed. A type outside the gold,
    /// diamond, equip, 8 and 9 cases also needs a non-null oneLimitManu whose item is in the
    /// package. The reveal waits on vp_Timer, so the panel is still animating when this returns.
    /// </summary>
    public void Create(IList<ItemDrop> drops, int type, int times, OneLimitManu oneLimitManu = null)
    {
        this.oneLimitManu = oneLimitManu;
        btnBuy.gameObject.SetActive(false);
        btnClose.gameObject.SetActive(false);
        buyType = type;
        // All three single-draw prices are read now and captured by the delayed callback.
        int gold1 = StaticDataPool.configManuPool.GetConfigManuVo((int)e_Jianzao_type.GOLD_TYPE).cost;
        int diamond1 = StaticDataPool.configManuPool.GetConfigManuVo((int)e_Jianzao_type.DIAMOND_TPYE).cost;
        int equip1 = StaticDataPool.configManuPool.GetConfigManuVo((int)e_Jianzao_type.EQUIP_TYPE).cost;
        curContent.SetStar(1);
        foreach(var item in turntableResetObjects)  // 新手引导第二次  进来时转盘光效和抖动效果失效 
        {
            TweenAlpha alpha = item.GetComponent<TweenAlpha>();
            alpha.ResetToBeginning();
            alpha.PlayForward();
        }
        vp_Timer.In(juguang_timer, () =>
        {
            curContent.SetStar(0);
            switch (type)
            {
                // Type 8 shares the gold presentation and type 9 the diamond one.
                case (int)e_Jianzao_type.GOLD_TYPE:
                case 8:
                    onenamilabel.SetActive(true);
                    txtPrice.text = gold1 + "";
                    GameTools.ShowMoneyIcon(spMoney, MoneyType.gold);
                    break;
                case (int)e_Jianzao_type.DIAMOND_TPYE:
                case 9:
                    onfanwuzhilabel.SetActive(true);
                    onenamilabel.SetActive(false);
                    txtPrice.text = diamond1 + "";
                    GameTools.ShowMoneyIcon(spMoney, MoneyType.diamond);
                    break;
                case (int)e_Jianzao_type.EQUIP_TYPE:
                    onfanwuzhilabel.SetActive(true);
                    onenamilabel.SetActive(false);
                    txtPrice.text = equip1 + "";
                    GameTools.ShowMoneyIcon(spMoney, MoneyType.diamond);
                    break;
                // Any other type is treated as limited-time: the price shows the held count over
                // onePrice, for example "3/5", with that item's icon.
                default:
                    onfanwuzhilabel.SetActive(true);
                    onenamilabel.SetActive(false);
                    var cacheItem = Singleton<PackageModel>.Instance.GetItemByItemId(oneLimitManu.itemID);
                    txtPrice.text = cacheItem.num + "/" + oneLimitManu.onePrice;
                    spMoney.sprite2D = GameTools.LoadSpriteByItemID(oneLimitManu.itemID);
                    break;
            }


            item.gameObject.SetActive(false);
            // 获得英雄以后盖住，特效期间看不到
            if (drops[1].type == (int)DropType.HERO)
            {
                Singleton<SceneMgr>.Instance.ShowGetSoul(drops[1].itemId, () =>
                {
                    object[] parameters = new object[2]
                    {
                        BoxRewardType.item,
                        drops[1]
                    };


                    item.gameObject.SetActive(true);
                    item.InitModel(parameters);
                    item.ShowName(parameters);

                    // For a nonzero frag, a tip fills the template with the hero name, num times
                    // frag_num, and the name again; num 2 with frag_num 30 gives "60".
                    if (drops[1].frag != 0)
                    {
                        var heroTipStr = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2082),
                            new string[] {StaticDataPool.configHeroPool.GetConfigHeroVo(drops[1].itemId).name, (drops[1].num * (int)StaticDataPool.configHeroPool.GetConfigHeroVo(drops[1].itemId).frag_num).ToString("D"),StaticDataPool.configHeroPool.GetConfigHeroVo(drops[1].itemId).name});
                        Singleton<SceneMgr>.Instance.CreateTip(heroTipStr, 1.2f, false);
                    }

                        vp_Timer.In(kuang_timer1, OnShowRewardFinish);
                });
            }
            else
            {
                item.gameObject.SetActive(true);
                object[] parameters = new object[2]
                {
                    BoxRewardType.item,
                    drops[1]
                };                
                item.InitModel(parameters);
                item.ShowName(parameters);
                vp_Timer.In(kuang_timer1, OnShowRewardFinish);
            }

        });
    }

    /// <summary>
    /// Last step of the reveal; the buttons become usable only here, so a new buy or close cannot
    /// start while the effects are playing.
    /// </summary>
    public void OnShowRewardFinish()
    {
        item.ShowQualityFx();
        btnBuy.gameObject.SetActive(true);
        btnClose.gameObject.SetActive(true);
    }
}
