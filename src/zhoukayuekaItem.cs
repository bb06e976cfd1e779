/*
 * Renders one card offer from the recharge store. InitView caches widgets, looks up the store
 * config by entry id, fills the labels through InitUI and lays out the immediate and daily reward
 * grids. FreshView re-runs only InitUI with new purchase info. The buy button is renamed to the
 * card id, so the caller's click callback receives an object whose name is that id.
 */
using com.torlebex.xxjn.proto;
using System;
using UnityEngine;

public class zhoukayuekaItem : MonoBehaviour {
    int cardId = 0;


    private UI2DSprite m_banner;
    private UILabel m_titlenameTxt;
    private UILabel m_timeLimitTxt;
    private UILabel m_lijihuodeTxt;
    private UILabel m_otherDecsTxt;
    private UILabel m_buyNameTxt;

    private UILabel m_zhongshenShowTxt;

    private UILabel m_zhoukaShowTxt;

    private UILabel m_zhoukaDecsTxt;

    private UILabel m_zhekouNumTxt;

    private GameObject m_jgCoin;

    private GameObject m_buyBtn;

    private GameObject m_geted;

    private UI2DSprite m_zhekouUI;

    private UIGrid m_lijiGrid;
    private UIGrid m_meiriGrid;

    private CardsInfo info;

    /// <summary>
    /// Store config for cardId; InitUI reads name, texts, discount, cost and days from it.
    /// </summary>
    private CfgRechargeStoreVo rechargeCfg;

    private Action<GameObject> callBack;

    private void Awake()
    {

    }

    /// <summary>
    /// InitView calls this every time. onClick is assigned with =, so repeated calls replace the
    /// handler rather than stacking it.
    /// </summary>
    private void Init() {
        m_banner = TransformHelper.FindChild<UI2DSprite>(transform, "banner");
        m_titlenameTxt = TransformHelper.FindChild<UILabel>(transform, "titlename");
        m_timeLimitTxt = TransformHelper.FindChild<UILabel>(transform, "timeLimit");
        m_lijihuodeTxt = TransformHelper.FindChild<UILabel>(transform, "lijihuode");
        m_otherDecsTxt = TransformHelper.FindChild<UILabel>(transform, "otherDecs");
        m_buyNameTxt = TransformHelper.FindChild<UILabel>(transform, "buyName");

        m_zhoukaDecsTxt = TransformHelper.FindChild<UILabel>(transform, "zhoukaDecs");
        
        m_zhongshenShowTxt = TransformHelper.FindChild<UILabel>(transform, "zhongshenShow");
        m_zhoukaShowTxt = TransformHelper.FindChild<UILabel>(transform, "zhoukaShow");

        m_zhekouNumTxt = TransformHelper.FindChild<UILabel>(transform, "zhekouNum");

        m_jgCoin = TransformHelper.FindChild(transform, "jgcoin");
        m_buyBtn = TransformHelper.FindChild(transform, "buyBtn");
        m_geted = TransformHelper.FindChild(transform, "geted");
        m_zhekouUI = TransformHelper.FindChild<UI2DSprite>(transform, "zhekou");
        m_lijiGrid = TransformHelper.FindChild<UIGrid>(transform, "lijiItems");
        m_meiriGrid = TransformHelper.FindChild<UIGrid>(transform, "meiriItems");
       
        UIEventListener.Get(m_buyBtn).onClick = null;
        UIEventListener.Get(m_buyBtn).onClick = ClickBtn;

    }
    /// <summary>
    /// Must run before FreshView, which depends on the cached widgets and rechargeCfg set here.
    /// </summary>
    public void InitView(int entryId, CardsInfo cardsInfo = null,Action<GameObject> _callBack = null) {
        Init();
        cardId = entryId;
        info = cardsInfo;
        callBack = _callBack;
        rechargeCfg = StaticDataPool.configRechargeStorePool.GetCfgRechargeStoreVo(entryId);
        InitUI();
        int leftCount = 0;
        var rewardPar = GameTools.CreateRechargeStoreLijiItems(rechargeCfg,out leftCount);
        GameTools.ShowCommonReward(m_lijiGrid, rewardPar);
        // Shifts the grid left 40 units per extra reward: 3 rewards give x = -80, and 1 reward
        // gives x = 0.
        m_lijiGrid.transform.localPosition = new Vector3(-40 * (leftCount-1),-52,0);

        int midCount = 0;
        var rewardPar2 = GameTools.CreateRechargeStoreMeiriItems(rechargeCfg, out midCount);
        GameTools.ShowCommonReward(m_meiriGrid, rewardPar2);
        m_meiriGrid.transform.localPosition = new Vector3(-40 * (midCount - 1), -52, 0);
    }

