/// <summary>
/// Holds one row of six integers from cells 0 to 5: id, cost, ten_cost, day_free_num,
/// free_tm_interval and fixed_drop_item_id. A null array leaves them all at zero.
/// </summary>
public class ConfigManuVo
{
	public int id;

	public int cost;

	public int ten_cost;

	public int day_free_num;

	public int free_tm_interval;

	public int fixed_drop_item_id;

	public ConfigManuVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.cost = int.Parse(arr[1]);
			this.ten_cost = int.Parse(arr[2]);
			this.day_free_num = int.Parse(arr[3]);
			this.free_tm_interval = int.Parse(arr[4]);
			this.fixed_drop_item_id = int.Parse(arr[5]);
		}
	}
}
