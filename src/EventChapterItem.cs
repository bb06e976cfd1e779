/*
 * Shows one event chapter card and reports clicks to selectSignal. InitView fills the image, name,
 * description and weekday text, then decides from the server date whether the chapter is open
 * today. Closed chapters are tinted black and have their collider turned off, so they cannot be
 * clicked.
 */
using UnityEngine;
using elmelin.thanos;
using System;
using System.Linq;
public class EventChapterItem : DragItemPanel
{
	public CfgEventChapterVo cfgEventChapterVo;
	public System.Action<EventChapterItem> selectSignal;

	public override void InitModel (object curargs)
	{
		object[] args = (object[])curargs;
		cfgEventChapterVo = (CfgEventChapterVo)args [0];
		InitView ();
	}
	
	
	public void OnClick ()
	{
		if (selectSignal != null) {
			selectSignal (this);
		}
	}

    public bool canOpen = false;
	
	public void InitView ()
	{
		// The image name is built from the chapter id, e.g. id 2 gives "zhanyi_stage_02".
		transform.GetComponent <UISprite> ().spriteName = "zhanyi_stage_0"+cfgEventChapterVo.id; 
		transform.Find ("name").GetComponent <UILabel> ().text = cfgEventChapterVo.name;
		// The config stores line breaks as a backslash followed by n; these are turned into real
		// newlines.
		transform.Find ("desc").GetComponent <UILabel> ().text = cfgEventChapterVo.desc.Replace("\\n","\n");
		transform.Find ("limit_condition").GetComponent <UILabel> ().text =
            GameTools.GetErrCodeText (8118, new string[]{ cfgEventChapterVo.week_day+"" });
        canOpen = canOpenVo(cfgEventChapterVo);
		GetComponent<UIWidget>().color = canOpen ? Color.white : Color.black;
		// Disabling the collider keeps closed chapters from receiving clicks.
		GetComponent<Collider>().enabled = canOpen ;
	} 

	public void ShowSelect (bool b)
	{
		transform.Find ("selectSp").gameObject.SetActive (b);
	}

    /// <summary>
    /// week_day is a comma-separated list of weekday numbers in which 7 means Sunday, mapped to 0
    /// to match DayOfWeek.Sunday. For example "1,3,7" becomes [1,3,0], so the chapter opens on
    /// Monday, Wednesday and Sunday by server time. int.Parse throws on an empty or non-numeric
    /// entry.
    /// </summary>
    public bool canOpenVo(CfgEventChapterVo curChapter)
    {
        int[] weekDays = curChapter.week_day.Split(",".ToCharArray()).Select(t =>
        {
            int res = int.Parse(t);
            if (res == 7) res = 0; //星期天
            return res;
        }).ToArray();

        DateTime curDateTime = GameTools.GetDateTimeFromServerTime();
        DayOfWeek currDayOfWeek =  curDateTime.DayOfWeek;

        return weekDays.Contains((int)currDayOfWeek);
    }
}
