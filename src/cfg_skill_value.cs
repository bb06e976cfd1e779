//Data/cfg_skill_value
/// <summary>
/// One soul skill level (id = skill * 100 + level): text, trigger and what the next level costs.
/// </summary>
public class cfg_skill_value
{
	public int id;
	public string skillName;
	public string skillDescription;
	public int level;
	public int isActive;
	public int triggerCd;
	public int soul_level_limit;
	public int gold;
	public int item;
	public int item_num;
	public int suipian;
	public int suipian_num;
	public string arena_paramters;

	public cfg_skill_value(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			// Text cells hold a text id of cfg_errcode.
			this.skillName = GameTools.GetErrCodeText(int.Parse(arr[1]));
			this.skillDescription = GameTools.GetErrCodeText(int.Parse(arr[2]));
			this.level = int.Parse(arr[3]);
			this.isActive = int.Parse(arr[4]);
			this.triggerCd = int.Parse(arr[5]);
			this.soul_level_limit = int.Parse(arr[6]);
			this.gold = int.Parse(arr[7]);
			this.item = int.Parse(arr[8]);
			this.item_num = int.Parse(arr[9]);
			this.suipian = int.Parse(arr[10]);
			this.suipian_num = int.Parse(arr[11]);
			this.arena_paramters = arr[12];
		}
	}
}
