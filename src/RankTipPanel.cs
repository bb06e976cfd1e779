/*
 * Shows one ranked player's details. The caller sets model before the panel is enabled, because
 * OnEnable reads it right away to fill the head icon, frame, level, name, rank, power, ship and
 * lineup. Clicking the object named Container hides the panel.
 */
using System.Collections;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using UnityEngine;

/**
 * 排行榜详细资料
 */
public class RankTipPanel : PanelUnit {

    public RankType type;
    public TopnUnit model;
	
    public override void InitWidget()
    {
        foreach (GameObject btn in basePanel.btns)
        {
            UIEventListener.Get(btn.gameObject).onClick += OnBtnClick;  
        }
    }
	
	public void OnBtnClick (GameObject btn)
	{
		switch(btn.name)
		{
		case "Container":
			Hide ();
			break;
		}
	}
	override public void OnEnable(){
		GameTools.ShowSoulQIcon (basePanel.sprite [0], model.avatarId);
		GameTools.ShowHeadFrame (basePanel.sprite [1], model.headframe);
        basePanel.label[0].text = model.level + "";
        basePanel.label[1].text = model.name ?? "";
		// A negative rankNo is shown as the text for code 2141 instead of the number.
		if(model.rankNo < 0)
			basePanel.label[2].text = GameTools.GetErrCodeText (2141);
		else 
        	basePanel.label[2].text = model.rankNo.ToString();
        basePanel.label[3].text = model.battlePower + "";

        BoxItemGrid gridScript = basePanel.view[0].GetComponent<BoxItemGrid>();
        gridScript.InitModel(new object[]{BoxRewardType.ship,new ItemDrop(){type = (int)RevenueType.REVENUE_HERO,frag = 0,itemId = model.shipId,num= model.ship_level}});
        gridScript.ShowName(new object[]{BoxRewardType.ship,new ItemDrop(){type = (int)RevenueType.REVENUE_HERO,frag = 0,itemId = model.shipId}});

        UITexture showShip = basePanel.view[1].GetComponent<UITexture>();
        GameTools.ShowMotherShipPicIcon(showShip,model.shipId);
		
		List<MatrixUnit> unit = model.unit;
		ArrayList team = new ArrayList();
		// Each placeholder entry only sets how many frames spawn, one per lineup unit; the real
		// unit data is applied in the spawn callback.
		for(int i = 0;i < unit.Count;i++)
		{
			
			team.Add(new object[]{new PropertyMgr()});
		}
		string _resPath = DragItem.battlePrePath + "/" + DragItem.ReadyFightScene_HeroGrid; 
		// flag counts callbacks, so the nth spawned frame gets unit[n]. This holds only if
		// SpawnDragItems calls the callback once per item, in list order.
		int flag = 0;
		GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(
				basePanel.grid[0],
				team,
		        _resPath,0.8F,
				(dragItemPanel)=>
                {
                    dragItemPanel.GetComponent<HeroFramePanel>().SetViewType(HeroFramePanel.ViewType.Default);
                    dragItemPanel.GetComponent<HeroFramePanel>().SetViewDate(unit[flag]);
                    flag ++;
                } ));
	}
}
