/*
 * Stores the per-soul intimacy records from the server and answers lookups on them, together with
 * the soul-open configuration pool. InitServerData must run first. Before it, UpdateData does
 * nothing, GetAttrAddNum returns 0 and GetDataLevel returns 1. GetAttrAddNum and GetDataSoulBuffs
 * both read the config's '|'-separated buff strings, and the second parses them only once into a
 * map.
 */
using System;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class DatadetailManager : Singleton<DatadetailManager> {

    //数据来自 服务器返回的consumbInitInfo
	private List<IntimacySoulInfo> soulinfo;
	public SoulModel currentmodel;
	public bool currselecttype;
	//key soulid,value 开启的buff属性数值（百分比）
	Dictionary<int,List<int>> dataSoulBufMap = null;
	public DatadetailManager()
	{

	}
	//初始化服务器数据
	public void InitServerData(AppointmentInfoResponse res)
	{
		soulinfo = res.intimacysoulinfo;
       
	}
	//更新数据
	public void UpdateData(int soulId,int intimacylv,int intimacy)
	{
		if(soulinfo == null)
		{
			return;
		}
		int i = 0;
		// The scan does not stop at the first match, so every entry with this soul id is updated.
		while( i < soulinfo.Count ) 
		{
			if(soulinfo[i].soul_id == soulId)
			{
				soulinfo[i].intimacy_lv = intimacylv;
				soulinfo[i].intimacy = intimacy;
				
			}
			else
			{
			}	
			i++;
		}
	}
	
	//获取服务器数据
	public List<IntimacySoulInfo> GetIntimacySoulInfo()
	{
		return soulinfo;
	}
	//获取配置数据
	public float GetAttrAddNum(int soulId)
	{
		if(soulinfo == null)
		{
			return 0;
		}
		int currlv = 1;
		int i = 0;
		while( i < soulinfo.Count )
        {
			
			// If a soul id appears more than once, the last match wins.
			if(soulinfo[i].soul_id == soulId)
			{
				currlv = soulinfo[i].intimacy_lv;
			}
			else
			{
			}	
			i++;
		}
		// Level 1, or a soul with no record, has no buff.
		if(currlv == 1)
		{
			return 0;
		}
		//查buff
		int listcount = 0;
		List<CfgDataOpentimeVo> listSoulOpen = StaticDataPool.configDataSoulopenPool.Getpool(); 
		int i2 = 0;
		while(i2 < listSoulOpen.Count)
		{
			
			if(listSoulOpen[i2].soul_id == soulId)
			{
				string[] data = listSoulOpen[i2].buff.Split('|');
				// Level 2 reads the first entry, level 3 the second, and so on. For example, level
				// 3 with buff "5|12|20" gives 12.
				listcount = int.Parse(data[currlv - 2]);
			}
			else
			{
			}
			i2++;	
		}
		// Values are stored in hundredths, so 12 returns 0.12.
		return listcount/100f;
	}
	
	public List<int> GetDataSoulBuffs(int soulId)
	{

		if (dataSoulBufMap == null) {
			dataSoulBufMap = new Dictionary<int, List<int>> ();
			List<CfgDataOpentimeVo> listSoulOpen = StaticDataPool.configDataSoulopenPool.Getpool(); 
			for(int i2 = 0;i2 < listSoulOpen.Count;i2++)
			{
				List<int> v = new List<int> ();
				string[] data = listSoulOpen[i2].buff.Split('|');
				for (int i = 0; i < data.Length; i++) {
					v.Add (int.Parse (data [i]));
				}
				// If the config has duplicate soul ids, the later row overwrites the earlier one.
				dataSoulBufMap [listSoulOpen [i2].soul_id] = v;
			}
		}

		if (dataSoulBufMap.ContainsKey (soulId)) {
			return dataSoulBufMap [soulId];
		}
		// An unknown soul gives null, not an empty list.
		return null;
	}
	
	
	public int GetDataLevel(int soulId)
	{
		if(soulinfo == null)
		{
			return 1;
		}
		int currlv = 1;
		int i = 0;
		while( i < soulinfo.Count )
		{
			
			if(soulinfo[i].soul_id == soulId)
			{
				currlv = soulinfo[i].intimacy_lv;
			}
			else
			{
				
			}	
			i++;
		}
		return currlv;
	}
}
