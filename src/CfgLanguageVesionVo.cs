//Login/cfg_language_version
/// <summary>
/// One language version row: a language type and its config version.
/// </summary>
public class CfgLanguageVesionVo
{
	public int id;
	public int type;

	public CfgLanguageVesionVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.type = int.Parse(arr[1]);
		}
	}
}
