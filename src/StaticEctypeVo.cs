//Data/cfg_ectype
/// <summary>
/// One campaign level: rewards are JSON per difficulty, soul_diff the enemy souls per difficulty.
/// </summary>
public class StaticEctypeVo
{
	public int id;
	public int chapter_id;
	public int type;
	public int level;
	public string name;
	public string desc;
	public int icon;
	public int bg_img;
	public int energy;
	public int day_atk_num;
	public string reward_diff1;
	public string reward_diff2;
	public string reward_diff3;
	public string soul_diff1;
	public string soul_diff2;
	public string soul_diff3;

	public StaticEctypeVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.chapter_id = int.Parse(arr[1]);
			this.type = int.Parse(arr[2]);
			this.level = int.Parse(arr[3]);
			// Text cells hold a text id of cfg_errcode.
			this.name = GameTools.GetErrCodeText(int.Parse(arr[4]));
			this.desc = GameTools.GetErrCodeText(int.Parse(arr[5]));
			this.icon = int.Parse(arr[6]);
			this.bg_img = int.Parse(arr[7]);
			this.energy = int.Parse(arr[8]);
			this.day_atk_num = int.Parse(arr[9]);
			// JSON cells may come wrapped in double quotes; they are cut off.
			this.reward_diff1 = arr[10].Trim('"');
			this.reward_diff2 = arr[11].Trim('"');
			this.reward_diff3 = arr[12].Trim('"');
			this.soul_diff1 = arr[13].Trim('"');
			this.soul_diff2 = arr[14].Trim('"');
			this.soul_diff3 = arr[15].Trim('"');
		}
	}
}
