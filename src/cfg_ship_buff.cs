//Data/cfg_ship_buff
/// <summary>
/// One ship buff: name, text, icon, kind and strength.
/// </summary>
public class cfg_ship_buff
{
	public int id;
	public string name;
	public string des;
	public string icon;
	public string type;
	public string strength;
	public int number1;

	public cfg_ship_buff(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			// Text cells hold a text id of cfg_errcode.
			this.name = GameTools.GetErrCodeText(int.Parse(arr[1]));
			this.des = GameTools.GetErrCodeText(int.Parse(arr[2]));
			this.icon = arr[3];
			this.type = arr[4];
			this.strength = arr[5];
			this.number1 = int.Parse(arr[6]);
		}
	}
}
