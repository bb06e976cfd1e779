/// <summary>
/// Mothership equipment ids with a meaning of their own.
/// </summary>
public enum ShipEquipId
{
	//无装备
	NONE = 0,
}
