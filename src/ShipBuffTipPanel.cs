/*
 * Shows a tip listing the buffs of the ship buff type held in ShipModel, and closes through
 * ShipCtrl when its view object is clicked. The content is rebuilt on every enable. The title,
 * grid and click target are the first label, grid and view of the base panel.
 */
using UnityEngine;
using System.Collections;
using com.lorlatra.battlemodule;



public class ShipBuffTipPanel : PanelUnit
{



    public UILabel name
    {
        get
        {
            return base.basePanel.label[0];
        }
    }
    public UIGrid grid
    {
        get
        {
            return base.basePanel.grid[0];
        }
    }

    public GameObject view
    {
        get
        {
            return base.basePanel.view[0];
        }
    }
    
    public override void InitWidget()
    {
        UIEventListener.Get(view).onClick += OnClick;  
    }
    public void OnClick(GameObject btn)
    {
        Singleton<ShipCtrl>.Instance.CloseShipBuffTipPanel();
    }

    public override void OnEnable()
    {
        InitView();
    }
    void InitView()
    {
        ShipBuffType_Desc desc = ShipBuffType_Desc.Get(Singleton<ShipModel>.Instance.shipBuffType);
        name.text = desc.Name;
        ArrayList listData = new ArrayList();
        // Each buff id is wrapped in its own one-element object array, which is the per-item data
        // shape handed to SpawnDragItems; an empty buffList gives an empty list.
        foreach (int item in Singleton<ShipModel>.Instance.buffList)
        {
            listData.Add(new object[] { item });
        }

        // The spawn runs as a coroutine on GameMain rather than on this panel, with the prefab
        // path built from the DragItem prefix and the ship equip debuff tip name.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid, listData, UI.DragItem.prePath + "/" + UI.DragItem.ShipEquipDeBuffGridTip, 1, null, null, true));
    }
}
