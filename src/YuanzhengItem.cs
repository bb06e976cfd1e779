/*
 * Shows one expedition chapter node, locks it when it cannot be clicked and sets its red dot. When
 * the expedition panel's root is active, the dot marks finished expeditions and a label marks
 * running ones. Otherwise the dot marks chapter chests whose star requirement is met but whose
 * reward is not yet claimed. ShowDoubleActRubyState can also turn the dot on for chapters with a
 * double-reward activity.
 */
using elmelin.thanos;
using UnityEngine;
using System;
using com.torlebex.xxjn.proto;
using System.Collections.Generic;
using System.Linq;

public class YuanzhengItem : DragItemPanel
{

    public EctypeChapterInfo chapterInfo;
    public UILabel chapterNum;
    public System.Action<YuanzhengItem> selectSignal;

    public override void InitModel(object curargs)
    {
        object[] args = (object[])curargs;
        chapterInfo = (EctypeChapterInfo)args[0];
        InitView();
    }


    public void OnClick()
    {
        if (selectSignal != null)
        {
            selectSignal(this);
        }
    }

    public void InitView()
    {
        string ChapterPicPath = FixTool.GetArrStringToString(
            new string[]{
                ResourcePath.Icon.chapterPicprePath,
                "/",
                chapterInfo.chapterId.ToString()
        });

        // The node image name is built from the chapter id, e.g. id 4 gives
        // "yuanzheng_stage_icon_ep4".
        transform.GetComponent<UISprite>().spriteName = "yuanzheng_stage_icon_ep" + chapterInfo.chapterId;

        // Locked chapters lose their collider and are tinted black.
        transform.GetComponent<Collider>().enabled = (chapterInfo.canClick);
        transform.GetComponent<UIWidget>().color = (chapterInfo.canClick) ?
            new Color(1, 1, 1, 1) : new Color(0, 0, 0, 1);

        showRubyState();

    }
    
    public void HightLight(bool isHightLight){
        transform.Find("Fx").gameObject.SetActive(isHightLight);

    }
    

    public void showRubyState()
	{
		transform.Find("expetionLab").gameObject.SetActive(false);
		ExpeditionPanel expanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ExpeditionPanel] as ExpeditionPanel;
		// Expedition mode applies while the expedition panel's root exists and is active.
		if(expanel.mRoot!=null && expanel.mRoot.activeSelf)
		{
			transform.Find("ruby").gameObject.SetActive(false);
			List<ExpeditionInfo> list = Singleton<DataPool>.Instance.expeditionModel.getExpeditionList(chapterInfo.chapterId);
			foreach(var info in list)
			{
				CacheExpedition expedition = Singleton<DataPool>.Instance.expeditionModel.getExpedition(info.vo.id);
				if(expedition != null)
				{
					// Time left is the duration minus the time since the start, e.g. time 3600 and
					// a start 4000 seconds ago gives -400, which shows the dot. Expeditions are
					// checked in list order and each can turn the dot or the label on, so both can
					// show at once.
					int _leftTime = info.vo.time - (Singleton<DataPool>.Instance.GetServerTime() - expedition.startTime);
					if(_leftTime <=0 ){
						
						transform.Find("ruby").gameObject.SetActive(true);
					}
					else{

						transform.Find("expetionLab").gameObject.SetActive(true);
					}
				} 
			}

		}
		else
		{
			bool isHaveCanOpenRedPoint = false;
            // Chapter ids start at 1 while the chapters list starts at 0, so chapter 1 reads index
            // 0.
            EctypeChapterInfo chapter = DataPool.ectypeModel.chapters [chapterInfo.chapterId - 1];
            // 显示 开箱状态
			for(int i=0;i < SystemDataContant.chapterMaxBoxNum;i++)
			{
				// Any single chest in the boxOpenIng state is enough to show the dot.
				if(InitChapterBoxState (chapter.chapterBoxInfo.infos[i]) == BoxRewardPanel.BoxState.boxOpenIng){
					isHaveCanOpenRedPoint= true;
				}
			}
			transform.Find("ruby").gameObject.SetActive(isHaveCanOpenRedPoint);
		}
	}

	// 显示是否双倍活动 红点
	public void ShowDoubleActRubyState()
	{
		bool isShow = Singleton<DataPool>.Instance.mActiveManager.HasDoubleActivity(chapterInfo.chapterId);
		if(isShow)
		{
			transform.Find("ruby").gameObject.SetActive(true);
		}
	}
    /// <summary>
    /// Below the chest's star requirement gives boxOpenNo, a reward id already in the claimed
    /// progress list gives boxOpenFinish, and anything else gives boxOpenIng, which means ready to
    /// claim.
    /// </summary>
    private BoxRewardPanel.BoxState InitChapterBoxState(ChapterBoxUnitInfo chapterBoxUnitInfo)	{
		
		EctypeChapterInfo chapterinfo = chapterBoxUnitInfo.chapterInfo;
		List<int> fubenProgressList  = Singleton<DataPool>.Instance.GetAllFuBenBoxProgress();
		
		if(chapterinfo.allStartNum < chapterBoxUnitInfo.rewardVo.star_num)
			return BoxRewardPanel.BoxState.boxOpenNo;
		else
		{
			if(fubenProgressList.Contains(chapterBoxUnitInfo.rewardVo.id) == true)
				return BoxRewardPanel.BoxState.boxOpenFinish;
			else
				return BoxRewardPanel.BoxState.boxOpenIng;
		}
	}

}
