/// <summary>
/// Holds one row of three integer columns; a null array throws.
/// </summary>
public class cfg_soul_solidernum
{
  public int level;
  public int num;
  public int skill;
  public cfg_soul_solidernum(string[] arr)
  {
    this.level = int.Parse(arr[0]);
    this.num = int.Parse(arr[1]);
    this.skill = int.Parse(arr[2]);
  }
}
