//Data/cfg_shipSkill
/// <summary>
/// One mothership skill level (skillId = skill * 100 + level): text, unlock level and level-up cost.
/// </summary>
public class CfgShipskillVo
{
	public int skillId;
	public int skill_level;
	public string skillName;
	public string skillDescription;
	public int open_lv;
	public int lvup_gold;
	public int lvup_item_num;
	public string moralUse;

	public CfgShipskillVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.skillId = int.Parse(arr[0]);
			this.skill_level = int.Parse(arr[1]);
			// Text cells hold a text id of cfg_errcode.
			this.skillName = GameTools.GetErrCodeText(int.Parse(arr[2]));
			this.skillDescription = GameTools.GetErrCodeText(int.Parse(arr[3]));
			this.open_lv = int.Parse(arr[4]);
			this.lvup_gold = int.Parse(arr[5]);
			this.lvup_item_num = int.Parse(arr[6]);
			this.moralUse = arr[7];
		}
	}
}
