/*
 * Holds one row of a constant table. The id and value come from int cells, key is kept as text,
 * and desc is the text that GameTools.GetErrCodeText returns for the numeric code in cell 3.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class CfgConstVo
{
	public int id
	{
		get;
		private set;
	}

	public string key
	{
		get;
		private set;
	}

	public int value
	{
		get;
		private set;
	}

	public string desc
	{
		get;
		private set;
	}

	public CfgConstVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.key = arr[1] ;
			this.value = int.Parse(arr[2]);
			this.desc = GameTools.GetErrCodeText(int.Parse(arr[3]), new string[0]);
		}
	}
}
