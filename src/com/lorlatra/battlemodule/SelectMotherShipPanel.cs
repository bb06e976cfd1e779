/*
 * Shows the morale and skill slots of the mother ship currently stored in the persistent fight
 * data. `Init` ties `Show` to the `ReadyFight` message. `OnAddListener` subscribes to the
 * persistent model's set and reset signals, and both of them, like `InitView` on enable, lead to
 * `SetCurSelectMotherShip`. That method reads the ship from `ShipMgr` and pushes its id and slot
 * index into each skill grid. Clicking a skill grid shows either the skill's tip or the level
 * needed to unlock that slot.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
	public class SelectMotherShipPanel:PanelUnit
	{
		public  bool isFinishLoading = true;
		public override void Init ()
		{
			// `Release` removes exactly this message/handler pair, so both must keep using the
			// same key and the same `Show` method.
			Messenger.AddListener (FixNotiConst.ReadyFight.ToString (), Show);
		}
		
		public override void Release ()
		{
			Messenger.RemoveListener (FixNotiConst.ReadyFight.ToString (), Show);
		}
		
		public override void InitWidget ()
		{
			// Assigning with `=` replaces any earlier click handler on each button's listener, so
			// every button in `basePanel.btns` routes only to `BtnClick`.
			foreach(GameObject btn in basePanel.btns)
				UIEventListener.Get (btn.gameObject).onClick = BtnClick;
		}
		
		public override void OnEnable ()
		{
			InitView ();
		}
		
		protected override void OnAddListener ()
		{
			PersistentModel persistedModel = DataPool.shareFightData.persistentData;
			persistedModel.setCurSelectMotherShipSignal += OnPersistMotherShip;
			persistedModel.resetCurSelectMotherShipSignal += OnResetPersistMotherShip;
		}
		
		protected override void OnRemoveListener ()
		{
			// The handlers are detached from the model that `shareFightData.persistentData`
			// returns at this moment. If that instance differs from the one subscribed to, the old
			// handlers stay attached.
			PersistentModel persistedModel = DataPool.shareFightData.persistentData;
			persistedModel.setCurSelectMotherShipSignal -= OnPersistMotherShip;
			persistedModel.resetCurSelectMotherShipSignal -= OnResetPersistMotherShip;
		}
		#region 点击事件
		/// <summary>
		/// Finds the slot from the grid's `shipDdId` and `skillIndex`. An unlocked slot holding a
		/// skill (id not 0) opens an item tip with the skill's name, description, id and level as
		/// text. A locked slot shows error text 3183, filled in with the slot's required unlock
		/// level. An unlocked empty slot does nothing.
		/// </summary>
		public void BtnClick(GameObject btn)
		{
			ReadyFightScene_MotherShipSkillGrid grid = btn.GetComponent<ReadyFightScene_MotherShipSkillGrid> ();
			Ship ship = Singleton<ShipMgr>.Instance.GetByDBID (grid.shipDdId);
			ShipSkillSlot slot = ship.skill_slots [grid.skillIndex];
			if (!slot.isLock && slot.skillDbId != 0) {
				CfgShipskillVo skillVo = slot.shipSkill.skillVo;
				string name = skillVo.skillName;
				string decription = skillVo.skillDescription;
				TipsType type = TipsType.skill;
				Singleton<SceneMgr>.Instance.CreateItemTipPanel (name, "", decription, "", slot.shipSkill.shipSkillId,-1,type,slot.shipSkill.skillLv + "","","");
			} else if (slot.isLock) {
				Singleton<SceneMgr>.Instance.CreateTip (GameTools.GetErrCodeText (3183, new string[]{ship.GetRequireSkillSlotUnLockLevel (grid.skillIndex).ToString ()}), 0);
			}
		}
		#endregion

		public void InitView()
		{
			PersistentModel persistedModel = DataPool.shareFightData.persistentData;

			Debug.Log ("---- silent ==== mothership model id = " + persistedModel.modelData._curSelectMotherShip);
			// Redraws from the persisted id on every enable, so the panel reflects the stored
			// choice even if no signal fired while it was hidden.
			SetCurSelectMotherShip (persistedModel.modelData._curSelectMotherShip);
		}
		#region 事件相应
		public void OnPersistMotherShip(long id)
		{
			SetCurSelectMotherShip (id);
		}
		
		/// <summary>
		/// Set and reset both redraw the same way; only the id passed in differs.
		/// </summary>
		public void OnResetPersistMotherShip(long id)
		{
			SetCurSelectMotherShip (id);
		}
		#endregion 
		
		/// <summary>
		/// `long.MinValue` marks "no mother ship selected". In the active branch the slider gets
		/// morale divided by the morale limit in float: morale 60 with limit 100 gives 0.6. The
		/// label shows the raw 60.
		/// </summary>
		public void SetCurSelectMotherShip(long dbId)
		{
			bool active = dbId != long.MinValue;
			if (active) {
					Ship ship = Singleton<ShipMgr>.Instance.GetByDBID (dbId);
					mRoot.transform.Find ("buttomRight/slider").GetComponent<UISlider> ().value = (float)ship.vo.morale / SystemDataContant.curMotherShipMoraleLimit;
					mRoot.transform.Find ("buttomRight/slider/Label").GetComponent<UILabel> ().text = ship.vo.morale + "";
					for (int j = 0; j < SystemDataContant.curMotherShipSkillNum; j++) {
							// Each skill grid is found by the child name `"shipSkill"` plus its
							// index, so the hierarchy needs children `shipSkill0` up to
							// `curMotherShipSkillNum - 1`.
							ReadyFightScene_MotherShipSkillGrid skillGrid = mRoot.transform.Find ("buttomRight/shipSkill" + j).GetComponent<ReadyFightScene_MotherShipSkillGrid> ();
							skillGrid.InitModel (new object[]{dbId,j});
					}
			} else {
				for (int j = 0; j < SystemDataContant.curMotherShipSkillNum; j++) {
					ReadyFightScene_MotherShipSkillGrid skillGrid = mRoot.transform.Find ("buttomRight/shipSkill" + j).GetComponent<ReadyFightScene_MotherShipSkillGrid> ();
					// `0L` keeps the boxed first element a `long`, the same type as `dbId` in the
					// active branch. The slider and morale label are left as they were in this
					// branch.
					skillGrid.InitModel (new object[]{0L,0});
				}
			}
		}

	}
}
