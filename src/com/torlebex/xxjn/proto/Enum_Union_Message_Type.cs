//---------------------------------------------------parameter--------------------------------------------------------
using com.torlebex.xxjn.proto;
//--------------------------------------------------------------------------------------------------------------------

namespace com.torlebex.xxjn.proto
{
	//-------------------------------------enum:Enum_Union_Message_Type.军团消息类型--------------------------------------
	[global::ProtoBuf.ProtoContract(Name="Enum_Union_Message_Type")]
	public enum Enum_Union_Message_Type
	{
		/// <summary>
		/// Codes start at 1, so default(Enum_Union_Message_Type), zero, matches no message type;
		/// member names carry only the number, and meaning lives in the trailing comments.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="UNION_MESSAGE_TYPE_1", Value=1)]
		UNION_MESSAGE_TYPE_1 = 1, ///安装建筑
		/// <summary>
		/// Wire value 2.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="UNION_MESSAGE_TYPE_2", Value=2)]
		UNION_MESSAGE_TYPE_2 = 2, ///建筑操作
		/// <summary>
		/// Wire value 3.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="UNION_MESSAGE_TYPE_3", Value=3)]
		UNION_MESSAGE_TYPE_3 = 3, ///捐助
		/// <summary>
		/// Wire value 4.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="UNION_MESSAGE_TYPE_4", Value=4)]
		UNION_MESSAGE_TYPE_4 = 4, ///职位变更
		/// <summary>
		/// Wire value 5.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="UNION_MESSAGE_TYPE_5", Value=5)]
		UNION_MESSAGE_TYPE_5 = 5, ///声望
		/// <summary>
		/// Wire value 6.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="UNION_MESSAGE_TYPE_6", Value=6)]
		UNION_MESSAGE_TYPE_6 = 6, ///禁言
		/// <summary>
		/// Wire value 7.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="UNION_MESSAGE_TYPE_7", Value=7)]
		UNION_MESSAGE_TYPE_7 = 7, ///加入被审核
		/// <summary>
		/// Wire value 8, declared with no trailing description.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="UNION_MESSAGE_TYPE_8", Value=8)]
		UNION_MESSAGE_TYPE_8 = 8,

        /// <summary>
        /// Wire value 9; the Name string again equals the member name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name="UNION_MESSAGE_TYPE_9", Value=9)]
        UNION_MESSAGE_TYPE_9 = 9, ///解散被取消

        /// <summary>
        /// Values run contiguously from 1 to 10, so the next unused number is 11.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name="UNION_MESSAGE_TYPE_10", Value=10)]
        UNION_MESSAGE_TYPE_10 = 10, ///军团聊天

	}
	//----------------------------------------------------------------------------------------------------------------
}
