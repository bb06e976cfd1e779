/// <summary>
/// One config row with three int columns parsed by position; a null array leaves all three 0.
/// </summary>
public class CfgStrengtheningVo
{
	public int id;
	public int soul_frag_num;
	public int common_frag_num;

	public CfgStrengtheningVo(string[] arr = null)
	{
		if(arr!=null)
		{
			id = int.Parse(arr[0]);
			soul_frag_num = int.Parse(arr[1]);
			common_frag_num = int.Parse(arr[2]);
		}
	}
}
