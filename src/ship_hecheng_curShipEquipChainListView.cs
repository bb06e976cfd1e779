/*
 * Shows ShipModel.HeChengEquipChian as a horizontally scrolling row of arrow items, rebuilt on
 * Start and, while enabled, on each chain-change message. After all items spawn, the item whose
 * equipment id matches curChoseHeChengEquipId is marked chosen; depending on ShipModel.addCause
 * the list first either scrolls toward it or closes the items after the chosen index.
 */
using UnityEngine; 
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class ship_hecheng_curShipEquipChainListView : MonoBehaviour
{
	public UIScrollView equip_scrollView;
	public UIGrid equip_grid_list;

	public List<ShipEquipItemGrid_Arrow> shipItemGrids = new List<ShipEquipItemGrid_Arrow>();

	void OnEnable()
	{
		Messenger.AddListener(NotiConst.gameMode_ship_hecheng_equipchian_changeSignal.ToString(), InitView);          
	}

	void OnDisable()
	{
		Messenger.RemoveListener(NotiConst.gameMode_ship_hecheng_equipchian_changeSignal.ToString(), InitView);          
	}

	void Start()
	{		
		InitView();
	}

	public void InitView()
	{
		ArrayList spawnArgsList = new ArrayList();
		for (int i = 0; i < Singleton<ShipModel>.Instance.HeChengEquipChian.Count; i++)
		{
           
			// Each item gets its chain entry and its position in the chain.
			spawnArgsList.Add(new object[]{
				Singleton<ShipModel>.Instance.HeChengEquipChian[i], // 0
                i
			});
		}
		
		string  path = UI.DragItem.prePath + "/" + UI.DragItem.ShipEquipItem_Arrow;
		GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(equip_grid_list, spawnArgsList, path, 1.0f, OnEquipSpawn, OnAllSpawn, true));

	}

	public void OnEquipSpawn(DragItemPanel dragItemPanel)
	{		
		// UIDragScrollView lets drags on an item scroll the list, and the destroy hook keeps
		// shipItemGrids limited to live items.
		dragItemPanel.gameObject.AddComponent<UIDragScrollView>();
       
		shipItemGrids.Add(dragItemPanel as ShipEquipItemGrid_Arrow);
		dragItemPanel.destorySignal+=(DragItemPanel deadPanel)=>{
            CollectionHelper.Remove(shipItemGrids,deadPanel as ShipEquipItemGrid_Arrow);
		};
	}

	public void OnAllSpawn()
	{

        ShipEquipItemGrid_Arrow chosedGrid=shipItemGrids.Find(t=>t.shipEquipId==Singleton<ShipModel>.Instance.curChoseHeChengEquipId);

        switch (Singleton<ShipModel>.Instance.addCause) {
		case ShipModel.ChainAddCause.clickSubEquip:
			{
				//如果此时 界面上 格子条数 超过一屏了
                if (Singleton<ShipModel>.Instance.HeChengEquipChian.Count> 3)
				{
					// NGUI corners run bottom-left, top-left, top-right, bottom-right, so 2 and 3
					// give the midpoint of the right edge; the list moves by the gap between the
					// chosen item's and the panel's right edges times 1.1, e.g. an edge 0.5 past
					// the panel's moves the list 0.55 left.
					Vector3[] corners = equip_scrollView.panel.worldCorners;
                    Vector3 center = (corners[2] + corners[3]) * 0.5f;

                    Vector3[] chosedCorners = chosedGrid.GetComponent<UIWidget>().worldCorners;
					Vector3 chosedCenter = (chosedCorners[2] + chosedCorners[3]) * 0.5f;

                    Vector3 offset = -1f * (chosedCenter - center);
                    equip_scrollView.MoveAbsolute(Vector3.right * offset.x*1.1f);
                }
			}
			break;
		case ShipModel.ChainAddCause.drag_then_click:
			{
				// Items with an index above the chosen index are closed.
				var list = shipItemGrids.Where(t=>t.index> Singleton<ShipModel>.Instance.curHeChengChoseIndex).ToList();
				list.ForEach(t=>t.Close());
			}
			break;
		}
      

       chosedGrid.SetChose(true);
    }

}
