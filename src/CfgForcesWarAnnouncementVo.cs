//Data/cfg_forces_war_announcement
/// <summary>
/// Forces war announcement text.
/// </summary>
public class CfgForcesWarAnnouncementVo
{
	public int id;
	public string content;

	public CfgForcesWarAnnouncementVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			// Text cells hold a text id of cfg_errcode.
			this.content = GameTools.GetErrCodeText(int.Parse(arr[1]));
		}
	}
}
