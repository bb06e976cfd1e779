/*
 * Builds one task row from eleven cells. The name, desc and type_name are looked up by numeric
 * code through GameTools.GetErrCodeText, and next_id is stored as read.
 */
using System;
using UnityEngine;

//job/cfg_task.cfg_task
public class CfgTaskVo
{
	public int id;

	public int type;

	public string name;

	public string desc;

	public int num;

	public int num2;

	public string reward;

	public int head;

	public int next_id;

	public string type_name;

	public int type_top;

	public CfgTaskVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.type = int.Parse(arr[1]);
			this.name = GameTools.GetErrCodeText(int.Parse(arr[2]), new string[0]);
			this.desc = GameTools.GetErrCodeText(int.Parse(arr[3]), new string[0]);
			this.num = int.Parse(arr[4]);
			this.num2 = int.Parse(arr[5]);
			this.reward = arr[6];
			// Only leading and trailing double quotes are stripped, so a cell written as "1001,5"
			// with quotes becomes 1001,5. Inner quotes stay, and a null or empty cell skips the
			// trim.
			if (!string.IsNullOrEmpty(this.reward))
			{
				this.reward = this.reward.Trim(new char[]
				{
					'"'
				});
			}
			this.head = int.Parse(arr[7]);
			this.next_id = int.Parse(arr[8]);
			this.type_name = GameTools.GetErrCodeText(int.Parse(arr[9]), new string[0]);
			this.type_top = int.Parse(arr[10]);
		}
	}
}
