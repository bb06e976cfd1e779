/*
 * Lists every level-1 ship skill as a detail item each time the panel is enabled, sorted by
 * ShipSkillOpenLockSortOrder.
 */
using UnityEngine; 
using System.Collections;
using System.Linq;
using System;
using System.Collections.Generic;

public class mMotherShipSkillPanel : PanelUnit
{
    public ShipSkillDetailGrid childShipSkillDetailGrid;
    public UIGrid skill_grid
    {
        get { return basePanel.grid[0]; }
    }

    public override void OnEnable()
    {
        InitView();
    }
    public void InitView()
    {        
        List<CfgShipskillVo> cfgShipskillVoList = StaticDataPool.configShipSkillPool.getList().Where(t=>t.skill_level==1).ToList();

        cfgShipskillVoList.Sort(GameTools.ShipSkillOpenLockSortOrder);
        ArrayList spawnArgsList = new ArrayList();
        // Each item gets the skill id and this panel, so an item can reach its parent panel; no
        // per-item or completion callback is passed.
        for (int i = 0; i < cfgShipskillVoList.Count; i++)
            spawnArgsList.Add(new object[]{
				cfgShipskillVoList [i].skillId, // 0                
				this
			});

		string path = FixTool.GetArrStringToString(UI.DragItem.prePath, 
            "/", UI.DragItem.ShipSkillDetailGrid);
		GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(skill_grid, spawnArgsList, path, 1.0f, null, null, true));        
    }  

   
}
