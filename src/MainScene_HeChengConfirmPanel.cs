/*
 * Confirm dialog for synthesizing from fragments; it counts in fragments but steps and displays in
 * whole synthesized items. FreshModel picks the selected stack for the current bag tab, reads from
 * the item's config JSON how many fragments one synthesis needs, and sets the range and starting
 * count. Slider moves and the plus and minus buttons change the count in steps of that amount. The
 * use button sends the fragment count in a UseItemPacket, and any reply on message 2030 shows tip
 * 8142 and closes the dialog.
 */
using UnityEngine;
using SimpleJSON;
/// <summary>
/// 合成确认框
/// </summary>
public class MainScene_HeChengConfirmPanel : MainScene_BaseUseConfirmPanel
{

  

    protected override void OnAddListener()
    {
         GameMain.Instance.evt.AddListener(2030, resp_onUse);

    }

    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener(2030, resp_onUse);
    }

    public override void FreshModel()
    {
        model = new HeChengConfirmModel();
        PackageModel packageModel = Singleton<PackageModel>.Instance;
        switch (packageModel.curBagTabType)
        {
            case BagTabType.item:
                model.curSelectItem = packageModel.itemTabSelect;
                break;
            case BagTabType.equip:
                model.curSelectItem = packageModel.equipTabSelect;
                break;
            case BagTabType.fragment:
                model.curSelectItem = packageModel.fragmentSelect;
                break;
            case BagTabType.drawPic:
                model.curSelectItem = packageModel.drawTabSelect;
                break;
            default:
                break;
        }

        model.vo = StaticDataPool.configItemPool.GetConfigItemVo(model.curSelectItem.itemId);
        JSONNode jsonNode = model.vo.Value2Json;
        int requireNum = jsonNode["num"].AsInt;
        // Caps the count at heCheng_equipNum syntheses' worth of fragments. For example, 10 per
        // synthesis, 35 owned and a limit of 5 gives min(35, 50) = 35.
        model.maxUseNum = Mathf.Min(model.curSelectItem.num, SystemDataContant.heCheng_equipNum * requireNum);
        // The handler is attached to the newly created model, so each FreshModel call subscribes
        // on a new object.
        model.useNumChangeSignal += OnUseNumChanged;

        ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo(model.curSelectItem.itemId);
        JSONNode itemJson = itemVo.Value2Json;
        int OneRequireFragmentNum = itemJson["num"].AsInt; 
        (model as HeChengConfirmModel).OneEquipRequireFragmentNum = OneRequireFragmentNum;
        // The minimum is one synthesis's worth of fragments, and the dialog opens at the maximum.
        model.minUseNum = OneRequireFragmentNum;
        model.SetUseNum(useSlider, model.maxUseNum);

    }

    public override void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "quxiaoB":
                GameTools.ClosePanelID(this.panelId);
                break;
            case "shiYongB":
                ShiYongBtnClick();
                break;
            case "addNumBtn":
                // The buttons step by one synthesis's fragment count.
                int num = model.useNum + (model as HeChengConfirmModel).OneEquipRequireFragmentNum;
                model.SetUseNum(goObj.GetComponent<BoxCollider>(), num);
                break;
            case "reduceNumBtn":
                int reduceNum = model.useNum - (model as HeChengConfirmModel).OneEquipRequireFragmentNum;
                model.SetUseNum(goObj.GetComponent<BoxCollider>(), reduceNum);
                break;
            default:
                break;
        }
    }

    public override void scrollChange()
    {
        int num = Mathf.RoundToInt(model.maxUseNum * useSlider.value);

        // Rounds the slider position to a fragment count, then truncates it to a whole multiple.
        // For example, a maximum of 35 at 0.6 gives 21, which is stored as 20.
        int aa = (num / (model as HeChengConfirmModel).OneEquipRequireFragmentNum) * (model as HeChengConfirmModel).OneEquipRequireFragmentNum;
        model.SetUseNum(useSlider, aa);

    }

    public override void ShiYongBtnClick()
    {
        UseItemPacket uitem = new UseItemPacket();
        uitem.data.id = model.curSelectItem.id;
        uitem.data.num = model.useNum;

        Debug.Log(uitem.data.id + " uitem.data.num  " + uitem.data.num);

        GameMain.Instance.Send(uitem);

    }

    public override void FreshView()
    {
        base.FreshView();

        int itemid = model.curSelectItem.itemId;

        ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo(itemid);

        itemName.text = itemVo.name;
        hasNum.text = GameTools.GetErrCodeText(8137,model.curSelectItem.num.ToString());

        // Shows whole syntheses by integer division; for example, 35 fragments at 10 each shows 3.
        curUseNum.text = "" + model.useNum / (model as HeChengConfirmModel).OneEquipRequireFragmentNum;


    }




    public override void OnUseNumChanged(Component sender, int oldValue, int newValue)
    {
        curUseNum.text = "" + model.useNum / (model as HeChengConfirmModel).OneEquipRequireFragmentNum;
        useSlider.value = (float)newValue / (float)model.maxUseNum;

    }

    void resp_onUse(object obj)
    {
        // The reply body is not read, so the tip shows on any result.
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8142), 0f, false);
        GameTools.ClosePanelID(panelId);

    }



}
