/*
 * Builds one daily-task row from split cells. The id, num and level are parsed as ints and reward
 * is kept as raw text. The name and desc are looked up by numeric code through
 * GameTools.GetErrCodeText.
 */
using UnityEngine;

//cfg_daily_task.cfg_daily_task
public class CfgDailyTaskVo
{
	public int id;

	public string name;

	public string desc;

	public int num;

	public string reward;

	public int level;

	public CfgDailyTaskVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.name = GameTools.GetErrCodeText(int.Parse(arr[1]), new string[0]);
			this.desc = GameTools.GetErrCodeText(int.Parse(arr[2]), new string[0]);
			this.num = int.Parse(arr[3]);
			this.reward = arr[4];
			this.level = int.Parse(arr[5]);
		}
	}
}
