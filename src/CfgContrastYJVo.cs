/// <summary>
/// One config row parsed by column position: id as an int, then three strings; a null array leaves
/// the defaults.
/// </summary>
public class CfgContrastYJVo
{
	public int id;
	public string check_address;
	public string branch_name;
	public string bundle_name;

	public CfgContrastYJVo(string[] arr = null)
	{
		if(arr!=null)
		{
			id = int.Parse(arr[0]);
			check_address = arr[1];
			branch_name = arr[2];
			bundle_name = arr[3];
		}
	}
}
