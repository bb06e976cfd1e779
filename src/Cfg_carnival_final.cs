/// <summary>
/// Holds one parsed carnival final reward row: a score, gold, diamond, five item id and count pairs
/// and a description. The description comes from GameTools.GetErrCodeText applied to the integer in
/// arr[14].
/// </summary>
public class Cfg_carnival_final
{
	public int id;
	public int score;
	public int gold;
	public int diamond;
	public int item_1;
	public int item_1_num;
	public int item_2;
	public int item_2_num;
	public int item_3;
	public int item_3_num;
	public int item_4;
	public int item_4_num;
	public int item_5;
	public int item_5_num;
	public string desc;

	public Cfg_carnival_final(string[] arr)
	{
		this.id = int.Parse(arr[0]);
		this.score = int.Parse(arr[1]);
		this.gold = int.Parse(arr[2]);
		this.diamond = int.Parse(arr[3]);
		// Item pair n reads arr[2n+2] and arr[2n+3], so item_5 reads arr[12] and arr[13].
		this.item_1 = int.Parse(arr[4]);
		this.item_1_num = int.Parse(arr[5]);
		this.item_2 = int.Parse(arr[6]);
		this.item_2_num = int.Parse(arr[7]);
		this.item_3 = int.Parse(arr[8]);
		this.item_3_num = int.Parse(arr[9]);
		this.item_4 = int.Parse(arr[10]);
		this.item_4_num = int.Parse(arr[11]);
		this.item_5 = int.Parse(arr[12]);
		this.item_5_num = int.Parse(arr[13]);
		this.desc = GameTools.GetErrCodeText(int.Parse(arr[14]), new string[0]);
	}
}
