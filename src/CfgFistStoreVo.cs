/// <summary>
/// Holds one fist store row, parsing six string columns in field order into integers; a null array
/// leaves all fields zero.
/// </summary>
public class CfgFistStoreVo
{
  public int id;
  public int item_id;
  public int soul_id;
  public int per_num;
  public int cost;
  public int num;
  public CfgFistStoreVo(string[] arr = null)
  {
    if (arr == null)
      return;
    this.id = int.Parse(arr[0]);
    this.item_id = int.Parse(arr[1]);
    this.soul_id = int.Parse(arr[2]);
    this.per_num = int.Parse(arr[3]);
    this.cost = int.Parse(arr[4]);
    this.num = int.Parse(arr[5]);
  }
}
