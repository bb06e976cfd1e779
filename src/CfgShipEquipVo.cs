using System.Collections.Generic;

//Data/cfg_ship_equip
/// <summary>
/// One mothership equipment. com_equips lists what it is made from ("id:num,id:num", empty for a
/// level 1 equipment); buffs lists the ship buff ids it adds, all of the one kind buff_type.
/// </summary>
public class CfgShipEquipVo
{
	public class ComEquipItem
	{
		public int id;
		public int num;
	}

	public int id;
	public string name;
	public int icon;
	public int quality;
	public int type;
	public int use_type;
	public int classid;
	public int classsecondaryid;
	public string classname;
	public string classdes;
	public int space;
	public int energy_use;
	public int effect1_type;
	public int effect1_number;
	public string effect1_type_desc;
	public int comb1;
	public int gold;
	public List<ComEquipItem> comEquips = new List<ComEquipItem>();
	public ShipBuffType ShipEquip_BuffType;
	public List<int> ShipEquipBuffList = new List<int>();

	public CfgShipEquipVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			// Text cells hold a text id of cfg_errcode.
			this.name = GameTools.GetErrCodeText(int.Parse(arr[1]));
			this.icon = int.Parse(arr[2]);
			this.quality = int.Parse(arr[3]);
			this.type = int.Parse(arr[4]);
			this.use_type = int.Parse(arr[5]);
			this.classid = int.Parse(arr[6]);
			this.classsecondaryid = int.Parse(arr[7]);
			this.classname = GameTools.GetErrCodeText(int.Parse(arr[8]));
			this.classdes = GameTools.GetErrCodeText(int.Parse(arr[9]));
			this.space = int.Parse(arr[10]);
			this.energy_use = int.Parse(arr[11]);
			this.effect1_type = int.Parse(arr[12]);
			this.effect1_number = int.Parse(arr[13]);
			this.effect1_type_desc = GameTools.GetErrCodeText(int.Parse(arr[14]));
			this.comb1 = int.Parse(arr[15]);
			this.gold = int.Parse(arr[16]);
			if (arr[17].Length > 0)
			{
				foreach (string one in arr[17].Split(','))
				{
					string[] pair = one.Split(':');
					this.comEquips.Add(new ComEquipItem { id = int.Parse(pair[0]), num = int.Parse(pair[1]) });
				}
			}
			this.ShipEquip_BuffType = (ShipBuffType)int.Parse(arr[18]);
			if (arr[19].Length > 0)
			{
				foreach (string one in arr[19].Split(','))
				{
					this.ShipEquipBuffList.Add(int.Parse(one));
				}
			}
		}
	}

	/// <summary>
	/// The buffs by kind: one entry, or none when the equipment adds no buff.
	/// </summary>
	public Dictionary<ShipBuffType, List<int>> BuffList
	{
		get
		{
			Dictionary<ShipBuffType, List<int>> list = new Dictionary<ShipBuffType, List<int>>();
			if (this.ShipEquipBuffList.Count > 0)
				list.Add(this.ShipEquip_BuffType, this.ShipEquipBuffList);
			return list;
		}
	}
}
