//----------------------------------------------parameter-----------------------------------------------------
using com.torlebex.xxjn.proto;
//------------------------------------------------------------------------------------------------------------

namespace com.torlebex.xxjn.proto
{
	//--------------------enum:Enum_Union_Apply_State.枚举军团申请状态-------------------------------------
	[global::ProtoBuf.ProtoContract(Name="Enum_Union_Apply_State")]
	public enum Enum_Union_Apply_State
	{
		/// <summary>
		/// States are coded 1 to 4 and zero names none, so default(Enum_Union_Apply_State) matches
		/// no state.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="APPLY_STATE_1", Value=1)]
		APPLY_STATE_1 = 1,  ///等待申请
		/// <summary>
		/// Wire value 2; as in the other entries, the Name string equals the member name.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="APPLY_STATE_2", Value=2)]
		APPLY_STATE_2 = 2,  ///等待同意
		/// <summary>
		/// Wire value 3.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="APPLY_STATE_3", Value=3)]
		APPLY_STATE_3 = 3,  ///等待后天同意
		/// <summary>
		/// Value 4 is the highest state.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="APPLY_STATE_4", Value=4)]
		APPLY_STATE_4 = 4,  ///通过
	}
	//-----------------------------------------------------------------------------------------------------
}
