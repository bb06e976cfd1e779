//Data/cfg_union_level
/// <summary>
/// Guild level: donations needed and resource yield.
/// </summary>
public class CfgUnionLevelVo
{
	public int id;
	public int donate_num;
	public int yield;

	public CfgUnionLevelVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.donate_num = int.Parse(arr[1]);
			this.yield = int.Parse(arr[2]);
		}
	}
}
