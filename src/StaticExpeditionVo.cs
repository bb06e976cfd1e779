//Data/cfg_expedition
/// <summary>
/// One expedition: where it is, what it needs, how long it takes.
/// </summary>
public class StaticExpeditionVo
{
	public int id;
	public int chapter;
	public int checkpoint;
	public string name;
	public int level;
	public int power;
	public int time;
	public int number;
	public int must_type;
	public int must_id;
	public int must_number;
	public int random_id_1;
	public int random_id_2;
	public int soultype_1;
	public int soultype_2;
	public int soultype_3;
	public int soultype_4;
	public int soultype_5;
	public int soultype_6;

	/// <summary>
	/// With arr null, every field keeps its default: 0 for the numbers and null for name.
	/// </summary>
	public StaticExpeditionVo(string[] arr = null)
	{
		if (arr != null)
		{
			// Columns are read by fixed position from 0 to 18, so a short row throws
			// IndexOutOfRangeException and a non-numeric cell throws FormatException.
			this.id = int.Parse(arr[0]);
			this.chapter = int.Parse(arr[1]);
			this.checkpoint = int.Parse(arr[2]);
			// Text cells hold a text id of cfg_errcode.
			this.name = GameTools.GetErrCodeText(int.Parse(arr[3]));
			this.level = int.Parse(arr[4]);
			this.power = int.Parse(arr[5]);
			this.time = int.Parse(arr[6]);
			this.number = int.Parse(arr[7]);
			this.must_type = int.Parse(arr[8]);
			this.must_id = int.Parse(arr[9]);
			this.must_number = int.Parse(arr[10]);
			this.random_id_1 = int.Parse(arr[11]);
			this.random_id_2 = int.Parse(arr[12]);
			// The six soultype fields take columns 13 to 18 in order, one cell each.
			this.soultype_1 = int.Parse(arr[13]);
			this.soultype_2 = int.Parse(arr[14]);
			this.soultype_3 = int.Parse(arr[15]);
			this.soultype_4 = int.Parse(arr[16]);
			this.soultype_5 = int.Parse(arr[17]);
			this.soultype_6 = int.Parse(arr[18]);
		}
	}
}
