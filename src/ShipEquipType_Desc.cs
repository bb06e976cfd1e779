/// <summary>
/// Maps a ShipEquipType to a newly allocated descriptor that carries a Chinese display name and a
/// sprite name for each of the three power values.
/// </summary>
public class ShipEquipType_Desc
{
	public string Name { get; set; }

	public string SpriteName { get; set; }

	public static ShipEquipType_Desc Get(ShipEquipType id)
	{
		ShipEquipType_Desc result = new ShipEquipType_Desc();
		// Any other enum value matches no case, so the descriptor comes back with both properties
		// null.
		switch (id)
		{
		case ShipEquipType.lowerPower:
			result.Name = "低能量";
			result.SpriteName = "dinengliang";
			break;
		case ShipEquipType.middlePower:
			result.Name = "中能量";
			result.SpriteName = "zhongnengliang";
			break;
		case ShipEquipType.highPower:
			result.Name = "高能量";
			result.SpriteName = "gaonengliang";
			break;
		}
		return result;
	}
}
