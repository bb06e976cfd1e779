/*
 * Holds one recharge-store row of 27 cells: a price, currency amounts, extra items, daily grants
 * and per-store product identifiers. Three text fields, name, desc and desc_common, are looked up
 * by numeric code through GameTools.GetErrCodeText. The store ids, tracking token, otherDecs,
 * discount and colorcode stay raw strings.
 */
using UnityEngine;

//static_dat/static_recharge_store.static_recharge_store=request,client,provider=java
public class CfgRechargeStoreVo
{
	public int id;

	public int icon;

	public string name;

	public string desc;

	public float cost;

	public int diamond;

	public int gold;

	public int extra_item1;

	public int extra_item1_num;

	public int extra_item2;

	public int extra_item2_num;

	public int extra_diamond;

	public int days;

	public int day_diamond;

	public int day_gold;

	public string desc_common;

	public string googleId;

	public string adjustTrackToken;

	public string ios_id;

	public string samsung_id;

	public int item_1;
	public int item_1_num;
	public int item_2;
	public int item_2_num;

	public string otherDecs;

	public string discount;
	public string colorcode;

	/// <summary>
	/// Needs at least 27 cells. Cells 2, 3 and 15 are parsed as ints before the text lookup, so
	/// they must hold numeric codes.
	/// </summary>
	public CfgRechargeStoreVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			this.icon = int.Parse(arr[1]);
			this.name = GameTools.GetErrCodeText(int.Parse(arr[2]), new string[0]);
			this.desc = GameTools.GetErrCodeText(int.Parse(arr[3]), new string[0]);
			// cost is the only float and is parsed with the current culture's number format. Every
			// other numeric cell is an int.
			this.cost = float.Parse(arr[4]);
			this.diamond = int.Parse(arr[5]);
			this.gold = int.Parse(arr[6]);
			this.extra_item1 = int.Parse(arr[7]);
			this.extra_item1_num = int.Parse(arr[8]);
			this.extra_item2 = int.Parse(arr[9]);
			this.extra_item2_num = int.Parse(arr[10]);
			this.extra_diamond = int.Parse(arr[11]);
			this.days = int.Parse(arr[12]);
			this.day_diamond = int.Parse(arr[13]);
			this.day_gold = int.Parse(arr[14]);
			this.desc_common = GameTools.GetErrCodeText(int.Parse(arr[15]), new string[0]);
			// Cells 16 to 19 are copied unchanged as per-store identifiers, so an empty cell stays
			// an empty string.
			this.googleId = arr[16];
			this.adjustTrackToken = arr[17];
			this.ios_id = arr[18];
			this.samsung_id = arr[19];
			this.item_1 = int.Parse(arr[20]);
			this.item_1_num = int.Parse(arr[21]);
			this.item_2 = int.Parse(arr[22]);
			this.item_2_num = int.Parse(arr[23]);
			this.otherDecs = arr[24];
			this.discount = arr[25];
			this.colorcode = arr[26];
		}
	}
}
