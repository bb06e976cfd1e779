//configs/cfg_medical.cfg_medical
public class CfgMedicalVo
{
	/// <summary>
	/// Holds one row of thirteen cells in field order. The int fields are parsed, while maxRate,
	/// questionId, costItem, addItem, animation and eventName stay raw strings for callers to
	/// interpret.
	/// </summary>
	public int id;

	public int heroid;

	public int chapter;

	public string maxRate;

	public int story_id;

	public string questionId;

	public string costItem;

	public string addItem;

	public string animation;

	public int copyId;

	public int attrNum;

	public int eventId;

	public string eventName;

	/// <summary>
	/// A non-null arr needs at least 13 cells. A shorter row throws an IndexOutOfRangeException,
	/// and the later fields are left unset.
	/// </summary>
	public CfgMedicalVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.heroid = int.Parse(arr[1]);
			this.chapter = int.Parse(arr[2]);
			this.maxRate = arr[3];
			this.story_id = int.Parse(arr[4]);
			this.questionId = arr[5];
			this.costItem = arr[6];
			this.addItem = arr[7];
			this.animation = arr[8];
			this.copyId = int.Parse(arr[9]);
			this.attrNum = int.Parse(arr[10]);
			this.eventId = int.Parse(arr[11]);
			this.eventName = arr[12];
		}
	}
}
