//------------------------------------------------------parameter-----------------------------------------------------
using com.torlebex.xxjn.proto;
//--------------------------------------------------------------------------------------------------------------------

namespace com.torlebex.xxjn.proto
{
	//------------------------------enum:BagResult.枚举背包结果-------------------------------------
	[global::ProtoBuf.ProtoContract(Name="BagResult")]
	public enum BagResult
	{
		/// <summary>
		/// The sole named code is 0, which is also default(BagResult); other numbers can still be
		/// stored in the enum but match no member.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="BAG_SUCCESS", Value=0)]
		BAG_SUCCESS = 0, ///成功取出物品
	}
	//--------------------------------------------------------------------------------
}
