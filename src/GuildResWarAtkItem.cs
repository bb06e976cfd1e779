/*
 * A row for one attacking player in the guild resource war. The row shows the player's name,
 * spawns a hero grid item per soul, and sets one job icon per soul. The row is highlighted, and
 * can be clicked, only when it belongs to the local player.
 */
using System.Collections;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class GuildResWarAtkItem : DragItemPanel {

	private AttackRole attackRole;

	public UISprite[] heroJobs;
	public UILabel roleNameLabel;
	public UIGrid heroFrameGrid;

	// Use this for initialization
	void Start () {
	}

	public override void InitModel (object curargs)
	{
		attackRole = (AttackRole)curargs;
		UIEventListener.Get(gameObject).onClick+=Click;
		InitView ();
	}

	public void Click(GameObject goObj){
		// Only the local player's own row opens the hero-choosing panel; clicks on other rows do
		// nothing.
		if(attackRole.role_id == Singleton<DataPool>.Instance.acountInfo.rolerId)GameTools.OpenPanelID(PANEL_ID.Guild_Res_War_Choose_Hero_Panel);
	}

	public void InitView(){
		if (attackRole.role_id == Singleton<DataPool>.Instance.acountInfo.rolerId) {
			transform.Find("tip").gameObject.SetActive(true);
			roleNameLabel.color = Color.green;
		} else {
			transform.Find("tip").gameObject.SetActive(false);
		}
		roleNameLabel.text = attackRole.role_name;
		string itemPath = FixTool.GetArrStringToString(new string[]{UI.DragItem.prePath,"/",UI.DragItem.GuildResWarHeroGrid});
		ArrayList arrScrollItem = new ArrayList();
		// Each AttackSoul is copied into a new DefenceSoul because the spawned GuildResWarHeroGrid
		// items cast their model to DefenceSoul.
		foreach (AttackSoul soul in attackRole.souls) {
			DefenceSoul item = new DefenceSoul();
			item.role_id=soul.role_id;
			item.pid=soul.pid;
			item.sid=soul.sid;
			item.level=soul.level;
			item.quality=soul.quality;
			item.battle_power=soul.battle_power;
			item.end_time=-500000;
			item.strength=soul.strength;
			arrScrollItem.Add(item);
		}	
		GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(heroFrameGrid,arrScrollItem,itemPath,1f));

		// Job icons are matched to souls by position. With 3 icons and 2 souls, icons 0 and 1 are
		// shown and icon 2 is hidden.
		for (int i = 0; i < heroJobs.Length; i++) {
			if(i<attackRole.souls.Count){
				ConfigHeroVo _config = StaticDataPool.configHeroPool.GetConfigHeroVo(attackRole.souls[i].sid);
				heroJobs[i].GetComponent<UISprite>().spriteName = "gary_type"+_config.type;
				heroJobs[i].gameObject.SetActive(true);
			}else{
				heroJobs[i].gameObject.SetActive(false);
			}
		}
	}
}
