/*
 * Runs a collapsible list of mother ships available for the defensive formation, plus the name and
 * skill grid of the persisted current ship. Toggling `needShow` raises `needShowChangeSignal` with
 * the old and new values, and `OnneedShowChanged` then tweens the list width and shows or hides
 * its content. `InitView` spawns an icon for each id in
 * `readyFightModel._curSelectMotherShipList`. After the grid relayout, it asks the ready-fight
 * model to remove the persisted current ship. Icons are added or destroyed when the model raises
 * its add/remove mother-ship signals. Persisted set/reset signals redraw the current ship section.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using System;

namespace com.lorlatra.battlemodule
{
	public class ToSaveDefendMatrix_SelectMotherShipPanel : PanelUnit{
	
		public GameObject stretchBtn;
		public List<ReadyFightScene_MotherShipGrid> motherShips = new List<ReadyFightScene_MotherShipGrid>();

		/// <summary>
		/// `OnEnable` writes this backing field directly, so no change signal fires and the width
		/// and visibility stay as they were.
		/// </summary>
		bool _needShow;
		//上一次 ， 现在
		public Action<bool,bool> needShowChangeSignal;
		/// <summary>
		/// The setter fires `needShowChangeSignal(old, new)` on every assignment, even when the
		/// value does not change.
		/// </summary>
		public bool needShow
		{
			get{
				return _needShow;
			}
			set{
				bool oldValue = _needShow;
				_needShow = value;
				if(needShowChangeSignal != null)
					needShowChangeSignal(oldValue,_needShow);
			}
		}
		
		public override void Init ()
		{
			Messenger.AddListener (FixNotiConst.ReadyFight.ToString (), Show);
		}
		
		public override void Release ()
		{
			Messenger.RemoveListener (FixNotiConst.ReadyFight.ToString (), Show);
		}
		
		public override void InitWidget ()
		{
			// The lookup path uses the child name `"strentchBtn"` exactly as it appears in the
			// hierarchy.
			stretchBtn = mRoot.transform.Find ("motherShipList/strentchBtn").gameObject;
			UIEventListener.Get (stretchBtn).onClick += OnStretchBtnClick;
		}
		
		public override void OnEnable ()
		{
			_needShow = true;
			InitView ();
		}
		
		protected override void OnAddListener ()
		{
			// The panel subscribes to its own `needShow` signal, so every stretch-button toggle
			// passes through `OnneedShowChanged`.
			needShowChangeSignal += OnneedShowChanged;
			
			PersistentModel persistedModel = DataPool.shareFightData.persistentData;
			persistedModel.setCurSelectMotherShipSignal += OnPersistMotherShip;
			persistedModel.resetCurSelectMotherShipSignal += OnResetPersistMotherShip;
		 
						ReadyFightModel fightDataModel = DataPool.shareFightData.readyFightModel;
						fightDataModel.addMotherShipSignal += AddOneToSelectMotherShipList;
						fightDataModel.removeMotherShipSignal += RemoveOneFromSelectMotherShipList;
		}
		
		protected override void OnRemoveListener ()
		{
			needShowChangeSignal -= OnneedShowChanged;
			PersistentModel persistedModel = DataPool.shareFightData.persistentData;
			persistedModel.setCurSelectMotherShipSignal -= OnPersistMotherShip;
			persistedModel.resetCurSelectMotherShipSignal -= OnResetPersistMotherShip;
		 
						ReadyFightModel fightDataModel = DataPool.shareFightData.readyFightModel;
						fightDataModel.addMotherShipSignal -= AddOneToSelectMotherShipList;
						fightDataModel.removeMotherShipSignal -= RemoveOneFromSelectMotherShipList;
		}
		#region 点击事件
		public  void OnStretchBtnClick(GameObject StretchBtn)
		{
			needShow = !needShow;
		}
		#endregion
		
		public  void InitView()
		{
			PersistentModel model = DataPool.shareFightData.persistentData;
			ReadyFightModel readyModel = DataPool.shareFightData.readyFightModel;

			UIGrid grid = mRoot.transform.Find("motherShipList/Scroll View/Grid").GetComponent<UIGrid>();
			for (int i = 0; i < readyModel._curSelectMotherShipList.Count; i++) {
				long id = DataPool.shareFightData.readyFightModel._curSelectMotherShipList [i];
				ReadyFightScene_MotherShipGrid motherShipGrid = SpawnMotherShipIcon(grid,id);
				motherShips.Add(motherShipGrid);
			}
			
			// The callback runs after layout. It removes the persisted current ship from the
			// selectable list, unless no ship is set (`long.MinValue`). `SetCurSelectMotherShip`
			// below runs right away, before the coroutine.
			GameMain.Instance.StartCoroutine(GridReSort(
				() =>{
					if(model.modelData._curSelectMotherShip != long.MinValue){
						readyModel.RemoveOneMotherShip(model.modelData._curSelectMotherShip);
					}
				}));
			SetCurSelectMotherShip(model.modelData._curSelectMotherShip);
		}

		public void AddOneToSelectMotherShipList(long dbId)
		{
			Debug.Log(" 加一个母舰到可选择列表 " + dbId);
			UIGrid grid = mRoot.transform.Find("motherShipList/Scroll View/Grid").GetComponent<UIGrid>();
			ReadyFightScene_MotherShipGrid motherShipGrid = SpawnMotherShipIcon(grid,dbId);
			motherShips.Add(motherShipGrid);
			// The new icon is added as the last child of the grid, and a fresh relayout positions
			// it.
			GameMain.Instance.StartCoroutine(GridReSort());
		}

		public void RemoveOneFromSelectMotherShipList(long dbId)
		{
			Debug.Log(" 删除一个母舰到可选择列表 " + dbId);
			// `Find` gives null when no icon has this `dbId`, and `grid.gameObject` on the next
			// lines then throws. The id must therefore have been spawned earlier. The icon is
			// removed from `motherShips` before its GameObject is destroyed.
			ReadyFightScene_MotherShipGrid grid = motherShips.Find(t => t.dbId == dbId);
			CollectionHelper.Remove(motherShips, grid);
			NGUITools.Destroy(grid.gameObject);
			GameMain.Instance.StartCoroutine(GridReSort());
		}

		#region 事件相应
		public void OnPersistMotherShip(long id)
		{
			SetCurSelectMotherShip (id);
		}
		
		public void OnResetPersistMotherShip(long id)
		{
			SetCurSelectMotherShip (id);
		}
		#endregion 

		#region need show change
		/// <summary>
		/// When shown, the sprite is flipped horizontally and the list widens to 372 over 0.3 s.
		/// The Scroll View and Container are enabled only when the tween finishes; the `true`
		/// argument makes that finish delegate one-shot. When hidden, the list narrows to 120 and
		/// the content is hidden at once.
		/// </summary>
		public void OnneedShowChanged(bool oldValue,bool nowNeedShow)
		{
			UISprite sprite = mRoot.transform.Find ("motherShipList/strentchBtn").GetComponent<UISprite> ();
			sprite.flip = nowNeedShow ? UIBasicSprite.Flip.Horizontally : UIBasicSprite.Flip.Nothing;
			
			if (nowNeedShow) {
				TweenWidth tween = TweenWidth.Begin(mRoot.transform.Find ("motherShipList").GetComponent<UIWidget>(),0.3f,372);
				EventDelegate.Add (tween.onFinished, () => {
					mRoot.transform.Find ("motherShipList/Scroll View").gameObject.SetActive (true);
					mRoot.transform.Find ("motherShipList/Container").gameObject.SetActive (true);
				}, true);
			} else {
				TweenWidth.Begin(mRoot.transform.Find ("motherShipList").GetComponent<UIWidget>(),0.3f,120);
				mRoot.transform.Find ("motherShipList/Scroll View").gameObject.SetActive (false);
				mRoot.transform.Find ("motherShipList/Container").gameObject.SetActive (false);
			}
		}
		#endregion

		/// <summary>
		/// Unlike the hero panel, this reuses the `ReadyFightScene_MotherShipGrid` already on the
		/// prefab instead of adding one. The icon is named `"dbId : shipId:name"`.
		/// </summary>
		public ReadyFightScene_MotherShipGrid SpawnMotherShipIcon(UIGrid skillsGrid, long dbId){
			string pre = UI.battlePanelPath + "/DragItem/" + "ReadyFightScene_MotherShipGrid";
			Ship ship = Singleton<ShipMgr>.Instance.GetByDBID (dbId);
			GameObject item = GameTools.AddChild (skillsGrid.gameObject, pre);
			item.name = dbId + " : " + ship.shipId + ":" + ship.vo.name + "";
			ReadyFightScene_MotherShipGrid grid = item.GetComponent<ReadyFightScene_MotherShipGrid> ();
			grid.dbId = dbId;
			return grid;
		}

		/// <summary>
		/// The `CurMotherShip` node is visible only when `dbId` is not `long.MinValue`. For a real
		/// ship, one entry `{dbId, slotIndex}` per skill slot is handed to
		/// `GameTools.SpawnDragItems` for the `motherShipSkilList` grid. With no ship, only the
		/// node is hidden and the skill grid is left as it was.
		/// </summary>
		public  void SetCurSelectMotherShip(long dbId)
		{
			bool active = dbId != long.MinValue;
			mRoot.transform.Find ("motherShipList/CurMotherShip").gameObject.SetActive (active);
			if (active) {
				Ship ship = Singleton<ShipMgr>.Instance.GetByDBID (dbId);
				mRoot.transform.Find ("motherShipList/CurMotherShip/Name").GetComponent<UILabel> ().text = ship.vo.name;
				UIGrid grid = mRoot.transform.Find ("motherShipSkilList/Grid").GetComponent<UIGrid> ();
				ArrayList array = new ArrayList ();
				for (int j = 0; j < SystemDataContant.curMotherShipSkillNum; j++) {
					array.Add (new object[]{dbId,j});
				}
				string pre = UI.battlePanelPath + "/DragItem/" + "ReadyFightScene_MotherShipSkillGrid";
				GameMain.Instance.StartCoroutine (GameTools.SpawnDragItems (grid, array, pre));
			} 
		}

		#region tools
		/// <summary>
		/// Waits one end-of-frame before and one after `Reposition`, so the callback follows the
		/// new layout by one frame.
		/// </summary>
		IEnumerator GridReSort(System.Action callback = null)
		{
			yield return new WaitForEndOfFrame();
			UIGrid grid = mRoot.transform.Find("motherShipList/Scroll View/Grid").GetComponent<UIGrid>();
			grid.Reposition();
			grid.repositionNow =  true;
			yield return new WaitForEndOfFrame();
			if(callback != null)
				callback();
		}	

		#endregion
	}
}
