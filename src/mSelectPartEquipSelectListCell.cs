/*
 * Shows one config item's quality frame and icon, drawn black when not installed, and opens
 * OriginPanel for that item on click.
 */
using UnityEngine;

public class mSelectPartEquipSelectListCell : DragItemPanel 
{
    public ConfigItemVo itemVo;
    public UI2DSprite itemQuality, itemIcon;
    public bool isInstall;
    public override void InitModel(object curargs)
    {
        object[] curarg = curargs as object[];
        itemVo = (ConfigItemVo)curarg[0];
        isInstall = (bool)curarg[1];

        GameTools.ShowItemQualityIcon(itemQuality, itemVo.id);
        GameTools.ShowItemIcon(itemIcon, itemVo.id);
        if (!isInstall)
        {
            // The installed branch resets only the icon to white; the quality frame keeps its
            // current colour.
            itemIcon.color = new Color(0f, 0f, 0f);
            itemQuality.color = new Color(0f, 0f, 0f);
            

        }
        else
        {
            itemIcon.color = new Color(1f, 1f, 1f);
        }


    }

    public void OnClick()
    {
        GameTools.OpenPanelID(PANEL_ID.OriginPanel, panelUnit =>
            {
                var curpanel = panelUnit as OriginPanel;
                curpanel.itemId = itemVo.id;
            });
    }

    public void OnUpdateItem(com.torlebex.xxjn.proto.CacheItem curitem)
    {
        
    }
}
