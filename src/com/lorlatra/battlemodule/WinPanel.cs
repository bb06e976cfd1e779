/*
 * Shows the post-battle result panel: role level, experience, gold or arena values, hero
 * experience slots, dropped items and event labels. For tower battles, OnEnable sends a tower
 * request and waits for the response before drawing. That response arrives through the listener
 * registered under id 2090, which stores the tower state and then draws. For every other battle
 * type, OnEnable draws at once. In both paths InitModel must run first, because the Show methods
 * read the fields it fills from reward. ShowHerosInfo fills a grid with one item per hero and then
 * pads the remaining slots with empty items.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.torlebex.xxjn.proto;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
	public class WinPanel : PanelUnit
    {
        public GameObject Level { get { return basePanel.view[1]; } }
        public GameObject Money { get { return basePanel.view[2]; } }

        public UILabel labEventPointNum { get { return basePanel.label[3]; } }
        public UILabel labEventPoint { get { return basePanel.label[4]; } }

        public UILabel labEventShengWangNum { get { return basePanel.label[6]; } }
        public UILabel labEventShengWang { get { return basePanel.label[5]; } }

        public UILabel labEventJunXianNum { get { return basePanel.label[8]; } }
        public UILabel labEventJunXian { get { return basePanel.label[7]; } }

		/// <summary>
		/// Must be set before OnEnable, since it picks between the tower path and the
		/// immediate-draw path.
		/// </summary>
		public BattleType type;
		public BattleReward reward;
		public int roleAddGold;
		public int roleNewLevel;
		public int roleAddExp;
		public List<BattleExp> herosExp;
		/// <summary>
		/// Replaced by reward.item in InitModel, so it holds whatever list the reward carries.
		/// </summary>
		public List<ItemDrop> dropItems = new List<ItemDrop>();
		public GameObject rolePanel = null;
		/// <summary>
		/// Each entry is an object[] of a BattleExp and a bool flag, and is used to spawn the hero
		/// grid items.
		/// </summary>
		public ArrayList paramters;
		public override void InitWidget()
		{
			UIEventListener.Get (basePanel.btns [0]).onClick += OnReturnBtnClick;
		}
		public override void OnEnable()
		{
			if (type == BattleType.BATTLE_TOWER) {
				GetTowerMainPacket packet = new GetTowerMainPacket ();
				GameMain.Instance.Send (packet);
			} else {
				InitModel ();
				ShowRoleInfo ();
				ShowHerosInfo ();
				ShowDropItems ();
			}
		}
		protected override void OnAddListener()
		{  
			// Must use the same id and handler as OnRemoveListener so the listener is removed
			// again.
			GameMain.Instance.evt.AddListener (2090, Response_GetTowerMain_Handler);
		}
		protected override void OnRemoveListener()
		{ 
			GameMain.Instance.evt.RemoveListener (2090, Response_GetTowerMain_Handler); 
		}
		public void Response_GetTowerMain_Handler(object arg)
		{
			GetTowerMainResponse response = NetworkManager.Instance.Parse<GetTowerMainResponse> (arg);
			// Stored before drawing, because the tower branch of addBattleHero asks TowerModel
			// about each hero.
			TowerModel.Instance.battled = response.battled;
			InitModel ();
			ShowRoleInfo ();
			ShowHerosInfo ();
			ShowDropItems ();
		}
		public void InitModel()
		{
			// With no reward, these fields keep their earlier values, so roleNewLevel can stay 0.
			if (reward != null) {
				roleAddGold = reward.gold;
				// The entry with type 0 belongs to the role, and all others belong to heroes. For
				// example, exp entries of types [0, 1, 1] give the role the first entry and
				// herosExp two entries.
				BattleExp roleExp = reward.exp.Find (t => t.type == 0);
				if (roleExp != null) {
					roleNewLevel = roleExp.level;
					roleAddExp = roleExp.addExp;
				}else{
					Debug.Log("roleExp == null"+roleExp);
				}

				herosExp = reward.exp.Where (t => t.type != 0).ToList ();
				dropItems = reward.item;
			}
		}
		public void OnRestarBtnClick(GameObject resartBtn)
		{
		}
		public void OnReturnBtnClick(GameObject returnBtn)
		{
			UILiHuiManager.Instance.RemoveCurShowUnit ();
			CurLevelManager.current.SwitchState (CurLevelState.WinSceneToMainCity);
		}
		public void ShowRoleInfo()
		{
			// A roleNewLevel of 0 means no role experience entry was found, so the current role
			// level is shown instead.
			if (roleNewLevel != 0) {
				basePanel.label [0].text = roleNewLevel.ToString ();
			} else {
				basePanel.label [0].text = DataPool.Instance.roleInfo.level.ToString ();
			}

			if (reward != null) {
				Money.SetActive (true);
				// Arena fame and score take the place of experience and gold in labels 1 and 2.
				if (reward.arenaFame > 0 || reward.arenaScore > 0)
				{
					basePanel.label [1].text = reward.arenaFame + "";
					basePanel.label [2].text = reward.arenaScore + "";
				}
				else
				{
					basePanel.label [1].text = roleAddExp.ToString ();
					basePanel.label [2].text = roleAddGold.ToString ();
				}
				if (reward.exp != null && reward.exp.Count > 0) {
					BattleExp expInfo = reward.exp.Find (t => t.type == 0);
					if (expInfo != null) {
						// The tip appears only when the level went up, for example from oldLevel
						// 10 to level 11.
						if (expInfo.level > expInfo.oldLevel) {
							rolePanel = CreateRoleChangeTipPanel ();
							rolePanel.GetComponent<RoleLevelUpTipPanel> ().InitView (expInfo.oldLevel, expInfo.level, DataPool.shareFightData.readyFightModel.initEnergy, Singleton<RoleModel>.Instance.energy, 0); 
						}
					}
				}
			} else {
				Money.SetActive (false);
			}

			//event
			ShowEventPoint ();
			
		}
		public void ShowHerosInfo()
		{
			// With no hero experience in the reward, the list is rebuilt from the saved formation
			// for this battle type. A battle type not listed below leaves paramters unchanged.
			if (herosExp == null || herosExp.Count <= 0) {
				switch (type) {
				case BattleType.BATTLE_ARENA:
					addBattleHero (PersistentModel.Kind.Arena);
					break;
				case BattleType.BATTLE_ECTYPE:
					addBattleHero (PersistentModel.Kind.Base);
					break;
				case BattleType.BATTLE_EVENT:
					addBattleHero (PersistentModel.Kind.Event);
					break;
                case BattleType.BATTLE_MILITARY:
                    addBattleHero (PersistentModel.Kind.TenThousandsWar);
                    break;
				case BattleType.BATTLE_TOWER:
					addBattleHero (PersistentModel.Kind.Tower);
					break;
				}
			} else {
				paramters = new ArrayList ();
				foreach (BattleExp be in herosExp) {
					paramters.Add (new object[] { be, false });
				}
			}

			// AddHeroEmptyBg is handed to the spawner as a callback.
			GameMain.Instance.StartCoroutine (GameTools.SpawnDragItems (basePanel.grid [0], paramters, 
				                                                                       (UI.DragItem.battlePrePath + "/" + UI.DragItem.EndScene_mSoulGird), 1f, null,
				                                                                       AddHeroEmptyBg, true));
		}
		public void AddHeroEmptyBg()
		{
			ArrayList paramters = new ArrayList ();
			// Starts at the number of filled hero slots, read from the field rather than the local
			// list. For example, 3 heroes with a maximum of 5 give empty items for indexes 3 and
			// 4.
			for (int i = this.paramters.Count; i < SystemDataContant.maxSoulUseNum; i++) {
				paramters.Add (new object[]{i});
			}
			string path = FixTool.GetArrStringToString (UI.DragItem.battlePrePath, "/", UI.DragItem.EndScene_mSoulEmptyItem);
			GameMain.Instance.StartCoroutine (GameTools.SpawnDragItems (basePanel.grid [0], paramters, 
				path, 1f, null, null, false));
		}
		public void addBattleHero(PersistentModel.Kind type)
		{
			PersistentModel battleInstance;
			// Event formations are also keyed by the current fight chapter id.
			if (type == PersistentModel.Kind.Event) {
				string index = PersistentModel.GetIdentity (type, Singleton<EventModel>.Instance.fight_chapter_id);
				battleInstance = PersistentModel.getPersistInstanceFightingOutside (index);
			} else {
            	string index = PersistentModel.GetIdentity (type);
				battleInstance = PersistentModel.getPersistInstanceFightingOutside (index);
			}
			

            if (battleInstance != null)
            {
                paramters = new ArrayList();
                // Visits each side column, and within it goes from the last row index down to 0.
                // This sets the order of the hero items.
                for (int i = 0; i < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; i++)
                {
                    for (int j = GlobalFightConfig.MapConfig.GRID_ROW_NUM - 1; j >= 0; j--)
                    {
                        long id = battleInstance.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(j, i)].dbId;

                        // long.MinValue marks an empty formation slot.
                        if (id != long.MinValue)
                        {
                            CacheSoul cacheSoul = DataPool.Instance.herosDic[id];
                            BattleExp info = new BattleExp();
                            // Type 1 keeps the entry from being read as the role's. Old and new
                            // values are identical and addExp is 0, so no gain is shown.
                            info.type = 1;
                            info.oldLevel = cacheSoul.level;
                            info.oldExp = cacheSoul.exp;
                            info.oldExpMax = Formula.GetSoulExp(cacheSoul.level);
                            info.level = cacheSoul.level;
                            info.exp = cacheSoul.exp;
                            info.expMax = Formula.GetSoulExp(cacheSoul.level);
                            info.avatarId = cacheSoul.soulId;
                            info.addExp = 0;
                            info.quality = cacheSoul.quality;
							// For the tower, the flag is true only for a hero who joined the tower
							// and then died.
							if(type == PersistentModel.Kind.Tower)
								paramters.Add (new object[]{ info, TowerModel.Instance.isJoinTower(id) && TowerModel.Instance.isJoinTower_ThenDead(id)});
							else
								paramters.Add(new object[] { info, false });
                        }
                    }
                }
            }
		}
		public void ShowDropItems()
		{
			// Items are shown only when the list is non-null and non-empty, wrapped in a
			// CommonReward for the shared display.
			if (dropItems != null && dropItems.Count > 0) {
				CommonReward commonReward = new CommonReward ();
				commonReward.item.AddRange (dropItems);
				GameTools.ShowCommonReward (basePanel.grid [1], commonReward);
			}

		}
		//等级提示UI
		private GameObject CreateRoleChangeTipPanel()
		{
			string path = FixTool.GetArrStringToString (UI.systemCommonPanelPath, "/", UI.RoleLevelChangeTipPanel);
			GameObject tip = GameTools.AddChildInitialize (basePanel.gameObject, path);
			return tip;
		}
		//event 
		public void ShowEventPoint()
		{
			// When battleType is 3, the six event labels are shown. Labels 1 and 2 are then reset
			// to "0", which overwrites what ShowRoleInfo wrote just before calling this method.
			if (DataPool.shareFightData.readyFightModel.battleType == 3) {
				labEventPoint.gameObject.SetActive(true);
				labEventPointNum.gameObject.SetActive(true);

				labEventJunXian.gameObject.SetActive(true);
				labEventJunXianNum.gameObject.SetActive(true);
				labEventShengWang.gameObject.SetActive(true);
				labEventShengWangNum.gameObject.SetActive(true);
				
				labEventPointNum.text = DataPool.shareFightData.readyFightModel.event_reward_point.ToString ();
				labEventShengWangNum.text = GameTools.GetConstForClientValue(99).ToString();
				labEventJunXianNum.text = GameTools.GetConstForClientValue(101).ToString();
				
				basePanel.label[1].text = "0";
				basePanel.label[2].text = "0";
				
			}
			else
			{
				// Any other battle type hides all six event labels.
				labEventPoint.gameObject.SetActive(false);
				labEventPointNum.gameObject.SetActive(false);
				
				labEventJunXian.gameObject.SetActive(false);
				labEventJunXianNum.gameObject.SetActive(false);
				
				labEventShengWang.gameObject.SetActive(false);
				labEventShengWangNum.gameObject.SetActive(false);
			}
		}
	}
}
