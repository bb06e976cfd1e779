//Data/cfg_unlock
/// <summary>
/// A function unlocked at a level.
/// </summary>
public class StaticUnlockVo
{
	public int id;
	public int type;
	public int lv;
	public string name;
	public string desc;

	public StaticUnlockVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.type = int.Parse(arr[1]);
			this.lv = int.Parse(arr[2]);
			// Text cells hold a text id of cfg_errcode.
			this.name = GameTools.GetErrCodeText(int.Parse(arr[3]));
			this.desc = GameTools.GetErrCodeText(int.Parse(arr[4]));
		}
	}
}
