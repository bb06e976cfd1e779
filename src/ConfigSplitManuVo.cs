/// <summary>
/// Holds one row of an id and a name resolved from a numeric code.
/// </summary>
public class ConfigSplitManuVo
{
  public int id;
  public string name;
  public ConfigSplitManuVo(string[] arr = null)
  {
    if (arr == null)
      return;
    this.id = int.Parse(arr[0]);
    this.name = GameTools.GetErrCodeText(int.Parse(arr[1]));
  }
}
