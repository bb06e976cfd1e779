//Data/cfg_language
/// <summary>
/// Server message text (mail titles and bodies, notices). The content may hold {0}... for the
/// values the server sends.
/// </summary>
public class StaticLanguageVo
{
	public int id;
	public string content;
	public string desc;

	public StaticLanguageVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.content = arr[1];
			this.desc = arr[2];
		}
	}
}
