//------------------------------------------------------parameter-----------------------------------------------------
using com.torlebex.xxjn.proto;
//--------------------------------------------------------------------------------------------------------------------

namespace com.torlebex.xxjn.proto
{
	//------------------------------enum:ArenaResult.枚举竞技场结果-------------------------------------
	[global::ProtoBuf.ProtoContract(Name="ArenaResult")]
	public enum ArenaResult
	{
		/// <summary>
		/// Only success is named, so any nonzero code the enum holds matches no member; 0 is also
		/// default(ArenaResult), so an unassigned result compares equal to ARENA_SUCCESS.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="ARENA_SUCCESS", Value=0)]
		ARENA_SUCCESS = 0, ///成功执行

	}
	//--------------------------------------------------------------------------------------------------------------
}
