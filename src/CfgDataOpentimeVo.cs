//Data/cfg_date_soul
/// <summary>
/// Dating levels of a soul: exp per level, buff per level ("|" lists) and items per level
/// ("id:num|...").
/// </summary>
public class CfgDataOpentimeVo
{
	public int id;
	public int soul_id;
	public string lv_exp;
	public string buff;
	public string cost_item;

	public CfgDataOpentimeVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.soul_id = int.Parse(arr[1]);
			this.lv_exp = arr[2];
			this.buff = arr[3];
			this.cost_item = arr[4];
		}
	}
}
