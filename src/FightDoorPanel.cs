/*
 * Builds the fight-entry screen. It creates one chapter item for each entry in the ectype model's
 * chapter list inside the center grid, and six fixed mode buttons in the bottom grid. InitWidget
 * finds the close button and both grids, then fills them, so it has to run before either spawn
 * method. Picking an unlocked chapter stores it as the model's current chapter and opens a sub
 * panel. The two ruby methods later read that stored chapter or walk the chapters list. Bottom
 * buttons carry their index in the GameObject name and route through ClickBottomItem, which gates
 * most modes behind a configured player level.
 */
using UnityEngine;
using System.Collections.Generic;
using com.u3d.bases.loader;
using com.u3d.bases.display.character;
using com.u3d.bases.display;
using com.u3d.bases.display.controler;
using com.game.utils;
using com.game.vo;
using com.game.start;
using com.game.data;
using com.game.module.effectCtrl;
using GameLoader.Utils.CustomType;
using GameLoader.Utils;
using PCustomDataType;
using com.game.module.test;
using com.talbera.mod.manager;
using HotFix_Project.Script.Things.UI.Battle;
using HotFix_Project.Scripts.Things.UI.Battle.Arena;
using com.game.module.effect;
using com.jaltetec.utils;
using bole.core.vo;
using com.game.manager;
using com.lorlatra.battlemodule;


public class FightDoorPanel : GroupListPanel
{
    /// <summary>
    /// Filled by SpawnChapters in the same order as the model's chapter list; the ruby update
    /// methods search or walk this list.
    /// </summary>
    public List<ChapterItem> chapters = new List<ChapterItem>();

    private GameObject m_closeBtn;

    private UIGrid m_centerGrid;
    private UIGrid m_bottomGrid;

    public override void InitWidget()
    {
        m_closeBtn = TransformHelper.FindChild(mRoot.transform, "fanghuiB");

        // The close handler clears default_panelId before it closes this panel through the panel
        // ID manager.
        UIEventListener.Get(m_closeBtn.gameObject).onClick += (obj) =>
        {
            //关闭等于打开它的入口适合什么界面
            //如 是从主界面进入的，关闭它，那么默认的入口界面应该是主界面
            default_panelId = PANEL_ID.PanelNull;
            GameTools.ClosePanelIDManage( PANEL_ID.FightDoorPanel);
        };

        // Both grids are looked up by path before spawning, because SpawnChapters and SpawnIitems
        // parent their items to them.
        m_centerGrid = TransformHelper.FindChild<UIGrid>(mRoot.transform,"center/ScrollCenter/Grid");
        m_bottomGrid = TransformHelper.FindChild<UIGrid>(mRoot.transform,"bottom/ScrollBottom/Grid");

        SpawnChapters();
        this.SpawnIitems();

    }

    public override void OnDisable()
    {
        base.OnDisable();
    }

    public override void OnEnable()
    {
        base.OnEnable();
    }

    private void SpawnChapters()
    {
        // Chapters are read in model order; an empty list leaves the center grid with no items,
        // and Reposition still runs.
        for (int i = 0; i < DataPool.ectypeModel.chapters.Count; i++)
        {
            EctypeChapterInfo chapter = DataPool.ectypeModel.chapters[i];
            GameObject go = GameTools.AddChild(m_centerGrid.gameObject, UI.FightDoorCenterItem);
            go.transform.localScale = Vector3.one;
            // The name is the chapter's index in the model list; unlike the bottom items, it is
            // not read back here.
            go.name = i.ToString();
            ChapterItem item = go.GetComponent<ChapterItem>();
            chapters.Add(item);
            item.InitModel(chapter);
            // Clicking a chapter whose canClick flag is false does nothing. Otherwise the chapter
            // becomes the model's current selection before the sub panel opens, so that panel can
            // read it.
            item.selectSignal = (ci) =>
            {
                if (ci.chapterInfo.canClick)
                {
                    DataPool.ectypeModel.curSelectChapter = ci.chapterInfo;
                    ShowSub(PANEL_ID.FuBenInitShowPanel);
                }

            };
        }
        

        // Lays out the grid once, after all children are added.
        m_centerGrid.Reposition();
    }

    public void SpawnIitems()
    {
        // Exactly six bottom buttons are created, with indices 0 through 5.
        for (int i = 0; i < 6; i++)
        {
            GameObject go = GameTools.AddChild(m_bottomGrid.gameObject, UI.FightDoorBootomItem);
            go.transform.localScale = Vector3.one;
            go.name = i.ToString();
            // The background path is numbered from 1, so index 0 loads the sprite ending in 001
            // and index 5 the one ending in 006.
            string imgBgSrc = "UI/FightPanels/door/bg_fight_door_00" + (i+1);

            go.GetComponent<UI2DSprite>().sprite2D = FixTool.LoadSprite(imgBgSrc);
            // Only the first button starts with its select marker shown.
            go.transform.Find("select").gameObject.SetActive(i == 0);
            // The handler gets the index back by parsing the GameObject name set above, so
            // renaming these objects would break the routing.
            UIEventListener.Get(go).onClick += (obj) => 
            {
                ClickBottomItem(int.Parse(obj.name));
            };
        }
    }

