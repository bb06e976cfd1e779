/*
 * A row of defending heroes. InitModel takes a List of DefenceSoul, passes each soul unchanged to
 * GuildResWarHeroGrid items spawned into heroFrameGrid, and shows one job icon per soul by
 * position. Icons beyond the number of souls are hidden.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class GuildResWarDefItem : DragItemPanel {
	
	public List<DefenceSoul> defSouls;
	
	public UISprite[] heroJobs;
	public UIGrid heroFrameGrid;
	
	// Use this for initialization
	void Start () {
	}
	
	public override void InitModel (object curargs)
	{
		defSouls = (List<DefenceSoul>)curargs;
		InitView();
	}
	
	public void Click(GameObject goObj){
		
	}
	
	public void InitView(){
		string itemPath = FixTool.GetArrStringToString(new string[]{UI.DragItem.prePath,"/",UI.DragItem.GuildResWarHeroGrid});
		ArrayList arrScrollItem = new ArrayList();
		foreach (DefenceSoul soul in defSouls) {
			arrScrollItem.Add(soul);
		}
		GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(heroFrameGrid,arrScrollItem,itemPath,1f));
		
		for (int i = 0; i < heroJobs.Length; i++) {
			// A list longer than heroJobs only drops the icons; every soul is still spawned into
			// the grid.
			if(i<defSouls.Count){
				ConfigHeroVo _config = StaticDataPool.configHeroPool.GetConfigHeroVo(defSouls[i].sid);
				heroJobs[i].GetComponent<UISprite>().spriteName = "gary_type"+_config.type;
				heroJobs[i].gameObject.SetActive(true);
			}else{
				heroJobs[i].gameObject.SetActive(false);
			}
		}
	}
}
