//------------------------------------------------------parameter-----------------------------------------------------
using com.torlebex.xxjn.proto;
//--------------------------------------------------------------------------------------------------------------------

namespace com.torlebex.xxjn.proto
{
	//------------------------------enum:EctypeResult.枚举副本结果-------------------------------------
	[global::ProtoBuf.ProtoContract(Name="EctypeResult")]
	public enum EctypeResult
	{
		/// <summary>
		/// Only code 0 is named, and it doubles as default(EctypeResult), so an unassigned result
		/// equals ECTYPE_SUCCESS; other numbers match no member.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="ECTYPE_SUCCESS", Value=0)]
		ECTYPE_SUCCESS = 0, ///成功
	}
	//--------------------------------------------------------------------------------
}
