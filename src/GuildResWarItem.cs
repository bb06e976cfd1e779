/*
 * One guild entry in the resource war list. initView looks up the emblem by icon id and the frame
 * by guild level, then shows crystal count, name and level through child objects found by name. A
 * click stores the entry's WarGuild in the guild model and opens the war info panel.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class GuildResWarItem : MonoBehaviour {
	public WarGuild guildResWarInfo;
	// Use this for initialization
	void Start () {
		UIEventListener.Get(this.gameObject).onClick+=BtnClick;
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	public void initView(WarGuild info){
		guildResWarInfo = info;
		CfgUnionEmblemVo _config = StaticDataPool.configUnionEmblemPool.GetStaticDataVo(guildResWarInfo.icon);
		CfgUnionLevelFrameVo _config1 = StaticDataPool.configUnionLevelFramePool.GetStaticDataVoByLevel(guildResWarInfo.level);
		// The child objects are located by path, so "ectypeIcon", "ectypeIcon/Sprite", "num1",
		// "name1" and "level" must exist under this object.
		GameTools.ShowGuildEmblemIcon(transform.Find("ectypeIcon").GetComponent<UI2DSprite>(),_config.icon.ToString());
		GameTools.ShowGuildEmblemIcon(transform.Find("ectypeIcon/Sprite").GetComponent<UI2DSprite>(),_config1.icon);
		transform.Find("num1").GetComponent<UILabel>().text = guildResWarInfo.crystal.ToString();
		transform.Find("name1").GetComponent<UILabel>().text = guildResWarInfo.name;
		transform.Find("level").GetComponent<UILabel>().text = guildResWarInfo.level.ToString();
	}

	public void BtnClick(GameObject obj){
		// The selection is stored before the info panel is opened.
		Singleton<DataPool>.Instance.mGuildManager.mGuildModel.curSelectmodel = guildResWarInfo;
		GameTools.OpenPanelID(PANEL_ID.Guild_Res_War_Info_Panel);
	}
}
