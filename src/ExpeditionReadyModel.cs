/*
 * Keeps, per expedition id, a StartExpeditionRequest that holds one ship db id and six soul db
 * ids, mirrored to PlayerPrefs under keys built from the role id and expedition id. Init loads
 * every expedition in the static pool, skipping any whose stored ship id reads as -1. Every
 * SetDicStartExpedition call stores the request and at once writes all seven values back.
 * RemoveDicStartExpedition resets the ids to -1 and stores them through that same path. Because
 * the keys include the role id, each role keeps its own saved data.
 */
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class ExpeditionReadyModel : UnitySingleton<ExpeditionReadyModel>
{
	/// <summary>
	/// Keyed by expedition id; GetDicStartExpedition returns null for an id with no entry.
	/// </summary>
	private Dictionary<int, StartExpeditionRequest> _dicStartExpedition = new Dictionary<int, StartExpeditionRequest>();

    /// <summary>
    /// Placeholders: {0} is the role id, {1} the expedition id, and {2} in the soul key a SoulIndex
    /// value from 1 to 6.
    /// </summary>
    private string keyExpeditionShipDbId = "Key_Expedition_RoleId_{0}_ExpeditionId_{1}_ShipDbId";
	private string keyExpeditionSoulDbId = "Key_Expedition_RoleId_{0}_ExpeditionId_{1}_SoulIndex_{2}";

    public void Init ()
	{
		LoadingExpeditionReadyData ();
	}

	public void Release ()
	{
		
	}

	public void LoadingExpeditionReadyData ()
	{
		List<StaticExpeditionVo> staticList = StaticDataPool.staticExpeditionPool._datapool;
		for (int i = 0; i < staticList.Count; i++) {
			long shipDbId = GetShipDbId (staticList [i].id);
			// A missing ship key reads as -1, as does one cleared by RemoveDicStartExpedition, so
			// such expeditions get no dictionary entry.
			if (shipDbId == -1)
				continue;
			long soulDbId1 = GetSoulDbId (staticList [i].id,(int) SoulIndex.Soul1);
			long soulDbId2 = GetSoulDbId (staticList [i].id,(int) SoulIndex.Soul2);
			long soulDbId3 = GetSoulDbId (staticList [i].id,(int) SoulIndex.Soul3);
			long soulDbId4 = GetSoulDbId (staticList [i].id,(int) SoulIndex.Soul4);
			long soulDbId5 = GetSoulDbId (staticList [i].id,(int) SoulIndex.Soul5);
			long soulDbId6 = GetSoulDbId (staticList [i].id,(int) SoulIndex.Soul6);
			StartExpeditionRequest newStartExpedition = new StartExpeditionRequest ();
			newStartExpedition.expeditionId = staticList [i].id;
			newStartExpedition.shipDbId = shipDbId;
			newStartExpedition.soulDbId1 = soulDbId1;
			newStartExpedition.soulDbId2 = soulDbId2;
			newStartExpedition.soulDbId3 = soulDbId3;
			newStartExpedition.soulDbId4 = soulDbId4;
			newStartExpedition.soulDbId5 = soulDbId5;
			newStartExpedition.soulDbId6 = soulDbId6;
			// Storing through SetDicStartExpedition also writes the values just read back to
			// PlayerPrefs.
			SetDicStartExpedition (staticList [i].id, newStartExpedition);
		}
	}

	public void SaveExpeditionReadyData (int expeditionId)
	{
		StartExpeditionRequest startExpedition = GetDicStartExpedition (expeditionId);
		// Ids with no dictionary entry are ignored and nothing is written.
		if(startExpedition!=null)
		{
			SaveShipDbId (startExpedition.expeditionId, startExpedition.shipDbId);
			SaveSoulBdId (startExpedition.expeditionId, (int)SoulIndex.Soul1, startExpedition.soulDbId1);
			SaveSoulBdId (startExpedition.expeditionId, (int)SoulIndex.Soul2, startExpedition.soulDbId2);
			SaveSoulBdId (startExpedition.expeditionId, (int)SoulIndex.Soul3, startExpedition.soulDbId3);
			SaveSoulBdId (startExpedition.expeditionId, (int)SoulIndex.Soul4, startExpedition.soulDbId4);
			SaveSoulBdId (startExpedition.expeditionId, (int)SoulIndex.Soul5, startExpedition.soulDbId5);
			SaveSoulBdId (startExpedition.expeditionId, (int)SoulIndex.Soul6, startExpedition.soulDbId6);
		}
	}

	public StartExpeditionRequest GetDicStartExpedition (int expeditionId)
	{

		if (!_dicStartExpedition.ContainsKey (expeditionId))
			return null;

		return _dicStartExpedition [expeditionId];
	}

	public void SetDicStartExpedition (int expeditionId, StartExpeditionRequest startExpedtion)
	{
		if (!_dicStartExpedition.ContainsKey (expeditionId))
			_dicStartExpedition.Add (expeditionId, startExpedtion);
		else
			_dicStartExpedition [expeditionId] = startExpedtion;

		// Every store is saved to PlayerPrefs at once, so the dictionary and the saved values
		// match after each call.
		SaveExpeditionReadyData (expeditionId);
	}

	public void RemoveDicStartExpedition (int expeditionId)
	{
		if (GetDicStartExpedition (expeditionId) == null)
			return;

		StartExpeditionRequest expedtion = GetDicStartExpedition (expeditionId);
		// -1 is the same value a missing key yields, so the next LoadingExpeditionReadyData skips
		// this expedition.
		expedtion.shipDbId = -1;
		expedtion.soulDbId1 = -1;
		expedtion.soulDbId2 = -1;
		expedtion.soulDbId3 = -1;
		expedtion.soulDbId4 = -1;
		expedtion.soulDbId5 = -1;
		expedtion.soulDbId6 = -1;
		SetDicStartExpedition (expeditionId, expedtion);
	}

	long GetShipDbId (int expeditionId)
	{
		// A missing key returns the default "-1", which parses to -1; long.Parse throws if the
		// stored string is not a number.
		return long.Parse (PlayerPrefs.GetString (string.Format (keyExpeditionShipDbId, Singleton<DataPool>.Instance.acountInfo.rolerId, expeditionId), "-1"));
	}

	long GetSoulDbId (int expeditionId, int soulIndex)
	{
		return long.Parse (PlayerPrefs.GetString (string.Format (keyExpeditionSoulDbId, Singleton<DataPool>.Instance.acountInfo.rolerId, expeditionId, soulIndex), "-1"));
	}

	void SaveShipDbId (int expeditionId, long shipBdId)
	{
		PlayerPrefs.SetString (string.Format (keyExpeditionShipDbId, Singleton<DataPool>.Instance.acountInfo.rolerId, expeditionId), shipBdId.ToString ());
	}

	void SaveSoulBdId (int expeditionId, int soulIndex, long soulBdId)
	{
		PlayerPrefs.SetString (string.Format (keyExpeditionSoulDbId, Singleton<DataPool>.Instance.acountInfo.rolerId, expeditionId, soulIndex), soulBdId.ToString ());
	}

	public enum SoulIndex
	{
		/// <summary>
		/// These values fill the {2} placeholder in the soul key and map to soulDbId1 through
		/// soulDbId6.
		/// </summary>
		Soul1 = 1,
		Soul2 = 2,
		Soul3 = 3,
		Soul4 = 4,
		Soul5 = 5,
		Soul6 = 6,
	}
}
