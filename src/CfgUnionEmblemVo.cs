//Data/cfg_union_emblem
/// <summary>
/// Guild emblem: name and icon.
/// </summary>
public class CfgUnionEmblemVo
{
	public int id;
	public string name;
	public string icon;

	public CfgUnionEmblemVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			// Text cells hold a text id of cfg_errcode.
			this.name = GameTools.GetErrCodeText(int.Parse(arr[1]));
			this.icon = arr[2];
		}
	}
}
