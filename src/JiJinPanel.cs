/*
 * Shows the growth fund panel: whether the fund is bought, and a scrolling list of fund reward
 * entries. Each time the panel is shown, a fresh JinModel is filled from the account's bought flag
 * and received-reward list, and InitView draws the purchase area and spawns one list item per
 * fund. Buy and prize replies write back into the shared account info first and then call
 * UpdateBuyState again, so the model and the account stay in step. The purchase area is redrawn
 * through On_BuyFreshSignal, both directly from InitView and through the model's updateSignal.
 */
using System.Collections;
using ProtoBuf;
using UnityEngine;
using com.torlebex.xxjn.proto;


public class JiJinPanel : PanelUnit
{

    public JinModel model;

    /// <summary>
    /// Read by resp_getFundPrize for the claimed reward id. It starts null and must be assigned
    /// before a prize reply arrives, or that handler throws.
    /// </summary>
    public FundVo fundvo = null;
    public override void Init()
    {
    }
    public override void OnEnable()
    {
        // A new model on every show, so nothing carries over from a previous opening except what
        // is stored in acountInfo.
        model = new JinModel();
        model.UpdateBuyState(
            Singleton<DataPool>.Instance.acountInfo.growFundBought,
            Singleton<DataPool>.Instance.acountInfo.growFundRec);        
         // Both purchase widgets are hidden first; On_BuyFreshSignal, called from InitView, then
         // turns exactly one of them back on.
         mRoot.transform.Find("Sprite/chengzhangjijin/goumaiB").gameObject.SetActive(false);
        mRoot.transform.Find("Sprite/chengzhangjijin/yigoumaiText").gameObject.SetActive(false);
        InitView();
    }

    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener((ushort) Proto.BUY_GROW_FUND_RESP, resp_buyFund);
        GameMain.Instance.evt.AddListener((ushort) Proto.GET_GROW_FUND_PRIZE_RESP, resp_getFundPrize);


        // The handler is attached to the model instance that exists at this moment, and
        // OnRemoveListener detaches from whichever instance is current then.
        model.updateSignal += On_BuyFreshSignal;
    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener((ushort) Proto.BUY_GROW_FUND_RESP, resp_buyFund);
        GameMain.Instance.evt.RemoveListener((ushort) Proto.GET_GROW_FUND_PRIZE_RESP, resp_getFundPrize);
        model.updateSignal -= On_BuyFreshSignal;
    }

    public void OngoumaiBClick(GameObject btn)
    {


        // The cast yields null if the registered entry is not a JiJinBuyPanel, and Show would then
        // throw.
        var PanelJiJinBUy = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.WEALPANEL_JiJin_Buy] as JiJinBuyPanel;
        PanelJiJinBUy.Show();

    }   
    
   
     

    public void InitView()
    {
        On_BuyFreshSignal(model);
   
        
        var grid =  mRoot.transform.Find("Sprite/Scroll View/Grid").GetComponent<UIGrid>();
        var argsArray = new ArrayList();
        for (var i = 0; i < model.funds.Count; i++)
        {

            // Each item receives this panel plus its fund record, so an item can call back into
            // the panel.
            argsArray.Add(new object[] { this, model.funds[i] });
        }
        var resPath = DragItem.prePath + "/" + DragItem.wealUnitPanel;

        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid, argsArray, resPath, 1f, delegate(DragItemPanel curDragItemPanel) { }));

    }

    public void On_BuyFreshSignal(JinModel value)
    {
        // Bought: show the price text (8168 with fundVo.diamond) and the received count (8169 with
        // curGetNum).
        if (value.isBuyJiJin)
        {
            mRoot.transform.Find("Sprite/chengzhangjijin/yigoumaiText").gameObject.SetActive(true);
            mRoot.transform.Find("Sprite/chengzhangjijin/goumaiB").gameObject.SetActive(false);
            mRoot.transform.Find("Sprite/chengzhangjijin/yigoumaiText/Label1").GetComponent<UILabel>().text =GameTools.GetErrCodeText(8168,new string[]{value.fundVo.diamond.ToString()});
            mRoot.transform.Find("Sprite/chengzhangjijin/yigoumaiText/Label2").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8169, new string[] { value.curGetNum.ToString()});
        }
        else
        {
            mRoot.transform.Find("Sprite/chengzhangjijin/yigoumaiText").gameObject.SetActive(false);
            mRoot.transform.Find("Sprite/chengzhangjijin/goumaiB").gameObject.SetActive(true);
            GameObject goumaiBButton = mRoot.transform.Find("Sprite/chengzhangjijin/goumaiB").gameObject;
            UIEventListener.Get(goumaiBButton).onClick += OngoumaiBClick;
        }
    }

    private void resp_buyFund(object obj)
    {
        // The reply arrives as raw protobuf bytes and is deserialized directly, unlike
        // BuGeiPanel's use of NetworkManager.Parse.
        byte[] bytes = (byte[])obj;
        System.IO.Stream stream = new System.IO.MemoryStream(bytes);
        BuyGrowFundResponse resp = Serializer.Deserialize<BuyGrowFundResponse>(stream);

        // The account info is updated first because UpdateBuyState is fed from acountInfo, not
        // from the reply.
        Singleton<DataPool>.Instance.acountInfo.growFundBought = resp.growFundBought;
        Debug.Log(resp.growFundBought + " ptloginResponse.growFundBought ");
        model.UpdateBuyState(
           Singleton<DataPool>.Instance.acountInfo.growFundBought,
           Singleton<DataPool>.Instance.acountInfo.growFundRec);
    }

    private void resp_getFundPrize(object obj)
    {
        Roler acountInfo = Singleton<DataPool>.Instance.acountInfo;
        // The received list is a comma-separated string, and each prize reply appends ",id". For
        // example, "" becomes ",3", then ",3,7" after a second claim.
        acountInfo.growFundRec += "," + fundvo.cfgFundRewardVo.id;
        model.UpdateBuyState(
           Singleton<DataPool>.Instance.acountInfo.growFundBought,
           Singleton<DataPool>.Instance.acountInfo.growFundRec);
    }

}
