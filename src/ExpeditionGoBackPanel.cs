/*
 * Confirmation panel for recalling an expedition already under way. On enable it reads the
 * selected expedition from the expedition model, registers and shows the heroes sent on it, and
 * starts a countdown of the time left. OK sends a cancel request for the matching expedition and
 * closes the panel; the other button only closes it.
 */
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;

public class ExpeditionGoBackPanel : MonoBehaviour {

    private ExpeditionInfo expeditionInfo;

    public GameObject[] cell;
    public GameObject btnOk;
    public GameObject btnNo;
    public TimeWarch timeWarch;

	// Use this for initialization
	void Start () 
    {
        UIEventListener.Get(btnNo).onClick += BtnClick;
        UIEventListener.Get(btnOk).onClick += BtnClick;
	}
    void OnEnable()
    {
        // Every later step reads this selection, so it must be set before the panel is enabled.
        expeditionInfo = Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition;
        
        initHeroBox();
        initTime();
    }
    // Update is called once per frame
    void Update()
    {

    }
    //初始化做战英雄信息
    private void initExpeditionHeroList()
    {
        CacheExpedition cacheExpedition = Singleton<DataPool>.Instance.expeditionModel.getExpedition(expeditionInfo.vo.id);
        if (cacheExpedition == null)
            return;
        for (int i = 0; i < cacheExpedition.soulDbId.Count; i++)
        {
            long soulDbId = cacheExpedition.soulDbId[i];
            if (soulDbId == 0)
                continue;
            CacheSoul cs = Singleton<DataPool>.Instance.herosDic[soulDbId];
            Singleton<DataPool>.Instance.expeditionModel.setExpeditionHeroList(i,cs);
        }
    }
    public void initHeroBox()
    {
        CacheExpedition cacheExpedition = Singleton<DataPool>.Instance.expeditionModel.getExpedition(expeditionInfo.vo.id);
        if (cacheExpedition == null)
            return;
        TransformHelper.FindChild<UILabel>(this.transform, "TitleCh").text = expeditionInfo.vo.name;
        for (int i = 0; i < cacheExpedition.soulDbId.Count; i++)
        {
            long soulDbId = cacheExpedition.soulDbId[i];
            if (soulDbId == 0)
                continue;
            CacheSoul cs = Singleton<DataPool>.Instance.herosDic[soulDbId];
            // Slots are registered one-based: hero slot i is stored at index i+1, the same index
            // each cell's InitModel receives.
            Singleton<DataPool>.Instance.expeditionModel.setExpeditionHeroList(i+1, cs);
        }
        for (int i = 0; i < cell.Length; i++)
        {
            // Cells whose slot holds no hero are skipped, not hidden, so they keep their
            // previous state.
            if (i >= cacheExpedition.soulDbId.Count || cacheExpedition.soulDbId[i] == 0)
                continue;
            cell[i].SetActive(true);
            cell[i].GetComponent<ExpeditionHeroBoxItem>().InitModel(i+1);
        }

        
    }

    //剩余时间
    public void initTime()
    {
        CacheExpedition cacheExpedition = Singleton<DataPool>.Instance.expeditionModel.getExpedition(expeditionInfo.vo.id);
        if (cacheExpedition == null)
            return;
        // Time left is the expedition duration minus the time elapsed since it started. For
        // example, 3600 seconds with a start 1000 seconds ago leaves 2600.
        int allTime = expeditionInfo.vo.time - (Singleton<DataPool>.Instance.GetServerTime() - cacheExpedition.startTime);
        if (allTime > 0)
        {
            timeWarch.SetIntervalTime(allTime, endTime);
        }
        else
        {
            // An expedition that has already run out goes straight to the end handler without a
            // countdown.
            endTime();
        }
    }
    public void endTime()
    {
    }



    public void BtnClick(GameObject go)
    {
        switch (go.name)
        {
            case "btnOK":

                // The cancel request is sent before the panel closes, while expeditionInfo is
                // still set.
                cancleExpedition(null);
				GameTools.ClosePanelID(PANEL_ID.ExpeditionGoBackPanel);
                break;
            case "btnCancel":

				GameTools.ClosePanelID(PANEL_ID.ExpeditionGoBackPanel);
                break;
        }
    }
    //放弃做战
    public void cancleExpedition(object obj)
    {
        // Only the first saved expedition whose config id matches is cancelled, by its database
        // id; if none matches, no request is sent.
        foreach (var item in Singleton<DataPool>.Instance.expeditionDic)
        {
            if (item.Value.expeditionId == expeditionInfo.vo.id)
            {
                GGameMsgProcess.GetInstance().SendMessageCancelExpeditionPacket(item.Value.expeditionDbId);
                break;
            }
        }

    }
}
