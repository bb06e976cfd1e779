/*
 * Shows the event chapter list on the entry screen and opens the challenge panel for the chapter
 * clicked. The list is spawned by a coroutine when the panel is enabled and is reloaded whenever
 * the server weekday changes. Clicking an openable chapter writes its id to EventModel and hands
 * its config to EventChallengPanel before opening it. A shop button routes to the arena shop
 * inside the mall.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EventInitPanel : PanelUnit
{
    private DayOfWeek dayWeekOfNow = DayOfWeek.Monday;
    List<EventChapterItem> eventChapterItems = new List<EventChapterItem>();
    int page = -1;

    public override void OnEnable()
    {
        LoadEventChapters();
        dayWeekOfNow = GameTools.GetDateTimeFromServerTime().DayOfWeek;
		// Binds every button of the base panel to one handler that tells them apart by GameObject
		// name.
		for (int i = 0; i < basePanel.btns.Length; i++) {
			UIEventListener.Get (basePanel.btns [i]).onClick = BtnOnClick;
		}
    }

	void BtnOnClick(GameObject go)
	{
		string name = go.name;
		switch (name) {
		case "exchange_btn":
			GroupListPanel parentPanel = sceneObj.panels [PANEL_ID.MainScene_ShopPanel] as GroupListPanel;
			// The shop's default sub-panel is set before opening, so the shop opens on the arena
			// shop tab.
			parentPanel.default_panelId = PANEL_ID.MainScene_AreanShopPanel;
			GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.MainScene_ShopPanel);
			break;
		}
	}

    public override void OnUpdate()
    {
        // Reloads the chapters on a server weekday change, since which chapters can open may
        // change with the day.
        DayOfWeek nowTime = GameTools.GetDateTimeFromServerTime().DayOfWeek;
        if (nowTime != dayWeekOfNow)
        {
            dayWeekOfNow = nowTime;
            LoadEventChapters();
        }
    }

    public override void OnDisable()
    {
        eventChapterItems.Clear();
    }


    public void OnChapterClick(EventChapterItem eventChapter)
    {
		Debug.Log ("点击战役章节 " + eventChapter.cfgEventChapterVo.id);
		Singleton<EventModel>.Instance.eventId = eventChapter.cfgEventChapterVo.id;
		Singleton<EventModel>.Instance.fight_chapter_id = eventChapter.cfgEventChapterVo.id;
		EventChallengPanel eventChapterPanel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.EventChallengPanel1] as EventChallengPanel;
		PANEL_ID panelId = PANEL_ID.EventChallengPanel1;


		if (eventChapterPanel != null)
		{
            // The chapter config is assigned before the panel opens, so the challenge panel
            // already has its chapter when it is enabled.
            eventChapterPanel.cfgEventChapterVo = eventChapter.cfgEventChapterVo;
            GameTools.OpenPanelID(panelId);			
			
		}
    }

    public void LoadEventChapters()
    {
        UIGrid grid = mRoot.transform.Find("Chapters/Grid").GetComponent<UIGrid>();        ArrayList args = new ArrayList();
        List<CfgEventChapterVo> eventChapters = StaticDataPool.CfgEventChapterVoDataPool.configs;
        foreach (CfgEventChapterVo vo in eventChapters) {
            args.Add(new object[] { vo });
        }
        string path = UI.DragItem.prePath + "/" + UI.DragItem.BattleScene_EVENT_ChapterPrefab;
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid, args, path, 1f, (DragItemPanel curDragItemPanel) =>
        {
			EventChapterItem item = curDragItemPanel as EventChapterItem;
			item.name = item.cfgEventChapterVo.id.ToString();
			// Locked chapters are still listed, but they do not react to clicks.
			if (item.canOpen)
			item.selectSignal += OnChapterClick;
			eventChapterItems.Add(item);
		}));
    }
}
