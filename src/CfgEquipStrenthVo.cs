/// <summary>
/// Holds one equipment strengthening row parsed from eleven string columns; attributeUp is the only
/// column read as a double, and the rest are integers.
/// </summary>
public class CfgEquipStrenthVo
{
  public int id;
  public int quality;
  public int type;
  public int strenthLv;
  public double attributeUp;
  public int costId;
  public int costNum;
  public int singleCost;
  public int sumCost;
  public int rateSuccess;
  public int costnum2;
  public CfgEquipStrenthVo(string[] arr = null)
  {
    if (arr == null)
      return;
    this.id = int.Parse(arr[0]);
    this.quality = int.Parse(arr[1]);
    this.type = int.Parse(arr[2]);
    this.strenthLv = int.Parse(arr[3]);
    // double.Parse uses the current culture, so whether a value such as 0.15 parses depends on the
    // locale's decimal separator.
    this.attributeUp = double.Parse(arr[4]);
    this.costId = int.Parse(arr[5]);
    this.costNum = int.Parse(arr[6]);
    this.singleCost = int.Parse(arr[7]);
    this.sumCost = int.Parse(arr[8]);
    this.rateSuccess = int.Parse(arr[9]);
    this.costnum2 = int.Parse(arr[10]);
  }
}
