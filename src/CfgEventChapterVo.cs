/// <summary>
/// Holds one event chapter row; name and desc come from numeric codes resolved by
/// GameTools.GetErrCodeText, and week_day stays raw text.
/// </summary>
public class CfgEventChapterVo
{
  public int id;
  public string name;
  public string desc;
  public string week_day;
  public int day_atk_num;
  public CfgEventChapterVo(string[] arr = null)
  {
    if (arr == null)
      return;
    this.id = int.Parse(arr[0]);
    this.name = GameTools.GetErrCodeText(int.Parse(arr[1]));
    this.desc = GameTools.GetErrCodeText(int.Parse(arr[2]));
    this.week_day = arr[3];
    this.day_atk_num = int.Parse(arr[4]);
  }
}
