/// <summary>
/// Holds one chapter star reward row; the first three columns are parsed as integers, while the
/// reward column stays raw text.
/// </summary>
public class CfgEctypeChapterRewardVo
{
  public int id;
  public int chapter_id;
  public int star_num;
  public string star_reward;
  public CfgEctypeChapterRewardVo(string[] arr = null)
  {
    if (arr == null)
      return;
    this.id = int.Parse(arr[0]);
    this.chapter_id = int.Parse(arr[1]);
    this.star_num = int.Parse(arr[2]);
    this.star_reward = arr[3];
  }
}
