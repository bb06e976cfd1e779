/*
 * Runs a dialog that converts strong fossil items between qualities: compose trades lower-quality
 * items for a higher one, and resolve splits a higher one into lower ones. InitData or
 * InitDataBySoul reads the selected stack from PackageModel, picks the target item by quality,
 * works out the ratio and step size, and then InitView fills the labels and both item grids. The
 * plus and minus buttons and the slider change currUseNum in steps of currMinUseNum, and the
 * exchange button sends a transform packet. The server reply arrives through a listener that is
 * registered only while the panel is enabled; on success it shows a tip and closes the panel.
 */
using System.IO;
using UnityEngine;
using ProtoBuf;
using com.torlebex.xxjn.proto;

public class StrongFossilExchangePanel : MonoBehaviour
{
    /// <summary>
    /// Chooses the compose or resolve branch in InitData, InitDataBySoul, InitLabel and
    /// scrollChange.
    /// </summary>
    public ExchangeType type;
    /// <summary>
    /// BtnOnClick handles every entry, dispatching on the GameObject name; a name outside its four
    /// cases does nothing.
    /// </summary>
    public GameObject[] btns;
    public UISlider slider;
    public UILabel labExchangeRatio;
    public UILabel labCostDrawNum;
    public UILabel labTotalItemNum;
    public GameObject exchangeItemL;
    public GameObject exchangeItemR;

    /// <summary>
    /// Set from the selected stack's count, and used as the upper clamp bound and as the
    /// denominator of the slider fraction.
    /// </summary>
    int currMaxUseNum;//当前最大数量
    /// <summary>
    /// Used both as the step for the buttons and as the lower clamp bound; when composing it equals
    /// the ratio, so every chosen amount converts to whole target items.
    /// </summary>
    int currMinUseNum;//当前最小数量
    int currUseNum;//当前使用数量
    CacheItem curSelectItem;//当前选择的装备碎片
    ConfigItemVo curSelectItemVo;//配置表当前选择的装备碎片
    ConfigItemVo exchangeItemVo;//可以转化合成的物品
    /// <summary>
    /// An integer quotient of the two sell prices, always the larger price divided by the smaller
    /// one, so any remainder is dropped.
    /// </summary>
    int exchangeRatio;//比率

    void Awake()
    {
        for (int i = 0; i < btns.Length; i++)
            UIEventListener.Get(btns[i]).onClick += BtnOnClick;
        // UI hooks are wired once in Awake, while the server-response listener is added and
        // removed with enable and disable.
        EventDelegate.Add(slider.onChange, SliderScrollChange);
    }

    void OnEnable()
    {
        OnAddListener();
    }

    void OnDisable()
    {
        OnRemoveListener();
    }

    void OnAddListener()
    {
        // Pairs with OnRemoveListener in OnDisable, so a hidden panel does not react to transform
        // replies.
        GameMain.Instance.evt.AddListener(2033, OnResponseUseDrawItem);
    }

