/*
 * Holds an id and a name. The name is the text that GameTools.GetErrCodeText returns for the code
 * in cell 1.
 */
using UnityEngine;

public class CfgRandomNameVo
{
	public int id;

	public string name;

	public CfgRandomNameVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.name = GameTools.GetErrCodeText(int.Parse(arr[1]), new string[0]);
		}
	}
}
