/// <summary>
/// Pairs an id with the text that GameTools.GetErrCodeText returns for the numeric code in cell 1.
/// </summary>
public class CfgLoadVo
{
	public int id;

	public string desc;

	public CfgLoadVo()
	{
	}

	public CfgLoadVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.desc = GameTools.GetErrCodeText(int.Parse(arr[1]), new string[0]);
		}
	}
}
