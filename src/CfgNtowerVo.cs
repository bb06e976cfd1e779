//Data/cfg_ntower
/// <summary>
/// One tower floor.
/// </summary>
public class CfgNtowerVo
{
	public int id;

	public CfgNtowerVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
		}
	}
}
