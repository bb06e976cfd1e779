/// <summary>
/// Six tab identifiers with implicit values 0 through 5, matching their name suffixes.
/// </summary>
public enum ShipEquipTwoTitleType
{
    ShipEquipTwoTab0,
    ShipEquipTwoTab1,
    ShipEquipTwoTab2,
    ShipEquipTwoTab3,
    ShipEquipTwoTab4,
    ShipEquipTwoTab5,
}
