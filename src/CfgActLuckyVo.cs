//Data/cfg_act_lucky
/// <summary>
/// Lucky gift price row, with the product id of each store.
/// </summary>
public class CfgActLuckyVo
{
	public int id;
	public float rmb;
	public string googleId;
	public string ios_id;
	public string samsung_id;
	public string adjustTrackToken;

	public CfgActLuckyVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.rmb = float.Parse(arr[1]);
			this.googleId = arr[2];
			this.ios_id = arr[3];
			this.samsung_id = arr[4];
			this.adjustTrackToken = arr[5];
		}
	}
}
