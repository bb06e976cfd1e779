/*
 * Shows an opponent's formation before an arena fight and forwards the fight click. InitWidget
 * finds the exit and start buttons and wires them. Each OnEnable redraws avatar, frame, name,
 * level and one hero frame per unit from arenaUnit, so arenaUnit must be set before the panel is
 * enabled. The start button passes the panel to fightSignal, and the exit button only hides it.
 */
using System;
using System.Collections;
using com.torlebex.xxjn.proto;
using UnityEngine;

/// <summary>
///  对手编队信息界面
/// </summary>
public class BatteleScene_AreanUnitReport : PanelUnit {
    public TowerNodeModel nodeModel;//当前战役节点信息
    public Action<BatteleScene_AreanUnitReport> fightSignal;
    public GameObject exit;//退出按钮
    public GameObject StarFight;//挑战或者扫荡按钮
    public ArenaUnit arenaUnit { get; set; } //竞技场单位
    
    public override void InitWidget() {
        exit = mRoot.transform.Find("bg/exit").gameObject;
        StarFight = mRoot.transform.Find("bg/StarFight").gameObject;
        UIEventListener.Get(exit).onClick += OnexitClick;
        UIEventListener.Get(StarFight).onClick += OnStarFightClick;
    }

    public override void OnEnable() {
        InitView();
    }

    public void OnexitClick(GameObject btn) {
        Hide();
    }
    public void OnStarFightClick(GameObject btn) {
		fightSignal?.Invoke(this);
    }

    public void InitView() {
        GameTools.ShowSoulQIcon(mRoot.transform.Find("bg/RoleheadK/icon").GetComponent<UI2DSprite>(), arenaUnit.avatarId);
        GameTools.ShowHeadFrame(mRoot.transform.Find("bg/RoleheadK/kuang").GetComponent<UI2DSprite>(), arenaUnit.headframe);
        mRoot.transform.Find("bg/name").GetComponent<UILabel>().text = arenaUnit.name;
        mRoot.transform.Find("bg/level").GetComponent<UILabel>().text =  "LV."+arenaUnit.level;
        UIGrid grid = mRoot.transform.Find("bg/Grid").GetComponent<UIGrid>();

        ArrayList curargs = new ArrayList();
        for(int i = 0; i < arenaUnit.unit.Count; i++) {
            curargs.Add(new object[] { new PropertyMgr() }); 
        }
        var path = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;

        int n = 0;
        // As in ArenaTipPanel, n maps each spawned frame to arenaUnit.unit[n] in the order the
        // coroutine reports them, and the coroutine runs on GameMain.Instance.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid, curargs, path, 1f, dragItemPanel => {
            dragItemPanel.GetComponent<HeroFramePanel>().SetViewType(HeroFramePanel.ViewType.Default);
            dragItemPanel.GetComponent<HeroFramePanel>().SetViewDate(arenaUnit.unit[n]);
            n++;
        }));
    }
   
}
