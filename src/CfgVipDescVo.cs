/// <summary>
/// Holds one VIP description row of twenty-one columns: an id, then ten pairs in which the odd
/// column is a numeric code turned into description text and the even column is kept as raw text.
/// </summary>
public class CfgVipDescVo
{
  public int id;
  public string des1;
  public string num1;
  public string des2;
  public string num2;
  public string des3;
  public string num3;
  public string des4;
  public string num4;
  public string des5;
  public string num5;
  public string des6;
  public string num6;
  public string des7;
  public string num7;
  public string des8;
  public string num8;
  public string des9;
  public string num9;
  public string des10;
  public string num10;
  public CfgVipDescVo(string[] arr = null)
  {
    if (arr == null)
      return;
    // Pair n reads arr[2n-1] as its description code and arr[2n] as its value, e.g. pair 3 uses
    // columns 5 and 6, so all 21 columns must be present or indexing throws.
    this.id = int.Parse(arr[0]);
    this.des1 = GameTools.GetErrCodeText(int.Parse(arr[1]));
    // The num fields stay strings, so no numeric check is made on these columns and any text is
    // accepted.
    this.num1 = arr[2];
    this.des2 = GameTools.GetErrCodeText(int.Parse(arr[3]));
    this.num2 = arr[4];
    this.des3 = GameTools.GetErrCodeText(int.Parse(arr[5]));
    this.num3 = arr[6];
    this.des4 = GameTools.GetErrCodeText(int.Parse(arr[7]));
    this.num4 = arr[8];
    this.des5 = GameTools.GetErrCodeText(int.Parse(arr[9]));
    this.num5 = arr[10];
    this.des6 = GameTools.GetErrCodeText(int.Parse(arr[11]));
    this.num6 = arr[12];
    this.des7 = GameTools.GetErrCodeText(int.Parse(arr[13]));
    this.num7 = arr[14];
    this.des8 = GameTools.GetErrCodeText(int.Parse(arr[15]));
    this.num8 = arr[16];
    this.des9 = GameTools.GetErrCodeText(int.Parse(arr[17]));
    this.num9 = arr[18];
    this.des10 = GameTools.GetErrCodeText(int.Parse(arr[19]));
    this.num10 = arr[20];
  }
}
