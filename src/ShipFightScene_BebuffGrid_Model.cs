/*
 * Keeps a registry of buff icons in the ship fight scene and lets one of them show its description
 * at a time. Icons are registered and removed through the add and delete calls, and
 * RefreshShipBuffDes toggles the tapped icon's description while hiding the others.
 */
using System.Collections.Generic;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class ShipFightScene_BebuffGrid_Model : Singleton<ShipFightScene_BebuffGrid_Model>
{
    /// <summary>
    /// 当前展示的buff描述表现
    /// </summary>
    private ShipFigthScene_BebuffGrid shipFigthSceneBebuffGrid = null;

    /// <summary>
    /// 所有buff图标集合
    /// </summary>
    private List<ShipFigthScene_BebuffGrid> listShipBebuff = new List<ShipFigthScene_BebuffGrid>();

    /// <summary>
    /// 添加一条buff
    /// </summary>
    /// <param name="shipFigthSceneBebuffGrid"></param>
    public void AddShipBebuff(ShipFigthScene_BebuffGrid shipFigthSceneBebuffGrid)
    {
        if (shipFigthSceneBebuffGrid != null)
            listShipBebuff.Add(shipFigthSceneBebuffGrid);
    }

    /// <summary>
    /// 重置buff
    /// </summary>
    public void ClearShipBebuff()
    {
        listShipBebuff.Clear();
    }

    /// <summary>
    /// 删除
    /// </summary>
    /// <param name="shipFigthSceneBebuffGrid"></param>
    public void DeleteShipBebuff(ShipFigthScene_BebuffGrid shipFigthSceneBebuffGrid)
    {
        // Contains is checked first, so removing an icon that was never added does nothing.
        if (listShipBebuff.Contains(shipFigthSceneBebuffGrid))
            CollectionHelper.Remove<ShipFigthScene_BebuffGrid>(listShipBebuff, shipFigthSceneBebuffGrid);
    }

    /// <summary>
    /// 刷新buff描述表现
    /// </summary>
    /// <param name="shipFigthSceneBebuffGrid"></param>
    public void RefreshShipBuffDes(ShipFigthScene_BebuffGrid shipFigthSceneBebuffGrid)
    {
        // Tapping the icon that already shows its description hides it and clears the selection,
        // which makes the call a toggle.
        if (this.shipFigthSceneBebuffGrid == shipFigthSceneBebuffGrid)
        {
            shipFigthSceneBebuffGrid.ShowOrHideDes(false);
            this.shipFigthSceneBebuffGrid = null;
            return;
        }
        // Otherwise only registered icons are touched: the tapped one is shown and recorded, every
        // other is hidden; an unregistered icon hides them all and leaves the recorded one as it
        // was.
        for (int i = 0; i < listShipBebuff.Count; i++)
        {
            ShipFigthScene_BebuffGrid fight = listShipBebuff[i];
            if (fight == shipFigthSceneBebuffGrid)
            {
                fight.ShowOrHideDes(true);
                this.shipFigthSceneBebuffGrid = shipFigthSceneBebuffGrid;
            }
            else
            {
                fight.ShowOrHideDes(false);
            }
        }
    }
}
