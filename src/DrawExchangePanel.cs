/*
 * Lets the player trade some of the selected draw-tab item for another item at a quality-based
 * rate. Awake wires the buttons and slider once, and each OnEnable re-reads the selected stack
 * from PackageModel, resets the count to 1 and redraws both item cells. The slider and the plus
 * and minus buttons all feed into scrollChange, which clamps the count and updates the slider and
 * labels. The exchange button sends a UseItemPacket, and a success reply on message 2030 shows the
 * amount received and closes the panel.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using System.IO;
using ProtoBuf;
public class DrawExchangePanel : MonoBehaviour {

    public GameObject[] btns;  //取消 兑换按钮按钮
    public UISlider slider; //滑动条
    public UILabel labExchangeRatio;  //兑换比率标签
    public UILabel labCostDrawNum;  //消耗画卷label
    public UILabel labTotalItemNum; //兑换的物品数量

    public GameObject exchangeItemL;  //兑换的左边那个物品
    public GameObject exchangeItemR;  //兑换的右边那个物品

    private int currMaxUseNum; //兑换物品的最大数量
    private int currMinUseNum; //兑换物品的最少数量
    private int currUseNum; //兑换物品的数量
    private CacheItem curSelectItem;  //放在背包中当前选择的物品
    private ConfigItemVo curSelectItemVo; //放在背包当前选择物品的vo

    private int exchangeRatio;//兑换的物品的比率

    void Awake()
    {
        foreach (var item in btns)
        {
           UIEventListener.Get(item).onClick += BtnOnClick;
        }

        EventDelegate.Add(slider.onChange, SliderScrollChange);
    }

    /// <summary>
    /// Data must be read before InitView, which reads curSelectItem and exchangeRatio.
    /// </summary>
    void OnEnable()
    {
        OnAddListener();
        InitData();
        InitView();
    }

   
    void OnDisable()
    {
       OnRemoveListener();
    }

    void OnAddListener()
    {
        GameMain.Instance.evt.AddListener(2030, OnResponseUseDrawItem);
    }
    void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(2030, OnResponseUseDrawItem);
    }

    void InitData()
    {
        curSelectItem = Singleton<PackageModel>.Instance.drawTabSelect;
        if (curSelectItem != null)
        {
            curSelectItemVo = StaticDataPool.configItemPool.GetConfigItemVo(curSelectItem.itemId);
            currMaxUseNum = curSelectItem.num;
            currMinUseNum = 1;
            currUseNum = 1;
            // Starts the slider at the position for a count of 1; for example, a stack of 4 gives
            // 0.25.
            slider.value = (float)currMinUseNum / (float)currMaxUseNum;

            // The ratio is the number of target items given per one item used.
            exchangeRatio =GetExchangeRatio(curSelectItemVo.quality);
               
        }
    }

    void InitView()
    {
        InitLabel();
        InitItem(exchangeItemL, curSelectItem.itemId, curSelectItem.num);
        // The right cell shows the target item, whose id comes from client constant 54, with a
        // count of the current number times the ratio.
        InitItem(exchangeItemR, GameTools.GetConstForClientValue(54), currUseNum * exchangeRatio);
    }

    void InitLabel()
    {
        labExchangeRatio.text = FixTool.GetArrStringToString("1:", exchangeRatio.ToString());
        labCostDrawNum.text = FixTool.GetArrStringToString(currUseNum.ToString(), "/", currMaxUseNum.ToString());
        labTotalItemNum.text = (currUseNum * exchangeRatio).ToString();
    }

    void InitItem(GameObject go, int currItemId, int currItemNum)
    {
        go.GetComponent<BoxItemGrid>().InitModel(new object[] { BoxRewardType.item, new ItemDrop { type = 0, itemId = currItemId, num = currItemNum } });
    }

    /// <summary>
    /// Maps quality to a client constant: white uses 57, green 56 and blue 55. Violet, gold and any
    /// other quality leave the ratio at 0.
    /// </summary>
    int GetExchangeRatio(int quality)
    {
        int exchangeRatio = 0;

        switch ((QualityType)quality)
        {
            case QualityType.WHITE:
                exchangeRatio = GameTools.GetConstForClientValue(57);
                break;
            case QualityType.GREEN:
               exchangeRatio = GameTools.GetConstForClientValue(56);
                break;
            case QualityType.BLUE:
                exchangeRatio = GameTools.GetConstForClientValue(55);
                break;
            case QualityType.VIOLET:
                break;
            case QualityType.GOLD:
                break;
        }
        return exchangeRatio;
    }
    void BtnOnClick(GameObject go)
    {
        switch (go.name)
        {
            case "cancelBtn":  //取消按钮
                CloseThisPanel();
                break;
            case "exchangeBtn"://兑换按钮
                SendUseDrawItem();
                break;
            case "addNumBtn": //加按钮
                // Plus and minus only step the count; scrollChange then clamps it back into range.
                currUseNum ++;
                scrollChange();
                break;
            case "reduceNumBtn"://减按钮
                  currUseNum --; 
                  scrollChange();
                break;
        }
    }

    /// <summary>
    /// 滑动条滑动时触发的方法
    /// </summary>
    void SliderScrollChange()
    {
        // Converts the slider position to a count by rounding. For example, a stack of 10 at 0.34
        // gives 3, and a position near the left gives 0, which scrollChange raises to the minimum
        // of 1.
        currUseNum = Mathf.RoundToInt(currMaxUseNum * slider.value);
        scrollChange();
    }

    ///滑动条滑动或点击加减号按钮改变兑换数量时的方法  改变UI
    void scrollChange()
    {
        // The count is clamped to the range from currMinUseNum to currMaxUseNum before the slider
        // is moved to match, so the buttons cannot push past the stack size.
        currUseNum = Mathf.Clamp(currUseNum, currMinUseNum, currMaxUseNum);
        slider.value = (float)currUseNum / (float)currMaxUseNum;
        if (slider.value <= 0f)
        {
            slider.value =currMinUseNum;
            currUseNum = currMinUseNum;
        }
        labTotalItemNum.text = (currUseNum * exchangeRatio).ToString();
        labCostDrawNum.text = FixTool.GetArrStringToString(currUseNum.ToString(), "/", currMaxUseNum.ToString());
    }

    void SendUseDrawItem()
    {
        UseItemPacket useItem = new UseItemPacket();
        useItem.data.id = curSelectItem.id;
        // Sends the item's instance id and the number used; the server reply arrives on message
        // 2030.
        useItem.data.num = currUseNum;
        GameMain.Instance.Send(useItem);
    }

    void OnResponseUseDrawItem(object obj)
    {
        byte[] data = (byte[])obj;
        Stream sm = new System.IO.MemoryStream(data);
        UseItemResponse resp = ProtoBuf.Serializer.Deserialize<UseItemResponse>(sm);
        if (resp.result == BagResult.BAG_SUCCESS)
        {
            // The success tip shows the count times the ratio; other results leave the panel open.
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3109, (currUseNum * exchangeRatio).ToString()), 0f, false);
            CloseThisPanel();
        }
    }

    void CloseThisPanel()
    {
        GameTools.ClosePanelID(PANEL_ID.MainScene_DrawExchangePanel);
    }

}
