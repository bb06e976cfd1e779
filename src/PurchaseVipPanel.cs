/*
 * Shows the result of a single purchase bought with diamonds and lets the player buy again or
 * close. Create fills item slots from the drops at once and queues each type 1 drop. After
 * kuang_timer1 it calls OnBuyFinish. Update drains that queue one entry at a time: it holds the
 * current entry until ShowGetSoul's callback clears it, so soul presentations never overlap. The
 * buy button checks diamonds against the cost of config manu entry VipBuyID and sends a one-count
 * packet for the stored buyType.
 */
using com.torlebex.xxjn.proto;
using System.Collections.Generic;
using UnityEngine;

public class PurchaseVipPanel : MonoBehaviour
{
    #region 定义
    #region 物体
    public GameObject btnBuy;
    public GameObject btnClose;
    public BoxItemGrid[] items;
    public UI2DSprite spMoney;
    public UILabel txtPrice;
    int buyType;
    #endregion
    #region 界面时间参数
    [Header("框特效展示时间")]
    public float kuang_timer1 = 5f;
    #endregion
    #region 数据
    /// <summary>
    /// The price always comes from this manu entry, whatever buyType holds.
    /// </summary>
    private const int VipBuyID = 3;
    #region 显示武将碎片 source
    public class ShowHeroSoulUnit
    {
        public int soulId;
        public bool isHas = false;
    }
    /// <summary>
    /// Filled by Create and drained by Update.
    /// </summary>
    Queue<ShowHeroSoulUnit> heroSoulUnits = new Queue<ShowHeroSoulUnit>();
    #endregion
    #endregion

    #endregion

    #region  生命周期
    void Start()
    {
        // Assignment replaces any handler already attached to these buttons.
        UIEventListener.Get(btnBuy).onClick = BtnClick;
        UIEventListener.Get(btnClose).onClick = BtnClick;
    }
    #endregion
    #region 事件
    private void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "btnBuy":
                // The cost is read from config on each click, so the check matches the price shown
                // by Create.
                int vipCost = StaticDataPool.configManuPool.GetConfigManuVo(VipBuyID).cost;
                if (Singleton<DataPool>.Instance.roleInfo.diamond >= vipCost)
                {
                    CManuPacket p = new CManuPacket();

                    p.data.manuId = buyType;
                    p.data.num = 1;

                    GameMain.Instance.Send(p);

                    JianZaoPanel.instance.buyType = buyType;
                    JianZaoPanel.instance.buyTimes = 1;
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), GameTools.buyDiamond);//直接在商店界面打开钻石
                }
                break;
            case "btnClose":
                JianZaoPanel.instance.ClosePanel();
                break;
        }
    }
    #endregion

    #region  函数
    /// <summary>
    /// Slot i receives drops[i], so items needs at least as many entries as drops.
    /// </summary>
    public void Create(IList<ItemDrop> drops, int type, int times)
    {
        btnBuy.gameObject.SetActive(false);
        btnClose.gameObject.SetActive(false);
        buyType = type;
        int vipCost = StaticDataPool.configManuPool.GetConfigManuVo(VipBuyID).cost;
        txtPrice.text = vipCost.ToString();
       
        for (int i = 0; i < drops.Count; i++)
        {
            Debug.Log(FixTool.GetArrStringToString("" + i, " type " + drops[i].type, " itemId ", drops[i].itemId.ToString(), " num ", drops[i].num.ToString(), " frag ", drops[i].frag.ToString()));
            items[i].InitModel(new object[] { BoxRewardType.item, drops[i] });
            if (drops[i].type == 1)
            {
                Debug.Log("   heroSoulUnits.Enqueue " + drops[i].itemId);
                // isHas is true whenever the drop reports a nonzero frag.
                heroSoulUnits.Enqueue(new ShowHeroSoulUnit()
                {
                    soulId = drops[i].itemId,
                    isHas = (drops[i].frag == 0) ? false : true
                });
            }
        }
        
        vp_Timer.In(kuang_timer1, () =>
        {
            OnBuyFinish();
        });
    }

    /// <summary>
    /// Null means no soul is being shown; Update takes the next queued entry when it is null.
    /// </summary>
    ShowHeroSoulUnit curHeroUnit = null;
    /// <summary>
    /// Set before ShowGetSoul and cleared in its callback, so Update does not reopen the view each
    /// frame while waiting.
    /// </summary>
    public bool hasShowUI = false;
    private void Update()
    {
        if (curHeroUnit == null)
        {
            // At most one entry is dequeued per frame, and only when none is active.
            if (heroSoulUnits.Count > 0)
            {
                curHeroUnit = heroSoulUnits.Dequeue();
                Debug.Log("   heroSoulUnits.Dequeue " + curHeroUnit.soulId);
            }
        }
        else
        {
            if (!hasShowUI)
            {
                hasShowUI = true;
                Singleton<SceneMgr>.Instance.ShowGetSoul(curHeroUnit.soulId, () =>
                {
                    if (curHeroUnit.isHas)
                    {
                        ConfigHeroVo configHeroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(curHeroUnit.soulId);
                        Singleton<SceneMgr>.Instance.CreateTip(
                            GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2082),
                        new string[] { configHeroVo.name, configHeroVo.frag_num.ToString(), configHeroVo.name }));
                    }
                    curHeroUnit = null;
                    hasShowUI = false;
                });
            }
        }
    }

    /// <summary>
    /// Called by Create's timer; plays quality effects on the slots from index 1 onward and
    /// re-enables the buttons.
    /// </summary>
    public void OnBuyFinish()
    {
        for (int i = 1; i < items.Length; i++)
        {
            items[i].ShowQualityFx();
        }

        btnBuy.gameObject.SetActive(true);
        btnClose.gameObject.SetActive(true);
    }
    #endregion
}
