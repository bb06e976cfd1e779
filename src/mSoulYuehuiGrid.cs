/*
 * Shows one soul card: portrait, name, a quality frame, level pips and a lock overlay, all derived
 * from the model's state string. For the xianshi state with selecttype set, it finds the soul's
 * end time in soulinfodata and runs a countdown that re-arms itself through EndTime. Clicking an
 * open card stores the model and selecttype in DataPool.dataManager and opens BookDataDetailPanel;
 * a locked card shows a tip.
 */
using System;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class mSoulYuehuiGrid : MonoBehaviour
{
	private UI2DSprite rolePic;
	private UI2DSprite bgpic;
	private UILabel nameLabel;
	private GameObject lockobj;
	private SoulModel model;
	private UILabel timetxt;
	private Transform levelobj;
	bool isxianshi=false;
	bool isopen=false;
	bool currselecttype=false;
	int starttime = 0;
	int endtime = 0;
	public TimeWarch countDownTime;
	void Awake()
	{
		UIEventListener.Get(gameObject).onClick=Click;
		nameLabel=TransformHelper.FindChild<UILabel>(transform,"name");
		rolePic = TransformHelper.FindChild<UI2DSprite>(transform,"DrawPic");
		timetxt=TransformHelper.FindChild<UILabel>(transform,"timetxt");
		levelobj=TransformHelper.FindChild<Transform>(transform,"level");
		lockobj=TransformHelper.FindChild(transform,"islock");
		bgpic = GetComponent<UI2DSprite>();
	}

	private void SetLevel(int level)
	{
		// All pips are hidden first, then the first level of them are shown. A level above the
		// child count throws from GetChild.
		for(int i=0;i<levelobj.transform.childCount;i++)
		{
			levelobj.GetChild(i).gameObject.SetActive(false);
		}
		for(int i=0;i<level;i++)
		{
			levelobj.GetChild(i).gameObject.SetActive(true);
		}		 
	}

	public void UpdateView(object curargs,bool selecttype,List<IntimacySoulInfo> soulinfodata)
	{
		currselecttype=selecttype;
		var curarg=curargs as object[];
		model=(SoulModel)curarg[0];
		var curConHero=model.heroVo;
		GameTools.ShowdataSoulIcon(rolePic,curConHero.avatar_id);
		string soulState = model.GetProp < string > ("state").Value;
		gameObject.name=model.heroVo.id.ToString();
		// States are checked in order: changzhu opens the card, xianshi opens it and marks it
		// timed, and noopen closes it. Any other state leaves isopen as it was.
		if(soulState==SoulModel.State.changzhu.ToString())
		{
			isopen=true;
		}
		if(soulState==SoulModel.State.xianshi.ToString())
		{
			isxianshi=true;
			isopen=true;
		}
		else
		{
			isxianshi=false;
		}
		if(soulState==SoulModel.State.noopen.ToString())
		{
			isopen=false;
		}
		int qualitid=model.cacheSoul!=null?model.cacheSoul.quality:model.heroVo.quality;
		if(isxianshi)
		{
			// Timed souls always use frame quality 4 instead of the soul's own quality.
			qualitid=4;
			if(selecttype==true)
			{
                timetxt.gameObject.SetActive(true);
				for(int i=0;i<soulinfodata.Count;i++)
				{
					if(soulinfodata[i].soul_id==curConHero.id)
					{
						starttime=soulinfodata[i].start_tm;
					    endtime=	soulinfodata[i].end_tm;
						break;
					}
				}
				DateTime t1 = GameTools.GetDateTimeFromNeedServerTime(endtime);
				// The timer receives the remaining seconds within the current day, and the whole
				// days go into the label text. With 90000 seconds left, it gets 3600 seconds and 1
				// day.
				countDownTime.SetIntervalTime((int)(t1- GameTools.GetDateTimeFromServerTime()).TotalSeconds % 86400, EndTime, GameTools.GetErrCodeText(3238,(t1 - GameTools.GetDateTimeFromServerTime()).Days.ToString()), "");
			}
		}
		else
		{
			timetxt.gameObject.SetActive(false);
		}
		GameTools.AddLoadSoulkuang(bgpic,qualitid);
		SetLevel((int)model.heroVo.appointment_lv);
		nameLabel.text=model.heroVo.name;
		lockobj.SetActive(!isopen);
	}
	void EndTime()
	{
		DateTime t1 = GameTools.GetDateTimeFromNeedServerTime(endtime);
		countDownTime.SetIntervalTime((int)(t1- GameTools.GetDateTimeFromServerTime()).TotalSeconds % 86400, EndTime, GameTools.GetErrCodeText(3238,(t1 - GameTools.GetDateTimeFromServerTime()).Days.ToString()), "");

	}
	void Click(GameObject goObj)
	{
		if(isopen==true)
		{
			DataPool.dataManager.currentmodel=this.model;
			DataPool.dataManager.currselecttype=currselecttype;
			GameTools.OpenPanelIDManage(PANEL_ID.BookDataDetailPanel,null);
		}
		else
		{
			Singleton<SceneMgr>.Instance.CreateTip("营运活动开放");
		}

	}
}
