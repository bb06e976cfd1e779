//-------------------------------------------------parameter----------------------------------------
using com.torlebex.xxjn.proto;
//--------------------------------------------------------------------------------------------------

namespace com.torlebex.xxjn.proto
{
	//-----------------------------enum:Enum_Union_Job.枚举军团职位-------------------------------------
	[global::ProtoBuf.ProtoContract(Name="Enum_Union_Job")]
	public enum Enum_Union_Job
	{
		/// <summary>
		/// Job codes start at 1, so default(Enum_Union_Job), zero, matches no job; the number grows
		/// as the listed rank goes down.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="JOB_HUI_ZHANG", Value=1)]
		JOB_HUI_ZHANG = 1,  ///会长
		/// <summary>
		/// Wire value 2.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="JOB_FU_HUI_ZHANG", Value=2)]
		JOB_FU_HUI_ZHANG = 2,  ///副会长
		/// <summary>
		/// Wire value 3.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="JOB_JING_YING", Value=3)]
		JOB_JING_YING = 3,  ///精英
		/// <summary>
		/// Value 4 is the highest code.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="JOB_PU_TONG", Value=4)]
		JOB_PU_TONG = 4,  ///普通
	}
	//--------------------------------------------------------------------------------------
}
