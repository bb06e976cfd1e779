//Data/cfg_ectype_chapter
/// <summary>
/// One campaign chapter.
/// </summary>
public class CfgEctypeChapterVo
{
	public int id;

	public CfgEctypeChapterVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
		}
	}
}
