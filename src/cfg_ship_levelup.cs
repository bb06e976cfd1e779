/*
 * Defines two row types for one ship table layout. CfgShipUnlockVo stores twelve cells as
 * ObscuredInt, with field_number in cell 2 and up_level in cell 11. CfgShipLevelupVo stores eleven
 * cells as plain ints, with level in cell 2. In both types, cells 3 to 10 hold gold, diamond and
 * three pairs of item id and count.
 */
using CodeStage.AntiCheat.ObscuredTypes;

//cfg_ship_levelup.cfg_ship_levelup
public class CfgShipUnlockVo
{
	public ObscuredInt id;

	public ObscuredInt ship_id;

	public ObscuredInt field_number;

	public ObscuredInt gold;

	public ObscuredInt diamond;

	public ObscuredInt item_id1;

	public ObscuredInt item_num1;

	public ObscuredInt item_id2;

	public ObscuredInt item_num2;

	public ObscuredInt item_id3;

	public ObscuredInt item_num3;

	public ObscuredInt up_level;

	/// <summary>
	/// Each int.Parse result converts implicitly to ObscuredInt. A row with fewer than 12 cells
	/// throws before up_level is set.
	/// </summary>
	public CfgShipUnlockVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.ship_id = int.Parse(arr[1]);
			this.field_number = int.Parse(arr[2]);
			this.gold = int.Parse(arr[3]);
			this.diamond = int.Parse(arr[4]);
			this.item_id1 = int.Parse(arr[5]);
			this.item_num1 = int.Parse(arr[6]);
			this.item_id2 = int.Parse(arr[7]);
			this.item_num2 = int.Parse(arr[8]);
			this.item_id3 = int.Parse(arr[9]);
			this.item_num3 = int.Parse(arr[10]);
			this.up_level = int.Parse(arr[11]);
		}
	}

}


//[cfg_ship_levelup.cfg_ship_levelup]
public class CfgShipLevelupVo
{
    public int id;
	public int ship_id;
	public int level;
	public int gold;
	public int diamond;
	public int item_id1;
	public int item_num1;
	public int item_id2;
	public int item_num2;
	public int item_id3;
	public int item_num3;
	/// <summary>
	/// Only cells 0 to 10 are read, so any twelfth cell is ignored. A null array leaves every field
	/// at zero.
	/// </summary>
	public CfgShipLevelupVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.ship_id = int.Parse(arr[1]);
			this.level = int.Parse(arr[2]);
			this.gold = int.Parse(arr[3]);
			this.diamond = int.Parse(arr[4]);
			this.item_id1 = int.Parse(arr[5]);
			this.item_num1 = int.Parse(arr[6]);
			this.item_id2 = int.Parse(arr[7]);
			this.item_num2 = int.Parse(arr[8]);
			this.item_id3 = int.Parse(arr[9]);
			this.item_num3 = int.Parse(arr[10]);
		}
	}
}
