/// <summary>
/// Parses an id and two integer text codes, resolving each code through GameTools.GetErrCodeText.
/// </summary>
public class Cfg_Job_Info
{
	public int id;
	public string job;
	public string des;

	public Cfg_Job_Info(string[] arr)
	{
		this.id = int.Parse(arr[0]);
		this.job = GameTools.GetErrCodeText(int.Parse(arr[1]), new string[0]);
		// Turns each two-character backslash-n sequence in the looked-up text into a real line
		// break.
		this.des = GameTools.GetErrCodeText(int.Parse(arr[2]), new string[0]).Replace("\\n", "\n");
	}
}
