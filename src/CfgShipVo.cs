//Data/cfg_ship
/// <summary>
/// One mothership at one level. equip_slot is a comma list, one cell per equipment slot: 0 is a
/// locked slot, any other value the ShipEquipType the slot takes.
/// </summary>
public class CfgShipVo
{
	public int id;
	public string name;
	public string desc;
	public string ship_info;
	public int level;
	public int quality;
	public int avatar_id;
	public int durable;
	public int win_durable;
	public int money;
	public float morale;
	public int basics_space;
	public int basics_space_lvup;
	public int special_skill;
	public string ship_skill;
	public string ship_skill_lvup;
	public string lan_skill;
	public string lan_skill_up;
	public string ecm_skill;
	public string ecm_skill_lvup;
	public string combat_ecm_skill;
	public string combat_ecm_skill_lvup;
	public string charge_skill;
	public string charge_skill_lvup;
	private int[] equip_slot;

	public CfgShipVo(string[] arr = null)
	{
		if (arr != null)
		{
			this.id = int.Parse(arr[0]);
			// Text cells hold a text id of cfg_errcode.
			this.name = GameTools.GetErrCodeText(int.Parse(arr[1]));
			this.desc = GameTools.GetErrCodeText(int.Parse(arr[2]));
			this.ship_info = GameTools.GetErrCodeText(int.Parse(arr[3]));
			this.level = int.Parse(arr[4]);
			this.quality = int.Parse(arr[5]);
			this.avatar_id = int.Parse(arr[6]);
			this.durable = int.Parse(arr[7]);
			this.win_durable = int.Parse(arr[8]);
			this.money = int.Parse(arr[9]);
			this.morale = float.Parse(arr[10]);
			this.basics_space = int.Parse(arr[11]);
			this.basics_space_lvup = int.Parse(arr[12]);
			this.special_skill = int.Parse(arr[13]);
			this.ship_skill = GameTools.GetErrCodeText(int.Parse(arr[14]));
			this.ship_skill_lvup = arr[15];
			this.lan_skill = GameTools.GetErrCodeText(int.Parse(arr[16]));
			this.lan_skill_up = arr[17];
			this.ecm_skill = GameTools.GetErrCodeText(int.Parse(arr[18]));
			this.ecm_skill_lvup = arr[19];
			this.combat_ecm_skill = GameTools.GetErrCodeText(int.Parse(arr[20]));
			this.combat_ecm_skill_lvup = arr[21];
			this.charge_skill = GameTools.GetErrCodeText(int.Parse(arr[22]));
			this.charge_skill_lvup = arr[23];
			string[] slots = arr[24].Split(',');
			this.equip_slot = new int[slots.Length];
			for (int i = 0; i < slots.Length; i++)
			{
				this.equip_slot[i] = int.Parse(slots[i]);
			}
		}
	}

	/// <summary>
	/// The ShipEquipType slot index takes, or 0 when the slot is locked or beyond the list.
	/// </summary>
	public int GetEquipSlotState(int index)
	{
		return index < this.equip_slot.Length ? this.equip_slot[index] : 0;
	}
}
