//Data/cfg_military_forces_war_ship
/// <summary>
/// A ship of a forces war group, and what it counts for.
/// </summary>
public class CfgMilitaryForcesWarShipVo
{
	public int id;
	public MilitaryManager.EnumMilitaryGroup team_id;
	public int belong;
	public int ship_id;
	public float count;

	public CfgMilitaryForcesWarShipVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.team_id = (MilitaryManager.EnumMilitaryGroup)int.Parse(arr[1]);
			this.belong = int.Parse(arr[2]);
			this.ship_id = int.Parse(arr[3]);
			this.count = float.Parse(arr[4]);
		}
	}
}
