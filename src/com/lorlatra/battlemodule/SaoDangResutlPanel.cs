/*
 * Result panel whose opener assigns rewards before it is shown. OnEnable wires the two buttons,
 * and InitView then totals experience and gold across every BattleReward, merges item drops by
 * itemId into the grid, shows ship durability and an item count, and may add a level-up tip. The
 * unit, difficulty, ship and count come from the EctypeModel singleton, which
 * SaodangPanel.RequestSaoDang fills before sending. The second button reopens SaodangPanel with
 * those stored values when challenges remain, and either button closes this panel.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
        public class SaoDangResutlPanel : PanelUnit
{
    
		public List<BattleReward> rewards;

		public UIGrid gridBase
		{
				get{ return basePanel.grid [0]; }
		}
		public UITexture shipIcon
		{
				get{ return TransformHelper.FindChild<UITexture> (basePanel.transform, "SaodangPanel/NUm/naijiu/ship_icon_btn"); }
		}


		public UILabel labSaoDangNums
		{
				get{ return basePanel.label [0]; }
		}
		public UILabel labExpAddNum
		{
				get{ return basePanel.label [1]; }
		}
		public UILabel labGoldAddNum
		{
				get{ return basePanel.label [2]; }
		}
		public UILabel labNaiJiuAddNum
		{
				get{ return basePanel.label [3]; }
		}
		public UILabel labSaoDangJuanSurplusNum
		{
				get{ return basePanel.label [4]; }
		}




		public override void OnEnable ()
		{
				InitBtn ();
				InitView ();
		}

		public override void OnDisable ()
		{
				// Drops the texture reference, so the icon stays unset until the next InitView
				// calls ShowMotherShipPicIcon.
				shipIcon.mainTexture = null;
		}

		//Init
		public void InitBtn ()
		{
				// Plain assignment replaces any earlier handler, so enabling the panel repeatedly
				// does not stack click callbacks.
				UIEventListener.Get (basePanel.btns [0]).onClick = BtnOnClickExit;
				UIEventListener.Get (basePanel.btns [1]).onClick = BtnOnClickSaoDang;

		}

		public void InitView ()
		{
				var shipData = Singleton<ShipMgr>.Instance.GetByDBID (Singleton<EctypeModel>.Instance.saoDangshipDbId);
				RefreshShipDurable ();
				// A ship with durable 0 or below also opens the repair panel, but the results
				// below are still filled in.
				if (!(shipData.durable > 0)) Singleton<ShipCtrl>.Instance.ShowShipRepairPanel ();
				
				labSaoDangNums.text = Singleton<EctypeModel>.Instance.saoDangNum.ToString ();

				// Adds up num over every cached stack with this id, e.g. stacks of 3 and 2 give 5,
				// then formats the total through GetErrCodeText.
				List<CacheItem> items = Singleton<DataPool>.Instance.getItemsById (21301);

				int saodangjuanNum = 0;
				for (int i = 0; i < items.Count; i++)
						saodangjuanNum += items [i].num; 
				labSaoDangJuanSurplusNum.text = GameTools.GetErrCodeText (3175, saodangjuanNum.ToString ());


				GameTools.ShowMotherShipPicIcon (shipIcon, shipData.shipId);


				List<ItemDrop> listItemDrops = new List<ItemDrop> ();

				int _exp = 0;
				int _gold = 0;
				for (int i = 0; i < rewards.Count; i++) {
						BattleReward reward = rewards [i];
						List<ItemDrop> itemDrops_temp = rewards [i].item;

						// Only the exp entry with type 0 counts; a reward without one adds nothing
						// to _exp but still adds its gold and drops.
						BattleExp exp1 = reward.exp.Find ((BattleExp t) => {

								return t.type == 0;
						});
						if (exp1 != null) _exp += exp1.addExp;
						_gold += reward.gold; 
						for (int j = 0; j < itemDrops_temp.Count; j++) {
								listItemDrops.Add (itemDrops_temp [j]);   
						}
				}
				MergeItemDrops (listItemDrops, gridBase);
				labExpAddNum.text = _exp.ToString ();
				labGoldAddNum.text = _gold.ToString ();

				// The first reward's oldLevel and the last reward's level bracket the whole run,
				// so one tip covers several level-ups; e.g. oldLevel 9 and level 11 shows 9 to 11
				// along with old and current energy.
				BattleReward mrewards0 = rewards [0];
				BattleReward mrewardsn = rewards [rewards.Count - 1];
				BattleExp oldRole = mrewards0.exp.Find ((BattleExp t) => {
						return t.type == 0;
				});


				BattleExp newRole = mrewardsn.exp.Find ((BattleExp t) => {
						return t.type == 0;
				});
         
				if (oldRole != null && newRole != null) {
						if (newRole.level > oldRole.oldLevel) {
								rolePanel = this.CreateRoleChangeTipPanel ();
								rolePanel.GetComponent<RoleLevelUpTipPanel> ().InitView (oldRole.oldLevel, newRole.level, Singleton<RoleModel>.Instance.oldEnergy, Singleton<RoleModel>.Instance.energy, 1);
						}

	    }
		

		}

		public void RefreshShipDurable ()
		{
				var shipData = Singleton<ShipMgr>.Instance.GetByDBID (Singleton<EctypeModel>.Instance.saoDangshipDbId);

				CfgShipVo cfgShipVo = StaticDataPool.configShipPool.GetConfigShipVo (shipData.shipId);
				// Durability above 50 gets the [00ff00] tag, 11 to 50 gets [ffff00], and 10 or
				// below gets [ff0000]; e.g. 30 gives [ffff00], 30, the closing [-] /, then the
				// configured maximum.
				var naijiu_color = shipData.durable > 10 ? shipData.durable > 50 ? "[00ff00]" : "[ffff00]" : "[ff0000]";
				labNaiJiuAddNum.text = FixTool.GetArrStringToString (new string[] {naijiu_color, shipData.durable.ToString (), "[-] /", cfgShipVo.durable.ToString ()});
		}


		public void MergeItemDrops (List<ItemDrop> listItemDrops, UIGrid grid)
		{
				// An empty or null list leaves the grid untouched.
				if (null != listItemDrops && listItemDrops.Count > 0) {
						List<ItemDrop> listMergeItemDrops = new List<ItemDrop> ();
						for (int i = 0; i < listItemDrops.Count; i++) {
								// Linear search over the entries merged so far, keyed by itemId;
								// e.g. drops (A,2),(B,1),(A,3) become (A,5),(B,1). The first drop
								// object for an id is reused and its num grows in place, so that
								// ItemDrop inside rewards changes as well.
								ItemDrop item = listMergeItemDrops.Find ((ItemDrop t) => {
										return t.itemId == listItemDrops [i].itemId;
								});
								if (item != null) {
										item.num += listItemDrops [i].num;
								} else {
										listMergeItemDrops.Add (listItemDrops [i]);
								}
						}
						ShowRewardItemDrop (listMergeItemDrops, grid);
				}
		}

		public void ShowRewardItemDrop (List<ItemDrop> listItemDrops, UIGrid grid)
		{
				CommonReward reward = new CommonReward ();
				for (int i = 0; i < listItemDrops.Count; i++) {
						// Copies each merged drop into a fresh ItemDrop inside a CommonReward,
						// which GameTools.ShowCommonReward then draws into the grid.
						reward.item.Add (new ItemDrop { itemId = listItemDrops [i].itemId, type = listItemDrops [i].type, num = listItemDrops [i].num, frag = listItemDrops [i].frag });
				}
				GameTools.ShowCommonReward (grid, reward);
		}

		public void BtnOnClickExit (GameObject go)
		{
			
				GameTools.ClosePanelID (PANEL_ID.SaoDangResutlPanel);
			   
		}

		public void BtnOnClickSaoDang (GameObject go)
		{
				// Only leftChallengeNum decides whether SaodangPanel reopens; with none left a tip
				// shows instead, and this panel closes in both cases.
				if (Singleton<EctypeModel>.Instance.saoDangEctypeUnitInfo.leftChallengeNum > 0) {
						ShowSaoDangPanel ();
						this.BtnOnClickExit (null);
				} else {
						Singleton<SceneMgr>.Instance.CreateTip (GameTools.GetErrCodeText (8093), 0);
						this.BtnOnClickExit (null);
				}
		}

		public void ShowSaoDangPanel ()
		{
			 
				
				// Copies the values RequestSaoDang stored back onto the reopened SaodangPanel, so
				// it targets the same unit, difficulty and ship.
				GameTools.OpenPanelID (PANEL_ID.SaodangPanel, (panel) => {

						(panel as SaodangPanel).ectypeUnitInfo = Singleton<EctypeModel>.Instance.saoDangEctypeUnitInfo;
						(panel as SaodangPanel).diff = Singleton<EctypeModel>.Instance.saoDangDiff;
						(panel as SaodangPanel).shipDbId = Singleton<EctypeModel>.Instance.saoDangshipDbId;

				});
		}


		GameObject CreateRoleChangeTipPanel ()
		{
				// Instantiates the level-up tip prefab as a child of basePanel; InitView keeps the
				// instance in rolePanel.
				string path = UI.systemCommonPanelPath + "/" + UI.RoleLevelChangeTipPanel;
				GameObject rolePanelPrefab = NGUITools.LoadAsset<GameObject> (path);
				GameObject rolePanel = NGUITools.AddChild (basePanel.gameObject, rolePanelPrefab);
				return rolePanel;
		}

		public GameObject rolePanel = null;
	}
}
