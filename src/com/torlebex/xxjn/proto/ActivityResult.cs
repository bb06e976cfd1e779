//---------------------------------------------------------parameter--------------------------------------------------------
using com.torlebex.xxjn.proto;
//--------------------------------------------------------------------------------------------------------------------------

namespace com.torlebex.xxjn.proto
{
	//----------------------------------------------enum:ActivityResult.枚举协议结果-------------------------------------
	[global::ProtoBuf.ProtoContract(Name="ActivityResult")]
	public enum ActivityResult
	{
		/// <summary>
		/// Value is the number written to the wire, so it must match the peer's number; 0 is also
		/// default(ActivityResult), so an unassigned result reads as success.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="ACTIVITY_SUCCESS", Value=0)]
		ACTIVITY_SUCCESS = 0, ///成功
		/// <summary>
		/// Wire value 1, with the Name string kept identical to the member name.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="ACTIVITU_FALID", Value=1)]
		ACTIVITU_FALID = 1, ///活动无效
		/// <summary>
		/// Any other number received still fits in the enum but matches no member.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="ACTIVITY_NOREWARD", Value=2)]
		ACTIVITY_NOREWARD = 2, ///没有奖励

	}
	//--------------------------------------------------------------------------------------------------------------------
}
