//Data/cfg_worldboss_client
/// <summary>
/// World boss shown on the client: icon, rule text and the hp marks of its states.
/// </summary>
public class WorldBossClientVo
{
	public int id;
	public string Icon;
	public string des;
	public int state1;
	public int state2;
	public int state3;
	public int state4;
	public int state5;
	public string stateEffect;

	public WorldBossClientVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.Icon = arr[1];
			// Text cells hold a text id of cfg_errcode.
			this.des = GameTools.GetErrCodeText(int.Parse(arr[2]));
			this.state1 = int.Parse(arr[3]);
			this.state2 = int.Parse(arr[4]);
			this.state3 = int.Parse(arr[5]);
			this.state4 = int.Parse(arr[6]);
			this.state5 = int.Parse(arr[7]);
			this.stateEffect = arr[8];
		}
	}
}
