//Data/cfg_union_level_frame
/// <summary>
/// Guild frame icon for a guild level.
/// </summary>
public class CfgUnionLevelFrameVo
{
	public int id;
	public int level;
	public string icon;

	public CfgUnionLevelFrameVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.level = int.Parse(arr[1]);
			this.icon = arr[2];
		}
	}
}