    void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(2033, OnResponseUseDrawItem);
    }

    public void InitData()
    {
        // A null selection returns at once and leaves the fields from any earlier call unchanged.
        curSelectItem = Singleton<PackageModel>.Instance.strongFossilTabSelect;
        if (curSelectItem == null)
            return;
        curSelectItemVo = StaticDataPool.configItemPool.GetConfigItemVo(curSelectItem.itemId);
        // The quality decides which configured item is the target; for any other quality an error
        // is logged and the method returns without setting anything more.
        if (type == ExchangeType.Compose)
        {
            //1.获得可合成的物品
            if (curSelectItemVo.quality == 1)
            {
                exchangeItemVo = StaticDataPool.configItemPool.GetConfigItemVo(GameTools.GetConstForClientValue(88));
            }
            else if (curSelectItemVo.quality == 3)
            {
                exchangeItemVo = StaticDataPool.configItemPool.GetConfigItemVo(GameTools.GetConstForClientValue(89));
            }
            else
            {
                Debug.LogError("advance strong gossil donnot compose.");
                return;
            }

            // Example: a selected item selling for 10 and a target selling for 30 give a minimum
            // and a ratio of 3, so 9 selected items make 3 targets.
            currMinUseNum = exchangeItemVo.sell_price / curSelectItemVo.sell_price;
            exchangeRatio = exchangeItemVo.sell_price / curSelectItemVo.sell_price;
        }
        else
        {
            //1.获得可分解的物品
            if (curSelectItemVo.quality == 5)
            {
                exchangeItemVo = StaticDataPool.configItemPool.GetConfigItemVo(GameTools.GetConstForClientValue(88));
            }
            else if (curSelectItemVo.quality == 3)
            {
                exchangeItemVo = StaticDataPool.configItemPool.GetConfigItemVo(GameTools.GetConstForClientValue(87));
            }
            else
            {
                Debug.LogError("primary strong gossil donnot resolve.");
                return;
            }

            currMinUseNum = 1;
            // Example: a selected item selling for 30 and a target selling for 10 give a ratio of
            // 3, so resolving 2 items gives 6 targets, in steps of 1.
            exchangeRatio = curSelectItemVo.sell_price / exchangeItemVo.sell_price;
        }
        // The whole stack is the upper limit, and the count starts at the minimum step.
        currMaxUseNum = curSelectItem.num;
        currUseNum = currMinUseNum;
        slider.value = currMinUseNum / currMaxUseNum;

        InitView();
    }

    /// <summary>
    /// Same steps as InitData but reads strongFossilTabSelectBySoul, so any change to the quality
    /// rules has to be made in both methods.
    /// </summary>
    public void InitDataBySoul()
    {
        curSelectItem = Singleton<PackageModel>.Instance.strongFossilTabSelectBySoul;
        if (curSelectItem == null)
            return;
        curSelectItemVo = StaticDataPool.configItemPool.GetConfigItemVo(curSelectItem.itemId);
        if (type == ExchangeType.Compose)
        {
            //1.获得可合成的物品
            if (curSelectItemVo.quality == 1)
            {
                exchangeItemVo = StaticDataPool.configItemPool.GetConfigItemVo(GameTools.GetConstForClientValue(88));
            }
            else if (curSelectItemVo.quality == 3)
            {
                exchangeItemVo = StaticDataPool.configItemPool.GetConfigItemVo(GameTools.GetConstForClientValue(89));
            }
            else
            {
                Debug.LogError("advance strong gossil donnot compose.");
                return;
            }

            currMinUseNum = exchangeItemVo.sell_price / curSelectItemVo.sell_price;
            exchangeRatio = exchangeItemVo.sell_price / curSelectItemVo.sell_price;
        }
        else
        {
            //1.获得可分解的物品
            if (curSelectItemVo.quality == 5)
            {
                exchangeItemVo = StaticDataPool.configItemPool.GetConfigItemVo(GameTools.GetConstForClientValue(88));
            }
            else if (curSelectItemVo.quality == 3)
            {
                exchangeItemVo = StaticDataPool.configItemPool.GetConfigItemVo(GameTools.GetConstForClientValue(87));
            }
            else
            {
                Debug.LogError("primary strong gossil donnot resolve.");
                return;
            }

            currMinUseNum = 1;
            exchangeRatio = curSelectItemVo.sell_price / exchangeItemVo.sell_price;
        }
        currMaxUseNum = curSelectItem.num;
        currUseNum = currMinUseNum;
        slider.value = currMinUseNum / currMaxUseNum;

        InitView();
    }

    void InitView()
    {
        //数值label
        InitLabel();
        //等价位置
        InitItem(exchangeItemL, curSelectItem.itemId, curSelectItem.num);
        // The right grid shows how many of the target item the package already holds, or 0 when it
        // holds none.
        InitItem(exchangeItemR, exchangeItemVo.id, Singleton<PackageModel>.Instance.GetItemByItemId(exchangeItemVo.id) != null ? Singleton<PackageModel>.Instance.GetItemByItemId(exchangeItemVo.id).num : 0);
    }

    void InitLabel()
    {
        if (type == ExchangeType.Compose)
        {
            // Compose shows "ratio:1" and the floor of used/ratio; resolve shows "1:ratio" and
            // used*ratio.
            labExchangeRatio.text = FixTool.GetArrStringToString(exchangeRatio.ToString(), ":1");
            labTotalItemNum.text = (currUseNum / exchangeRatio).ToString();
        }
        else
        {
            labExchangeRatio.text = FixTool.GetArrStringToString("1:", exchangeRatio.ToString());
            labTotalItemNum.text = (currUseNum * exchangeRatio).ToString();
        }
        // Shown as "used/max".
        labCostDrawNum.text = FixTool.GetArrStringToString(currUseNum.ToString(), "/", currMaxUseNum.ToString());
    }

    void InitItem(GameObject go, int currItemId, int currItemNum)
    {
        BoxItemGrid item = go.GetComponent<BoxItemGrid>();
        // Each grid is filled by wrapping the id and count in an ItemDrop with type 0.
        item.InitModel(BoxRewardType.item, new ItemDrop { type = 0, itemId = currItemId, num = currItemNum });
    }

    void BtnOnClick(GameObject go)
    {
        switch (go.name)
        {
            case "cancelBtn":
                CloseThisPanel();
                break;
            case "exchangeBtn":
                SendUseDrawItem();
                break;
            case "addNumBtn":
                // Adding or removing one step can leave the range, so scrollChange then rounds and
                // clamps the value back.
                currUseNum += currMinUseNum;
                scrollChange();
                break;
            case "reduceNumBtn":
                currUseNum -= currMinUseNum;
                scrollChange();
                break;
            default:
                break;
        }
    }

    void SliderScrollChange()
    {
        // Converts the slider fraction to a count. Example: max 20 and value 0.47 give 9.4, which
        // rounds to 9, and with a step of 3 it stays 9.
        currUseNum = Mathf.RoundToInt(currMaxUseNum * slider.value);
        scrollChange();
    }

    void scrollChange()
    {
        // Integer division floors the count to a multiple of the step; for example, 10 with a step
        // of 3 becomes 9.
        currUseNum = currUseNum / currMinUseNum * currMinUseNum;
        // Keeps the count within [min, max] after the rounding.
        currUseNum = Mathf.Clamp(currUseNum, currMinUseNum, currMaxUseNum);
        // The float cast is needed because int/int would give 0 for any count below the maximum.
        slider.value = (float)currUseNum / currMaxUseNum;
        if (slider.value <= 0)
        {
            slider.value = currMinUseNum;
            currUseNum = currMinUseNum;
        }

        // Mirrors the total that InitLabel computes, so both stay consistent after each change.
        labTotalItemNum.text = type == ExchangeType.Compose ? (currUseNum / exchangeRatio).ToString() : (currUseNum * exchangeRatio).ToString();
        labCostDrawNum.text = FixTool.GetArrStringToString(currUseNum.ToString(), "/", currMaxUseNum.ToString());
    }

    void SendUseDrawItem()
    {
        //2.发送
        EquipStoneTransformPacket packetConfirmDel = new EquipStoneTransformPacket();
        // Sends the instance id of the selected stack (id, not itemId), the config id of the
        // target item, and the number of selected items to spend.
        packetConfirmDel.data.bid_before = curSelectItem.id;
        packetConfirmDel.data.id_after = exchangeItemVo.id;
        packetConfirmDel.data.num = currUseNum;
        GameMain.Instance.Send(packetConfirmDel);
    }

    void OnResponseUseDrawItem(object obj)
    {
        // The event payload is the raw reply bytes, which are deserialized with protobuf-net.
        byte[] buffer = (byte[])obj;
        Stream stream = new MemoryStream(buffer);
        UseItemResponse response = Serializer.Deserialize<UseItemResponse>(stream);
        // When the result is not BAG_SUCCESS, nothing is shown and the panel stays open.
        if (response.result == BagResult.BAG_SUCCESS)
        {
            // Builds the amount-plus-name text that is inserted into message 2210 for the success
            // tip.
            string transferText = FixTool.GetArrStringToString(type == 0 ? (currUseNum * exchangeRatio).ToString() : (currUseNum / exchangeRatio).ToString(), exchangeItemVo.name); 
            string tempStr = GameTools.GetErrCodeText(2210, transferText);
            Singleton<SceneMgr>.Instance.CreateTip(tempStr, 0, false);

            CloseThisPanel();
        }
    }

    void CloseThisPanel()
    {
        // Used both by the cancel button and after a successful exchange.
        GameTools.ClosePanelID(PANEL_ID.MainScene_StrongFossilExchangePanel);
    }
}
