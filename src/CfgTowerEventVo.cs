/// <summary>
/// Holds one tower event row parsed from sixteen string columns: four integers, name and desc
/// resolved from numeric codes by GameTools.GetErrCodeText, reward kept as raw text, and nine
/// doubles.
/// </summary>
public class CfgTowerEventVo
{
  public int id;
  public int type;
  public string name;
  public string desc;
  public int rate;
  public string reward;
  public double all_alive_hp;
  public double all_dead_hp;
  public double next_treasure_gold_multi;
  public double next_treasure_jade_multi;
  public int ship_morale_full;
  public double atk_all_add;
  public double def_all_add;
  public double inc_damage_all_add;
  public double light_resist_all_add;
  public double entity_resist_all_add;
  public CfgTowerEventVo(string[] arr = null)
  {
    // A null array returns before any parse, leaving numbers at zero and strings null.
    if (arr == null)
      return;
    this.id = int.Parse(arr[0]);
    this.type = int.Parse(arr[1]);
    this.name = GameTools.GetErrCodeText(int.Parse(arr[2]));
    this.desc = GameTools.GetErrCodeText(int.Parse(arr[3]));
    this.rate = int.Parse(arr[4]);
    this.reward = arr[5];
    // The double columns go through double.Parse with the current culture, so a value such as 0.5
    // parses only where the locale uses a dot as its decimal separator.
    this.all_alive_hp = double.Parse(arr[6]);
    this.all_dead_hp = double.Parse(arr[7]);
    this.next_treasure_gold_multi = double.Parse(arr[8]);
    this.next_treasure_jade_multi = double.Parse(arr[9]);
    this.ship_morale_full = int.Parse(arr[10]);
    this.atk_all_add = double.Parse(arr[11]);
    this.def_all_add = double.Parse(arr[12]);
    this.inc_damage_all_add = double.Parse(arr[13]);
    this.light_resist_all_add = double.Parse(arr[14]);
    this.entity_resist_all_add = double.Parse(arr[15]);
  }
}
