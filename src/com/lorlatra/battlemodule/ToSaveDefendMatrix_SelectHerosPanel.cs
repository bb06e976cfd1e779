/*
 * Lists the heroes available for a defensive formation and saves that formation to the server.
 * `InitView` builds one icon per hero in `readyFightModel._curSelectHeroList`, sorted with
 * `GameTools.SoulOrder`. It then fills the power and count labels, lays out the grid in a
 * coroutine and broadcasts that loading is done. Later add/remove signals from the ready-fight
 * model only show or hide the existing icons, and set/reset signals from the persistent model
 * refresh the labels. The save button sends a `SaveDefMatrixPacket`, and the handler for server
 * event 2077 then leaves through `OnReturnBtnClick`.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Effect;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
	public class ToSaveDefendMatrix_SelectHerosPanel: PanelUnit
	{
		/// <summary>
		/// Filled in `InitWidget` from the button named `"saveMatrixBtn"`. `SetSaveBtnState`, which
		/// `InitView` calls first, needs this set beforehand.
		/// </summary>
		public GameObject saveMatrixBtn;
		public ReadyFightModel readyFightModel {
			get { return DataPool.shareFightData.readyFightModel;}
		}
	
		public PersistentModel persistentModel {
			get { return DataPool.shareFightData.persistentData;}
		}

		/// <summary>
		/// One entry per icon spawned in `InitView`. `AddOneToSelectHeroList` and
		/// `RemoveOneFromSelectHeroList` look icons up here by `dbId`.
		/// </summary>
		public List<ReadyFightScene_HeroGrid> heroGirds = new List<ReadyFightScene_HeroGrid>();
		public List<ReadyFightScene_DragHeroGrid> dragHeroModels = new List<ReadyFightScene_DragHeroGrid>();
	
		/// <summary>
		/// Becomes true only in `OnLoadingFinished`, after the grid relayout coroutine has
		/// finished.
		/// </summary>
		public bool isFinishLoading = false;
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
			foreach (GameObject btn in basePanel.btns) {
				if (btn.name == "saveMatrixBtn")
						saveMatrixBtn = btn;
 				// `+=` adds `BtnClick` next to any handler already on the listener, instead of
 				// replacing it.
 				UIEventListener.Get (btn.gameObject).onClick += BtnClick;
			}
		}
		
		public override void OnEnable ()
		{
			InitView ();
		}
		
		protected override void OnAddListener ()
		{
			readyFightModel.addHeroDataSignal += AddOneToSelectHeroList;
			readyFightModel.removeHeroDataSignal += RemoveOneFromSelectHeroList;

			persistentModel.setMatrixUnitSignal += OnPersistSoulSet;
			persistentModel.reSetMatrixUnitSignal += OnPersitSoulReset;
			 
			 // `OnRemoveListener` must remove the same event id and method, or the response
			 // handler keeps firing after the panel stops listening.
			 GameMain.Instance.evt.AddListener(2077,Response_SaveDefMatrix_Handler);
		}
		
		protected override void OnRemoveListener ()
		{
			readyFightModel.addHeroDataSignal -= AddOneToSelectHeroList;
			readyFightModel.removeHeroDataSignal -= RemoveOneFromSelectHeroList;
			
			persistentModel.setMatrixUnitSignal -= OnPersistSoulSet;
			persistentModel.reSetMatrixUnitSignal -= OnPersitSoulReset;

			GameMain.Instance.evt.RemoveListener(2077,Response_SaveDefMatrix_Handler);
		}
		#region 点击事件
		public void BtnClick(GameObject btn)
		{
			// Routes clicks by GameObject name; a button with any other name is ignored.
			switch (btn.name) {
				case "saveMatrixBtn":
					OnSaveMatrixBtnClick (btn);
						break;
				case "fanhuiB":
					OnReturnBtnClick (btn);
						break;
			} 
		}

		public void OnSaveMatrixBtnClick(GameObject saveMatrixBtn)
		{
			// An empty matrix only shows tip 8023 and sends nothing. Otherwise the packet carries
			// the persisted matrix and the persisted current mother ship id as `rsId`.
			if(persistentModel.isMatrixZero()){
				Singleton<SceneMgr>.Instance.CreateTip (GameTools.GetErrCodeText (8023, new string[0]), 0);	
			}else{
				 SaveDefMatrixPacket atkPacket = new SaveDefMatrixPacket ();	
				 atkPacket.data.matrix = persistentModel.matrix;
						UnityEngine.Debug.Log(" atkPacket.data.matrix " + atkPacket.data.matrix);
				atkPacket.data.rsId = persistentModel.modelData._curSelectMotherShip;
				 GameMain.Instance.Send<SaveDefMatrixPacket> (atkPacket);
			}
		}

		public void OnReturnBtnClick(GameObject returnBtn)
		{
			ReadyFightModel readyFightModel = DataPool.shareFightData.readyFightModel;
			// Switches to the lobby state, with argument 2, only when `isDriverByLocal` is false;
			// otherwise the click has no effect.
			if(!readyFightModel.isDriverByLocal)
				CurLevelManager.current.SwitchState (CurLevelState.Sence1Lobby, new object[]{2});
		}


		#endregion

		public void InitView()
		{		
			//关闭保存按钮
			SetSaveBtnState (false);

			ReadyFightModel readyFightModel = DataPool.shareFightData.readyFightModel;
			UIGrid heroGrid = mRoot.transform.Find ("heroList/Scroll View/Grid").GetComponent<UIGrid> ();
			List<GameTools.ModelData> modelData = new List<GameTools.ModelData> ();
			#region 重载英雄列表
			for (int i = 0; i < readyFightModel._curSelectHeroList.Count; i++) {
				GameTools.ModelData data = new GameTools.ModelData();
				data.id = readyFightModel._curSelectHeroList[i];
				// Power, level and quality are gathered for each hero so that `SoulOrder` can sort
				// them. Icons are then spawned in sorted order, so the grid's child order follows
				// that sort.
				data.power = Formula.GetSoulBattlePower(data.id);
				CacheSoul soul = Singleton<DataPool>.Instance.herosDic[data.id];
				data.level = soul.level;
				data . quality = soul.quality;
				modelData.Add(data);
			}

			modelData.Sort(GameTools.SoulOrder);

			for(int i = 0;i < modelData.Count;i++){
				long dbId = modelData[i].id;
				ReadyFightScene_HeroGrid grid = SpawnHeroIcon (heroGrid, dbId);
				heroGirds.Add (grid);
			}
			#endregion
			// The arguments are ignored by `OnPersistSoulSet`; the call only fills the power and
			// count labels for the first time.
			OnPersistSoulSet (0,0,0);
			// `OnLoadingFinished` runs only after `GridReSort` has waited its frames, so the
			// broadcast comes after layout.
			GameMain.Instance.StartCoroutine (GridReSort (OnLoadingFinished));
		}

		public void OnLoadingFinished()
		{
			isFinishLoading = true;
			Messenger.Broadcast (NotiConst.uiLogic_trigger_startFight_heroList_finish_Signal.ToString ());
		}
		public void SetSaveBtnState(bool enable)
		{
			// With the collider disabled the button receives no clicks; `enable ? true : false`
			// gives the same value as `enable`.
			saveMatrixBtn.GetComponent<Collider>().enabled = enable ? true : false;
		}

		public void AddOneToSelectHeroList(long dbId)
		{
			// `First()` throws if no icon has this `dbId`, so the hero must have been spawned in
			// `InitView`. Icons are shown or hidden rather than created or destroyed, and each
			// change starts a fresh relayout.
			ReadyFightScene_HeroGrid grid = heroGirds.Where(t => t.dbId== dbId).First();
			grid.gameObject.SetActive(true);
			GameMain.Instance.StartCoroutine(GridReSort());
		}

		public void RemoveOneFromSelectHeroList(long dbId)
		{
			ReadyFightScene_HeroGrid grid = heroGirds.Where(t => t.dbId== dbId).First();
			grid.gameObject.SetActive(false);
			GameMain.Instance.StartCoroutine(GridReSort());

		}

		/// <summary>
		/// All three parameters are unused. The power label shows `persistentModel.powerNum()`.
		/// Label 0 shows text 8024, filled with the current standing count and the defend-matrix
		/// limit for the role's level.
		/// </summary>
		public void OnPersistSoulSet(int a,int b,long c)
		{
			mRoot.transform.Find("top/wofang/zhandouli/Text").GetComponent<UILabel>().text = persistentModel.powerNum()+"";
			basePanel.label[0].text = GameTools.GetErrCodeText(8024, new string[] { DataPool.shareFightData.persistentData.curStandSoulNum.ToString(), Formula.GetCurSoulNumLimit(Singleton<RoleModel>.Instance.level, Formula.CurSoulNumLimitType.DefendMatrix).ToString() });
		}

		public void OnPersitSoulReset(int a,int b)
		{
			mRoot.transform.Find("top/wofang/zhandouli/Text").GetComponent<UILabel>().text = persistentModel.powerNum()+"";
			basePanel.label[0].text = GameTools.GetErrCodeText(8024, new string[] { DataPool.shareFightData.persistentData.curStandSoulNum.ToString(), Formula.GetCurSoulNumLimit(Singleton<RoleModel>.Instance.level, Formula.CurSoulNumLimitType.DefendMatrix).ToString() });
		}

		/// <summary>
		/// Instantiates the hero prefab under the grid and names it `"dbId : heroId :  name"`. It
		/// enables drag scrolling, sets the frame to view type 3 with the hero's soul, and attaches
		/// a new `ReadyFightScene_HeroGrid` carrying `dbId` and the hero info.
		/// </summary>
		public ReadyFightScene_HeroGrid SpawnHeroIcon(UIGrid skillsGrid, long dbId)
		{
			string pre = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;
			ReadyFightModel.HeroInfo info = DataPool.shareFightData.readyFightModel._curSelectHeroInfosList[dbId];
			GameObject item = GameTools.AddChild (skillsGrid.gameObject, pre);
			item.name = dbId + " : " + info.heroId + " :  " + info.name;
			item.GetComponent<UIDragScrollView> ().gameObject.SetActive (true);
			item.GetComponent<UIDragScrollView> ().enabled = true;
			HeroFramePanel framepanel = item.GetComponent<HeroFramePanel> ();
			framepanel.SetViewType (HeroFramePanel.ViewType.Type3);
			framepanel.SetViewDate (info.soul);
			ReadyFightScene_HeroGrid grid = item.AddComponent<ReadyFightScene_HeroGrid> ();
			grid.dbId = dbId;
			grid.heroInfo = info;
			return grid;
		}


		IEnumerator GridReSort(System.Action callBack = null)
		{
			// Waits for the end of the frame so that icons created or toggled this frame exist
			// before `Reposition`. The callback runs only after two more end-of-frame waits.
			yield return new WaitForEndOfFrame();
			UIGrid grid = mRoot.transform.Find("heroList/Scroll View/Grid").GetComponent<UIGrid>();
			grid.Reposition();
			grid.repositionNow =  true;
			yield return new WaitForEndOfFrame();
			yield return new WaitForEndOfFrame();
			if(callBack != null)
				callBack();
		}

		#region 响应Response事件 回保存阵型
		public void Response_SaveDefMatrix_Handler(object arg){
 			UnityEngine.Debug.Log ("保存防守阵型回应");
			// `OnReturnBtnClick` never reads its argument, so passing null is enough to return to
			// the lobby after the save reply.
			OnReturnBtnClick (null);
		}
		#endregion
	}


}
