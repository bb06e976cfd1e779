/// <summary>
/// One config row with three int columns parsed by position; a null array leaves them 0.
/// </summary>
public class CfgRewardShowVo
{
	public int id;
	public int item_type;
	public int container_tpye;

	public CfgRewardShowVo(string[] arr = null)
	{
		if(arr!=null)
		{
			id = int.Parse(arr[0]);
			item_type = int.Parse(arr[1]);
			container_tpye = int.Parse(arr[2]);
		}
	}
}
