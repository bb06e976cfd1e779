/// <summary>
/// Holds one arena title row parsed from five string columns; the name column holds a numeric code
/// that GameTools.GetErrCodeText turns into display text.
/// </summary>
public class CfgArenaTitleVo
{
  public int id;
  public string name;
  public int fame_floor;
  public int arena_score;
  public int gold;
  public CfgArenaTitleVo(string[] arr = null)
  {
    if (arr == null)
      return;
    this.id = int.Parse(arr[0]);
    this.name = GameTools.GetErrCodeText(int.Parse(arr[1]));
    this.fame_floor = int.Parse(arr[2]);
    this.arena_score = int.Parse(arr[3]);
    this.gold = int.Parse(arr[4]);
  }
}
