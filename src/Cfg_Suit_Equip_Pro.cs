/*
 * Holds one parsed suit bonus row: id, suit id and part count as ObscuredInt, then ten stat values
 * as ObscuredFloat.
 */
using CodeStage.AntiCheat.ObscuredTypes;

public class Cfg_Suit_Equip_Pro
{
	public ObscuredInt id;
	public ObscuredInt suit_id;
	public ObscuredInt parts_num;
	public ObscuredFloat hp;
	public ObscuredFloat atk;
	public ObscuredFloat def;
	public ObscuredFloat light_resist;
	public ObscuredFloat crit;
	public ObscuredFloat dodge;
	public ObscuredFloat fire_range;
	public ObscuredFloat move_speed;
	public ObscuredFloat atk_speed;
	public ObscuredFloat crit_multi;

	public Cfg_Suit_Equip_Pro(string[] arr)
	{
		this.id = int.Parse(arr[0]);
		this.suit_id = int.Parse(arr[1]);
		this.parts_num = int.Parse(arr[2]);
		// Cells 3 to 12 hold the ten stats. float.Parse with no format provider reads in the
		// current culture, so the decimal separator in these cells must match the device's culture
		// setting.
		this.hp = float.Parse(arr[3]);
		this.atk = float.Parse(arr[4]);
		this.def = float.Parse(arr[5]);
		this.light_resist = float.Parse(arr[6]);
		this.crit = float.Parse(arr[7]);
		this.dodge = float.Parse(arr[8]);
		this.fire_range = float.Parse(arr[9]);
		this.move_speed = float.Parse(arr[10]);
		this.atk_speed = float.Parse(arr[11]);
		this.crit_multi = float.Parse(arr[12]);
	}
}
