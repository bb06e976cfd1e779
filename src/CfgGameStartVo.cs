/// <summary>
/// One config row: an int id, then five per-language message strings and msg_renlevel, read by
/// column position. A null array leaves all fields at their defaults.
/// </summary>
public class CfgGameStartVo
{
	public int id;
	public string msg_cn;
	public string msg_ko;
	public string msg_jp;
	public string msg_uk;
	public string msg_tw;
	public string msg_renlevel;

	public CfgGameStartVo(string[] arr = null)
	{
		if(arr!=null)
		{
			id = int.Parse(arr[0]);
			msg_cn = arr[1];
			msg_ko = arr[2];
			msg_jp = arr[3];
			msg_uk = arr[4];
			msg_tw = arr[5];
			msg_renlevel = arr[6];
		}
	}
}
