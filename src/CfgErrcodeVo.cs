//Data/cfg_errcode
/// <summary>
/// One text in every language column; GameTools.GetErrCodeText picks the column of the version.
/// </summary>
public class CfgErrcodeVo
{
	public int id;
	public string msg_cn;
	public string msg_ko;
	public string msg_jp;
	public string msg_tw;
	public string msg_uk;
	public string msg_renlevel;

	public CfgErrcodeVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.msg_cn = arr[1];
			this.msg_ko = arr[2];
			this.msg_jp = arr[3];
			this.msg_tw = arr[4];
			this.msg_uk = arr[5];
			this.msg_renlevel = arr[6];
		}
	}
}
