/// <summary>
/// Holds one arena rank reward row: six string columns are parsed, in field order, into integers.
/// </summary>
public class CfgArenaRankRewardVo
{
  public int id;
  public int diamond;
  public int arena_score;
  public int gold;
  public int item_id;
  public int item_num;
  public CfgArenaRankRewardVo(string[] arr = null)
  {
    // A null array returns early and leaves every field at zero.
    if (arr == null)
      return;
    this.id = int.Parse(arr[0]);
    this.diamond = int.Parse(arr[1]);
    this.arena_score = int.Parse(arr[2]);
    this.gold = int.Parse(arr[3]);
    this.item_id = int.Parse(arr[4]);
    this.item_num = int.Parse(arr[5]);
  }
}
