/*
 * Static helpers for stage progress, tower node state and item totals, all read from the
 * `DataPool` singleton and the static config pools. The stage helpers build on
 * `GetMaxAttackedEctypeId`: the highest attacked stage leads to the next stage allowed, and that
 * stage leads to its chapter. `SpawnTowerNodeState` turns a tower response into the state of one
 * node. The item helpers sum quantities by config type.
 */
using UnityEngine;
using System.Linq;

using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
public class Util
{	

	#region 酒馆系统上次攻击到的副本id
	/// <summary>
	/// No attacked stage gives 1. If the highest attacked stage has 0 stars, that same stage is
	/// returned. Otherwise the result is the next id, capped at the highest configured id: highest
	/// 12 with 2 stars and top 30 gives 13, while highest 30 gives 30.
	/// </summary>
	public static int GetMaxCanAttackEctypeId()
	{
		int maxCanAttackEctypId = GetMaxAttackedEctypeId ();
		if (maxCanAttackEctypId == 0) {
			return 1;
		} else {
			if (Singleton<DataPool>.Instance.ectypeDic [maxCanAttackEctypId].star == 0) {
				return maxCanAttackEctypId;
			} else {
				int topId = StaticEctypePool.Instance._datapool.OrderByDescending (t=>t.id).First ().id;
				return Mathf.Min (maxCanAttackEctypId + 1, topId);
			}
		}
	}
	
	public static int GetMaxCanAttackChapterId()
	{
		int maxCanAttackEctypId = Util.GetMaxCanAttackEctypeId ();
		// The result is the chapter of the allowed stage, capped at `MaxChapterId`.
		StaticEctypeVo vo = StaticEctypePool.Instance._datapool.FirstOrDefault (t => {
			return t.id == maxCanAttackEctypId;
		});
		return Mathf.Min (vo.chapter_id, StaticDataPool.chapterConfigPool.MaxChapterId);
	}
	#endregion

	public static bool isAlreadyPassEctype(int ectypeId)
	{
		// A stage counts as passed only if it is present in `ectypeDic` and has more than 0 stars.
		if (Singleton<DataPool>.Instance.ectypeDic.ContainsKey (ectypeId) && Singleton<DataPool>.Instance.ectypeDic [ectypeId].star > 0)
			return true;
		else
			return false;
	}
	
	public static int GetMaxAttackedEctypeId()
	{
		// Returns the largest key in `ectypeDic`, or 0 when it is empty or holds no positive key.
		int maxAttackedEctypId = 0;
		if (Singleton<DataPool>.Instance.ectypeDic.Keys.Count == 0) {
			return maxAttackedEctypId;
		}
		
		foreach (int ectypeId in Singleton<DataPool>.Instance.ectypeDic.Keys) {
			if (ectypeId > maxAttackedEctypId)
				maxAttackedEctypId = ectypeId;
		}
		
		return maxAttackedEctypId;
	}

	public static  TowerNodeModel SpawnTowerNodeState(GetTowerMainResponse response, int curTowerId)
	{
		TowerNodeModel model = new TowerNodeModel ();
		#region 状态设置
		model.id = curTowerId;
		// `enemyBattled` is copied only for the node whose id equals the response's current
		// `towerId`.
		model.isInProgress = model.id == response.towerId ? true : false;
		if (model.isInProgress) 
			model.enemyBattled = response.enemyBattled;
			
		// Nodes below the current tower are passed and opened with no event, and nodes above it
		// are locked. The current node depends on `passed`: 0 means unlocked but not passed, 1
		// means passed with the box not opened, and 2 means opened.
		if (model.id < response.towerId) {
		    model.curState = TowerNodeModel.CurState.isUnlock_Pass_OpenBox_NoEvent;
		} else if (model.id == response.towerId) {
            switch(response.passed)
			{
			    case 0:
					model.curState = TowerNodeModel.CurState.isUnlock_NoPass;
					break;
				case 1:
					model.curState = TowerNodeModel.CurState.isUnlock_Pass_NoOpenBox;
					break;
				case 2:
					// An empty `treasureEvent` means no event. Otherwise it is a comma-separated
					// list of ints: `"3,7"` gives `eventId` `[3,7]`, and any non-numeric piece
					// makes `int.Parse` throw.
					model.curState = response.treasureEvent =="" ? 
						TowerNodeModel.CurState.isUnlock_Pass_OpenBox_NoEvent : TowerNodeModel.CurState.isUnlock_Pass_OpenBox_HasEvent;
					if(response.treasureEvent !="")
					{
						model.eventId = response.treasureEvent.Split(',').Select(t=>int.Parse(t)).ToArray();
					}
					break;
				default :
					// For any other `passed` value an error is logged and `curState` keeps its
					// default.
					Debug.LogError("this?!");
					break;
			}
		} else {
			model.curState = TowerNodeModel.CurState.islock;
		}
		#endregion
		return model;
	}

	#region 获取副本扫荡卷面板的id，用于扣除
	/// <summary>
	/// Adds up `num` across all owned items whose config type is `fubensaodangjuan`. The result is
	/// a total quantity and is 0 when no such item is owned.
	/// </summary>
	public static int GetFuBenSaoDangJuan()
	{
		int saoDangJuanItemId = 0;
		
		foreach (long dbId in Singleton<DataPool>.Instance.itemsDic.Keys)
		{
			CacheItem cacheItem = Singleton<DataPool>.Instance.itemsDic[dbId];
			ConfigItemVo vo = Singleton<DataPool>.Instance.getItemVo(cacheItem.itemId);
			if (vo.type == (int)ItemType.fubensaodangjuan)
				saoDangJuanItemId += Singleton<DataPool>.Instance.itemsDic[dbId].num ;		
		}
		
		return saoDangJuanItemId;
	}
	#endregion
	#region 获得黄金节点的金币与钻石的建造券 用于扣除
	public static int GetGoldOrDiamondJianZaoJuan(ItemType itemType)
	{
		int goldOrDiamondJianZaoJuanId = 0;
		
		foreach (long dbId in Singleton<DataPool>.Instance.itemsDic.Keys)
		{
			CacheItem cacheItem = Singleton<DataPool>.Instance.itemsDic[dbId];
			ConfigItemVo vo = Singleton<DataPool>.Instance.getItemVo(cacheItem.itemId);
			// This works like the previous helper, but it compares against the given `ItemType`
			// converted to int.
			if (vo.type == (int)itemType)//itemType就是vo里的type
				goldOrDiamondJianZaoJuanId += Singleton<DataPool>.Instance.itemsDic[dbId].num ;		
		}
		
		return goldOrDiamondJianZaoJuanId;
	}
	#endregion
}
}
