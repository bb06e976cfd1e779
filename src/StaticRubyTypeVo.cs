//Data/cfg_ruby_type
/// <summary>
/// Currency type: its description.
/// </summary>
public class StaticRubyTypeVo
{
	public int id;
	public string desc;

	public StaticRubyTypeVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			// Text cells hold a text id of cfg_errcode.
			this.desc = GameTools.GetErrCodeText(int.Parse(arr[1]));
		}
	}
}