    /// <summary>
    /// Leaves the card id, config and reward grids as InitView set them and only redraws the labels
    /// and buttons.
    /// </summary>
    public void FreshView(CardsInfo cardsInfo = null)
    { 
        info = cardsInfo;
        InitUI();
    }


  
    void ClickBtn(GameObject go) {

        //回调通知外面服务器
        if(callBack!=null)
            callBack(go);
    }

    void InitUI() {//初始化

        m_buyBtn.gameObject.name = cardId.ToString();
        string path = UI.ChargeAct_Card_Banner + "yk_banner_" + cardId;
        m_banner.sprite2D = FixTool.LoadSprite(path);
        m_titlenameTxt.text = rechargeCfg.name;
        m_otherDecsTxt.text = rechargeCfg.otherDecs;

        float fatherW = 0;
        // The discount string "0" hides the badge; any other value is shown as-is and tinted with
        // the config's hex color.
        if (rechargeCfg.discount != "0")
        {
            m_zhekouUI.gameObject.SetActive(true);
            m_zhekouNumTxt.text = rechargeCfg.discount;
            m_zhekouUI.color = GameTools.HexToColor(rechargeCfg.colorcode);
        }
        else
        {
            m_zhekouUI.gameObject.SetActive(false);
        }


        // Purchased state: info is present with a positive day count, and the validity shows those
        // remaining days. A buyState of 1 shows the owned marker in place of the button. Any other
        // buyState shows the button with lookup text and no coin icon. Before purchase, the price
        // comes from config cost with the coin icon, and validity uses the config's days.
        if (info != null && info.cardInfo.day > 0)//购买后
        {
            m_timeLimitTxt.text = LanguageMgr.Get("youxiaoqi") + string.Format(LanguageMgr.Get("tianshu"), info.cardInfo.day); ;
            if (info.buyState == 1)
            {
                m_buyBtn.SetActive(false);
                m_geted.SetActive(true);
            }
            else
            {
                m_jgCoin.SetActive(false);
                m_buyBtn.SetActive(true);
                m_geted.SetActive(false);
                m_buyNameTxt.text = GameTools.GetErrCodeText(2008);
            }
        }
        else//在购买前
        {
            m_jgCoin.SetActive(true);
            m_buyBtn.SetActive(true);
            m_geted.SetActive(false);
            m_buyNameTxt.text = rechargeCfg.cost.ToString();
            m_timeLimitTxt.text = LanguageMgr.Get("youxiaoqi") + string.Format(LanguageMgr.Get("tianshu"),rechargeCfg.days);

        }
        // For card id 9, the text depends on whether total recharge has reached the cost. When it
        // is short, the gap is inserted; for example, cost 30 and recharge 12 give "18".
        if (cardId == 9)//周卡
        {
            if (Singleton<RoleModel>.Instance.rechargeRMB >= rechargeCfg.cost)
            {
                m_zhoukaDecsTxt.text = GameTools.GetErrCodeText(2004);
            }
            else
            {
                m_zhoukaDecsTxt.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2005),
                    (rechargeCfg.cost - Singleton<RoleModel>.Instance.rechargeRMB).ToString());
            }
           m_lijihuodeTxt.gameObject.SetActive(false);
            m_zhoukaShowTxt.gameObject.SetActive(true);
            m_zhongshenShowTxt.gameObject.SetActive(false);

           
        }
        else if (cardId == 10)
        {
            // This replaces the validity text set above, whatever the purchase state.
            m_timeLimitTxt.text = LanguageMgr.Get("youxiaoqi") + LanguageMgr.Get("yongjiu");
            m_lijihuodeTxt.gameObject.SetActive(false);
            m_zhoukaShowTxt.gameObject.SetActive(false);
            m_zhongshenShowTxt.gameObject.SetActive(true);
        }
        else 
        {
            // Any other card id shows the immediate-gain label and hides both special labels.
            m_lijihuodeTxt.gameObject.SetActive(true);
            m_zhoukaShowTxt.gameObject.SetActive(false);
            m_zhongshenShowTxt.gameObject.SetActive(false);
        }

    }


}
