//Data/cfg_bingzhong
/// <summary>
/// One troop kind.
/// </summary>
public class ConfigBingZhongVo
{
	public int id;
	public int bingzhong_Id;

	public ConfigBingZhongVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.bingzhong_Id = int.Parse(arr[1]);
		}
	}
}
