/// <summary>
/// Holds one VIP level row parsed from nineteen string columns in field order: desc is resolved
/// from a numeric code, gold_buy_multi and tower_gold_multi are doubles, and the rest are integers.
/// </summary>
public class CfgVipVo
{
  public int id;
  public int exp;
  public int up_equip_lv_crit;
  public int arena_atk_num;
  public int arena_buy_atk_num;
  public int black_store_refresh_num;
  public int black_store_grid_num;
  public int gold_buy_num;
  public int energy_buy_num;
  public string desc;
  public int vip_gift_id;
  public int vip_gift_old_price;
  public int vip_gift_price;
  public int ectype_reset_num;
  public int gold_buy_rate;
  public double gold_buy_multi;
  public double tower_gold_multi;
  public int daily_sweep_card;
  public int event_double_drop_buy;
  public CfgVipVo(string[] arr = null)
  {
    // A null array returns early, leaving a row whose numbers are zero and whose desc is null.
    if (arr == null)
      return;
    this.id = int.Parse(arr[0]);
    this.exp = int.Parse(arr[1]);
    this.up_equip_lv_crit = int.Parse(arr[2]);
    this.arena_atk_num = int.Parse(arr[3]);
    this.arena_buy_atk_num = int.Parse(arr[4]);
    this.black_store_refresh_num = int.Parse(arr[5]);
    this.black_store_grid_num = int.Parse(arr[6]);
    this.gold_buy_num = int.Parse(arr[7]);
    this.energy_buy_num = int.Parse(arr[8]);
    // Column 9 is a numeric code, so int.Parse runs before GetErrCodeText, and a non-numeric cell
    // throws FormatException.
    this.desc = GameTools.GetErrCodeText(int.Parse(arr[9]));
    this.vip_gift_id = int.Parse(arr[10]);
    this.vip_gift_old_price = int.Parse(arr[11]);
    this.vip_gift_price = int.Parse(arr[12]);
    this.ectype_reset_num = int.Parse(arr[13]);
    this.gold_buy_rate = int.Parse(arr[14]);
    // Both multipliers use double.Parse, which reads the decimal separator of the current culture.
    this.gold_buy_multi = double.Parse(arr[15]);
    this.tower_gold_multi = double.Parse(arr[16]);
    this.daily_sweep_card = int.Parse(arr[17]);
    this.event_double_drop_buy = int.Parse(arr[18]);
  }
}
