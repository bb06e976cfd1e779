namespace com.torlebex.xxjn.proto
{
	/// <summary>
	/// The values of ItemDrop.type the panels build drops with: 0 an item, 1 a hero card (BoxItemGrid
	/// reads 2 as a ship).
	/// </summary>
	public partial class ItemDrop
	{
		public static class Type
		{
			public const int ITEM = 0;
		}

		public static class DropItemType
		{
			public const int DropItemType_Item = 0;
			public const int DropItemType_Card = 1;
		}
	}
}
