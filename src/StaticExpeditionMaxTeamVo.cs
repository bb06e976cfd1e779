//Data/cfg_expedition_max_team
/// <summary>
/// Number of expedition teams at a level.
/// </summary>
public class StaticExpeditionMaxTeamVo
{
	public int id;
	public int teamNum;

	public StaticExpeditionMaxTeamVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.teamNum = int.Parse(arr[1]);
		}
	}
}
