/// <summary>
/// One ship skill level row. The text columns hold numeric codes that are resolved at construction
/// through GameTools.GetErrCodeText, so the stored name and descriptions are already display text.
/// The three level_num values are parsed as floats. Any unparsable column throws, and a null array
/// leaves all fields at their defaults.
/// </summary>
public class CfgShipSkillLevelUpVo
{
	public int id;
	public int level;
	public string name;
	public string desc;
	public string desc1;
	public float level_num1;
	public string desc2;
	public float level_num2;
	public string desc3;
	public float level_num3;

	public CfgShipSkillLevelUpVo(string[] arr = null)
	{
		if(arr!=null)
		{
			id = int.Parse(arr[0]);
			level = int.Parse(arr[1]);
			name = GameTools.GetErrCodeText(int.Parse(arr[2]));
			desc = GameTools.GetErrCodeText(int.Parse(arr[3]));
			desc1 = GameTools.GetErrCodeText(int.Parse(arr[4]));
			level_num1 = float.Parse(arr[5]);
			desc2 = GameTools.GetErrCodeText(int.Parse(arr[6]));
			level_num2 = float.Parse(arr[7]);
			desc3 = GameTools.GetErrCodeText(int.Parse(arr[8]));
			level_num3 = float.Parse(arr[9]);
		}
	}
}
