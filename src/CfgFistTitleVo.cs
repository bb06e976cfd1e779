/// <summary>
/// Holds one fist title row: an integer id, a name resolved from a numeric code, and fist_floor.
/// </summary>
public class CfgFistTitleVo
{
  public int id;
  public string name;
  public int fist_floor;
  public CfgFistTitleVo(string[] arr = null)
  {
    if (arr == null)
      return;
    this.id = int.Parse(arr[0]);
    this.name = GameTools.GetErrCodeText(int.Parse(arr[1]));
    this.fist_floor = int.Parse(arr[2]);
  }
}
