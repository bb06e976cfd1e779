//Data/cfg_act_carnival_final
/// <summary>
/// Final carnival reward row.
/// </summary>
public class CfgActCarnivalVo_final
{
	public int id;

	public CfgActCarnivalVo_final(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
		}
	}
}
