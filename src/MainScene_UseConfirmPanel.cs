/*
 * Uses the selected bag item in the count chosen through the base confirm dialog, and also shows
 * the allowed maximum. Its FreshModel covers only the item, equip, fragment and drawPic tabs. For
 * skill-stone and evo-stone kinds with a nonzero value1, it caps the maximum at the owned count of
 * the item that value1 refers to. Confirm sends a UseItemPacket. The decoded response is shown as
 * a reward panel for those stone kinds or as a plain tip otherwise, and then the panel closes.
 */
using com.torlebex.xxjn.proto;
using DebugUtil;
using LitJson;
using System.IO;
using UnityEngine;
public class MainScene_UseConfirmPanel : MainScene_BaseUseConfirmPanel
{
    public UILabel maxUseNumLabel;
    public override void InitWidget()
    {
        base.InitWidget();
        // Only this panel has the MaxUseNum label, so it is found after the base lookups.
        maxUseNumLabel = mRoot.transform.Find("GameObject/Sprite/GameObject/MaxUseNum").GetComponent<UILabel>();
    }
    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener((int)ServiceID.useItem, resp_onUse);
    }
    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener((int)ServiceID.useItem, resp_onUse);
    }
    public override void FreshModel()
    {
        model = new UseConfirmModel();
        PackageModel pack = Singleton<PackageModel>.Instance;
        switch (pack.curBagTabType)
        {
            case BagTabType.item:
                model.curSelectItem = pack.itemTabSelect;
                break;
            case BagTabType.equip:
                model.curSelectItem = pack.equipTabSelect;
                break;
            case BagTabType.fragment:
                model.curSelectItem = pack.fragmentSelect;
                break;
            case BagTabType.drawPic:
                model.curSelectItem = pack.drawTabSelect;
                break;
        }
        // Starts from the owned count of the selected item, as the base version does.
        model.vo = StaticDataPool.configItemPool.GetConfigItemVo(model.curSelectItem.itemId);
        model.maxUseNum = model.curSelectItem.num;
        // Example: with 8 stones owned and only 3 of the item named by value1, the maximum becomes
        // 3, and the count starts at 3.
        if (model.vo.type == (int)PackGoodsKinds.SKILL_STONE || model.vo.type == (int)PackGoodsKinds.EVO_STONE || model.vo.type == (int)PackGoodsKinds.EVO_STONE3)
        {
            if(model.vo.value1 != 0)
            {
                ConfigItemVo vo = StaticDataPool.configItemPool.GetConfigItemVo(model.vo.value1);
                CacheItem curCacheItem = null;
                // Scans every cached bag entry; if several share the itemId, the last one visited
                // is used.
                foreach(var cacheitem in Singleton<DataPool>.Instance.itemsDic.Values)
                {
                    if (cacheitem.itemId == vo.id)
                    curCacheItem = cacheitem;
                }
                if(curCacheItem == null)
                {
                    Debug.LogError("this ?!!!!!!!");
                }
                // When the item named by value1 is not in the bag, the maximum becomes 0.
                model.maxUseNum = Mathf.Min(curCacheItem == null ? 0 : curCacheItem.num, model.maxUseNum);
            }
        }
        // Subscribed before SetUseNum so the starting count reaches the label and slider, as in
        // the base class.
        model.useNumChangeSignal += OnUseNumChanged;
        model.SetUseNum(useSlider, model.maxUseNum);
    }
    public override void ShiYongBtnClick()
    {
        UseItemPacket useItem = new UseItemPacket();
        useItem.data.id = model.curSelectItem.id;
        useItem.data.num = model.useNum;
        GameMain.Instance.Send(useItem);
    }
    public override void FreshView()
    {
        base.FreshView();
        // Text 8140 is filled with the maximum after the base labels are set.
        maxUseNumLabel.text = GameTools.GetErrCodeText(8140, new string[] { model.maxUseNum.ToString() });
    }
    private void resp_onUse(object obj)
    {
        // The response payload arrives as raw bytes and is decoded as a protobuf UseItemResponse.
        byte[] buffer = (byte[])obj;
        Stream stream = new MemoryStream(buffer);
        UseItemResponse rep = ProtoBuf.Serializer.Deserialize<UseItemResponse>(stream);
        // Tests the same three stone kinds as FreshModel, using the config of the item that was
        // just used.
        if (model.vo.type == (int)PackGoodsKinds.SKILL_STONE || model.vo.type == (int)PackGoodsKinds.EVO_STONE || model.vo.type == (int)PackGoodsKinds.EVO_STONE3)
        {
            Singleton<SceneMgr>.Instance.CreateCommandPanel(rep.reward, null);
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8141, new string[] { }));
        }
        // Closes the panel after either kind of feedback.
        GameTools.ClosePanelID(panelId);
    }
}
