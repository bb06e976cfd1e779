/// <summary>
/// Holds one parsed carnival reward row whose column layout depends on tableNum: table 15 rows
/// carry a condition2 column at arr[2], while table 14 rows do not. Every column after condition1
/// is read at an index shifted by that difference.
/// </summary>
public class Cfg_Carnival_All
{
	public int id;
	public int condition1;
	public int condition2;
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
	public int score;

	public Cfg_Carnival_All(string[] arr, int tableNum)
	{
        // Offset for columns after condition1. It stays 1 for any tableNum other than 14 or 15, so
        // arr[2] is skipped and condition2 keeps its default of 0.
        int a = 1;
        this.id = int.Parse(arr[0]);
        this.condition1 = int.Parse(arr[1]);
        if (tableNum == 14)
        {
            a = 0;
            this.condition2 = -1;
        }
        else if (tableNum == 15)
        {
            a = 1;
            this.condition2 = int.Parse(arr[2]);
        }
        // Example: table 14 reads gold from arr[2] and score from arr[14], so it needs 15 cells.
        // Table 15 reads gold from arr[3] and score from arr[15].
        this.gold = int.Parse(arr[2 + a]);
        this.diamond = int.Parse(arr[3 + a]);
        this.item_1 = int.Parse(arr[4 + a]);
        this.item_1_num = int.Parse(arr[5 + a]);
        this.item_2 = int.Parse(arr[6 + a]);
        this.item_2_num = int.Parse(arr[7 + a]);
        this.item_3 = int.Parse(arr[8 + a]);
        this.item_3_num = int.Parse(arr[9 + a]);
        this.item_4 = int.Parse(arr[10 + a]);
        this.item_4_num = int.Parse(arr[11 + a]);
        this.item_5 = int.Parse(arr[12 + a]);
        this.item_5_num = int.Parse(arr[13 + a]);
        this.score = int.Parse(arr[14 + a]);

	}
}
