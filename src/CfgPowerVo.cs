/// <summary>
/// Holds one power row of four integer columns parsed in field order; a null array leaves all of
/// them zero.
/// </summary>
public class CfgPowerVo
{
  public int id;
  public int power_1;
  public int power_2;
  public int power_3;
  public CfgPowerVo(string[] arr = null)
  {
    if (arr == null)
      return;
    this.id = int.Parse(arr[0]);
    this.power_1 = int.Parse(arr[1]);
    this.power_2 = int.Parse(arr[2]);
    this.power_3 = int.Parse(arr[3]);
  }
}
