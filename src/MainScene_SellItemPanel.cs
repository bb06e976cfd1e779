/*
 * Sells the selected bag item in the count chosen through the base confirm dialog. Each time the
 * count changes, it shows the total as count times the configured sell_price, with a message and
 * currency icon chosen by the item's type. Confirm sends a SellItemPacket. The sellItem response
 * shows a tip with the amount and closes the panel.
 */
using com.torlebex.xxjn.proto;
using DebugUtil;
using UnityEngine;
public class MainScene_SellItemPanel : MainScene_BaseUseConfirmPanel
{
    public UILabel sellLabel
    {
        get { return basePanel.label[0]; }
    }
    public UI2DSprite moneyIcon
    {
        get { return basePanel.sprite[0]; }
    }
    public override void OnDisable()
    {
        // Clears the currency icon on hide, so the next show only displays an icon after a count
        // change sets one.
        moneyIcon.sprite2D = null;
    }
    public override void InitWidget()
    {
        base.InitWidget();	
    }
    protected override void OnAddListener()
    {
        GameMain.Instance.evt.AddListener((int)ServiceID.sellItem, resp_onSell);
    }
    protected override void OnRemoveListener()
    {
        GameMain.Instance.evt.RemoveListener((int)ServiceID.sellItem, resp_onSell);
    }
    public override void ShiYongBtnClick()
    {
        SellItemPacket sellItem = new SellItemPacket();
        SellItemUnit unit = new SellItemUnit();
        // Uses the bag entry's own id, not its config itemId, together with the chosen count.
        unit.id = model.curSelectItem.id;
        unit.num = model.useNum;
        sellItem.data.item.Add(unit);
        GameMain.Instance.Send(sellItem);
    }
    public override void OnUseNumChanged(Component sender, int oldValue, int newValue)
    {
        base.OnUseNumChanged(sender, oldValue, newValue);
        ConfigItemVo vo = StaticDataPool.configItemPool.GetConfigItemVo(model.curSelectItem.itemId);
        // Item type 23 selects message 3046 and the gaodaMetal icon, and every other type uses
        // 3047 and gold. For example, 3 items at sell_price 50 show 150.
        if(vo.type == 23)
        {
            sellLabel.text = GameTools.GetErrCodeText(3046, new string[] { (newValue * model.vo.sell_price).ToString() });
            GameTools.ShowMoneyIcon(moneyIcon, MoneyType.gaodaMetal);
        }
        else
        {
            sellLabel.text = GameTools.GetErrCodeText(3047, new string[] { (newValue * model.vo.sell_price).ToString() });
            GameTools.ShowMoneyIcon(moneyIcon, MoneyType.gold);
        }
    }
    private void resp_onSell(object obj)
    {
        ConfigItemVo vo = StaticDataPool.configItemPool.GetConfigItemVo(model.curSelectItem.itemId);
        if (vo.type == 23)
        {
            // The tip total uses the bag entry's sellPrice times useNum, while the live preview
            // uses the config sell_price.
            int b = model.useNum * model.curSelectItem.sellPrice;
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3045, new string[] { b.ToString() }));
        }
        else
        {
            int n = model.useNum * model.curSelectItem.sellPrice;
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3048, new string[] { n.ToString() }));
        }
        // The panel closes on any sellItem response after the tip is shown.
        GameTools.ClosePanelID(panelId);
    }
}