    /// <summary>
    /// Refreshes the ruby state of the chapter item that matches the model's current selection,
    /// which the chapter click handler sets.
    /// </summary>
    public void UpdataEctypeChapterRuby()
    {
        var nowSelectChapterId = 0;
        nowSelectChapterId = DataPool.ectypeModel.curSelectChapter.chapterId;
        ChapterItem ectypeChapter = chapters.Find(p => p.chapterInfo.chapterId == nowSelectChapterId);
        // Find returns null when no item has that chapter id, and the Unity object check then
        // skips the refresh.
        if (ectypeChapter) ectypeChapter.showRubyState();
    }

    /// <summary>
    /// Applies the double-activity ruby state to every spawned chapter item.
    /// </summary>
    public void ShowDoubleActChapterRuby()
    {
        foreach (ChapterItem t in chapters)
        {
            t.ShowDoubleActRubyState();
        }

    }

    /// <summary>
    /// idx is the bottom button index parsed from its name; index 0 has no action.
    /// </summary>
    private void ClickBottomItem(int idx)
    {
        switch (idx)
        {
            case 0:
                break;
            case 1:
                // Cases 1 through 4 follow one pattern. Each reads a config constant and compares
                // the player's level with its value. If the level is lower, it shows the
                // constant's desc as a tip and stops; otherwise it opens the mode's sub panel. A
                // level equal to the value passes.
                CfgConstVo vo_1 = StaticDataPool.configConstPool.GetCfgConstVo(3);
                if (Singleton<DataPool>.Instance.roleInfo.level < vo_1.value)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(vo_1.desc, 0, false);
                    break;
                }
                ShowSub(PANEL_ID.EventChallengPanel1);
                break;
            case 2:
                CfgConstVo vo_2 = StaticDataPool.configConstPool.GetCfgConstVo(2);
                if (Singleton<DataPool>.Instance.roleInfo.level < vo_2.value)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(vo_2.desc, 0, false);
                    break;
                }
                ShowSub(PANEL_ID.TowerInitShowPanel);
                break;
            case 3:
                CfgConstVo vo_3 = StaticDataPool.configConstPool.GetCfgConstVo(41);
                if (Singleton<DataPool>.Instance.roleInfo.level < vo_3.value)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(vo_3.desc, 0, false);
                    break;
                }
                ShowSub(PANEL_ID.ExpeditionPanel);
                break;
            case 4:
                CfgConstVo vo_4 = StaticDataPool.configConstPool.GetCfgConstVo(12);
                if (Singleton<DataPool>.Instance.roleInfo.level < vo_4.value)
                    Singleton<SceneMgr>.Instance.CreateTip(vo_4.desc, 0, false);
                else
                {
                    ShowSub(PANEL_ID.MainScene_ArenaPanel);
                }
                break;
            case 5:
                // Index 5 checks two things in order. First comes the level check against constant
                // 40. Then the server-time hour must lie between the values of constants 107 and
                // 108, with both ends included. For example, if those values were 10 and 22, hour
                // 22 opens the panel, while hour 23 shows the tip under language key xiuzhanqi.
                var CfgConst_val3 = StaticDataPool.configConstPool.GetCfgConstVo(107);
                var CfgConst_val4 = StaticDataPool.configConstPool.GetCfgConstVo(108);
                var dateTime = GameTools.GetDateTimeFromServerTime();
                var CfgConst_val5 = StaticDataPool.configConstPool.GetCfgConstVo(40);
                if (Singleton<DataPool>.Instance.roleInfo.level < CfgConst_val5.value)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(CfgConst_val5.desc, 0, false);
                }
                else if (dateTime.Hour >= CfgConst_val3.value && dateTime.Hour <= CfgConst_val4.value)
                {
                    ShowSub(PANEL_ID.MilitaryMainPanel);
                }
                else
                {
                    Singleton<SceneMgr>.Instance.CreateTip(LanguageMgr.Get("xiuzhanqi"), 0, false);
                }
                break;
            case 6:
                //boss战
                DataPool.shareFightData.readyFightModel = new ReadyFightModel();

                DataPool.shareFightData.readyFightModel.isToSaveJJCMatrix = false;
                DataPool.shareFightData.readyFightModel.battleType = 1;
                DataPool.shareFightData.readyFightModel.mapIndex = 40;

                Singleton<DataPool>.Instance.armyMgr.mBossMainType = BossMainType.EnterScence;

                Singleton<GameStateManager>.Instance.SwitchState(GameStateManager.LevelState.BossStart);
                break;
        }
    }
}
