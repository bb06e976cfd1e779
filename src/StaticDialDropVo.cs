//Data/cfg_dial_drop
/// <summary>
/// One prize of the welfare dial: an item or a soul, and its count.
/// </summary>
public class StaticDialDropVo
{
	public int id;
	public int item_id;
	public int soul_id;
	public int num;

	public StaticDialDropVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.item_id = int.Parse(arr[1]);
			this.soul_id = int.Parse(arr[2]);
			this.num = int.Parse(arr[3]);
		}
	}
}
